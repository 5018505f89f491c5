using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// 读取嵌入的变更脚本。
    /// </summary>
    internal class ResourceHepler
    {
        internal static readonly ResourceHepler Instance = new ResourceHepler();

        private ResourceHepler()
        {
        }

        /// <summary>
        /// 返回指定名称的嵌入脚本；没有该资源时返回空字符串。
        /// </summary>
        internal string ReadSQL(string manifestResourceName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(manifestResourceName))
            {
                if (stream == null)
                {
                    return string.Empty;
                }
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
