using System.Configuration;

namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 程序配置（宿主程序 .config 的 appSettings）
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// 数据访问层程序集名称（appSettings "DAL.Assembly"）
        /// </summary>
        public static string DALAssembly
        {
            get { return ConfigurationManager.AppSettings["DAL.Assembly"]; }
        }

        /// <summary>
        /// 数据库连接字符串（appSettings "ConnectionString"）
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }
    }
}
