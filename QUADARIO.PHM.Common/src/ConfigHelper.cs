/*
 * Reads integer settings from the application's appSettings section.
 */
using System.Configuration;

namespace QUADARIO.PHM.Common
{
    /// <summary>
    /// 读取 appSettings
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 读取整数配置，没有或无法转换时为0
        /// </summary>
        public static int GetConfigInt(string key)
        {
            int value;
            // TryParse leaves value at 0 on failure and accepts surrounding spaces, so " 12 "
            // gives 12 while "1.5" gives 0.
            int.TryParse(ConfigurationManager.AppSettings[key], out value);
            return value;
        }
    }
}
