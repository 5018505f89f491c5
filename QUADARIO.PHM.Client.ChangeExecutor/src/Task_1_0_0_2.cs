/*
 * Applies the 1002 change for SQLite installs only. It runs thirteen embedded SQL scripts in one
 * transaction, then tries to widen the install folder's access rights, refreshes a print template
 * from a sibling folder and rewrites the service address settings in context.config. Script and
 * template failures propagate to Executive, which logs and rethrows them, while the folder-rights
 * and config steps only log their errors.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;
using System.Security.AccessControl;
using System.Security.Principal;
using QUADARIO.PHM.Client.ChangeExecutor.Contract;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    public class Task_1_0_0_2 : IChangeTask
    {
        private Context _UpdateContext = null;
        public Task_1_0_0_2(Context updateContext)
        {
            _UpdateContext = updateContext;
        }
        /// <summary>
        /// 变更上下文
        /// </summary>
        public Context UpdateContext
        {
            get { return _UpdateContext; }
        }
        public long Version
        {
            get { return 1002; }
        }

        public void Executive()
        {
            try
            {
                ExecutorLogger.Log(Version.ToString(),"执行版本变更，参数assemblypath：" + this._UpdateContext["assemblypath"] + "。");
                // Any other assemblypath value, including an empty one, makes this task a no-op
                // that still counts as completed.
                if (this._UpdateContext["assemblypath"] == "QUADARIO.PHM.DAL.SQLite")
                {
                    ExecutorLogger.Log(Version.ToString(), "执行SQLite版本变更。");
                    this.UpdateSqlite();
                }
            }
            catch (Exception ex)
            {
                Console.Write("执行变更" + Version.ToString() + "失败：" + ex.Message);
                ExecutorLogger.Log(Version.ToString(), ex.ToString());

                // Rethrowing lets Executor.Finish stop the run and report this version.
                throw ex;
            }
        }

    
        /// <summary>
        /// 更新sqlite模型
        /// </summary>
        private void UpdateSqlite()
        {
            // dbconfig holds the ConnectionString that Executor copied from context.config, and it
            // is logged as is.
            string conn = _UpdateContext["dbconfig"];
            ExecutorLogger.Log(Version.ToString(), "SQLite数据库连接：" + conn);
            DbHelperSQLite sqliteHepler = new DbHelperSQLite(conn);
            ArrayList list = new ArrayList();
            // Resources Changed1 through Changed13 are read in order. Unlike in the 1003 task,
            // empty results are not filtered out, so all thirteen entries reach ExecuteSqlTran.
            for (int i = 1; i <= 13; i++)
            {
                string resName = "QUADARIO.PHM.Client.ChangeExecutor.Core.V1002.Sqlite.Changed" + i.ToString() + ".txt";
                string sqlStr = ResourceHepler.Instance.ReadSQL(resName);


                list.Add(sqlStr);
                ExecutorLogger.Log(Version.ToString(), "第" + i.ToString() + "条SQLite脚本：\r\n" + sqlStr);
            }

            ExecutorLogger.Log(Version.ToString(), "开始执行SQLite变更脚本。");
            // All scripts run in one ExecuteSqlTran call, and the file and config steps after it
            // run only if that call returns without throwing.
            sqliteHepler.ExecuteSqlTran(list);
            ExecutorLogger.Log(Version.ToString(), "执行SQLite结束。");
            // Setting folder rights is best-effort: an exception is logged and the upgrade
            // continues.
            try
            {
                FolderACLController.AddFolderACL(new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory));
            }
            catch (Exception ex)
            {
                ExecutorLogger.Log(Version.ToString(), "设置安装目录[" + AppDomain.CurrentDomain.BaseDirectory + "]权限失败：" + ex.ToString());
            }

            ExecutorLogger.Log(Version.ToString(), "纠正子文件夹。");
            CopyPrintTemplate();
            ExecutorLogger.Log(Version.ToString(), "纠正子文件夹结束。");
            ChangedContextConfig();
        }
        /// <summary>
        /// 更新配置文件
        /// </summary>
        private void ChangedContextConfig()
        {
            // A missing file is logged and skipped rather than treated as an error.
            string ddfolder = AppDomain.CurrentDomain.BaseDirectory + @"\context.config";
            ExecutorLogger.Log(Version.ToString(), "配置文件地址：" + ddfolder);
            if (!File.Exists(ddfolder))
            {
                ExecutorLogger.Log(Version.ToString(), "未发现配置文件：" + ddfolder);
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ddfolder);
                // Each of the four nodes is overwritten only if present, and absent ones are
                // skipped. Any load or save error is logged, not thrown, so this step never fails
                // the task.
                XmlNode ftpnode = doc.DocumentElement.SelectSingleNode("//root//appSetting//FTPAddress");
                if (ftpnode != null)
                {
                    ExecutorLogger.Log(Version.ToString(), "ftp原地址：" + ftpnode.InnerText);
                    ftpnode.InnerText = "ftpserver.example";
                }
                XmlNode portaladdr = doc.DocumentElement.SelectSingleNode("//root//appSetting//PortalAddress");
                if (portaladdr != null)
                {
                    ExecutorLogger.Log(Version.ToString(), "PortalAddress原值：" + portaladdr.InnerText);
                    portaladdr.InnerText = "http://portal.example";
                }
                XmlNode wcfaddress = doc.DocumentElement.SelectSingleNode("//root//appSetting//WCFAddress");
                if (wcfaddress != null)
                {
                    ExecutorLogger.Log(Version.ToString(), "WCFAddress原值：" + wcfaddress.InnerText);
                    wcfaddress.InnerText = "http://petservice.example";
                }
                XmlNode IPAddress = doc.DocumentElement.SelectSingleNode("//root//appSetting//IPAddress");
                if (IPAddress != null)
                {
                    ExecutorLogger.Log(Version.ToString(), "IPAddress原值：" + IPAddress.InnerText);
                    IPAddress.InnerText = "http://1111.ip138.com/ic.asp";
                }
                doc.Save(ddfolder);
                ExecutorLogger.Log(Version.ToString(), "修改配置文件成功。");
            }
            catch (Exception ex)
            {
                ExecutorLogger.Log(Version.ToString(), "修改配置文件产生错误：" + ex.ToString());
            }
        }

        private void CopyPrintTemplate()
        {
            string fileName = "RegisterSmallTicketPrintTemplate.txt";
            // For a base directory of C:\App\Client\, the target is C:\App\Client\PrintMoBan\ and
            // the source is the sibling folder C:\App\ClientPrintMoBan\.
            string templateFolder = AppDomain.CurrentDomain.BaseDirectory + "PrintMoBan\\";
            DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string dirName = di.Name;

            // This relies on BaseDirectory ending with a separator. The first cut removes the
            // trailing separator (C:\App\Client) and the second removes the folder name (C:\App).
            string parentFolder = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            parentFolder = Path.GetDirectoryName(parentFolder);
            string sourceFolder = string.Format("{0}\\{1}{2}\\", parentFolder, dirName, "PrintMoBan");
            //源操作
            if (File.Exists(sourceFolder + fileName))
            {
                if (File.Exists(templateFolder + fileName))
                {
                    File.Move(templateFolder + fileName, templateFolder + Guid.NewGuid().ToString()+fileName);
                }
                File.Copy(sourceFolder + fileName, templateFolder + fileName, true);
            }
        }

    }
}
