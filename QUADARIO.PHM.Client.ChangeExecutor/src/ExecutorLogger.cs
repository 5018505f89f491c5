using System;
using System.IO;
using System.Text;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// 变更日志：追加到程序目录下的 ChangeExecutor.log。不写标准输出，也从不抛出异常。
    /// </summary>
    internal static class ExecutorLogger
    {
        private static readonly object locko = new object();

        internal static void Log(string message)
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChangeExecutor.log");
                lock (locko)
                {
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
            }
        }

        internal static void Log(string version, string message)
        {
            Log("[" + version + "] " + message);
        }
    }
}
