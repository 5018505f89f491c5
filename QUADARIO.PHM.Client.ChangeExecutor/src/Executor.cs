/*
 * Drives a version upgrade: it makes sure a context.config exists in the base directory, decodes
 * the Base64 UTF-8 argument into a Context, then overrides its database settings from
 * context.config. Finish validates the old and new version numbers, builds the task list and runs,
 * in ascending Version order, every task newer than the old version, stopping at the first
 * failure.
 */
using System;
using System.Xml;
using System.IO;
using System.Data;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;
using QUADARIO.PHM.Client.ChangeExecutor.Contract;
using System.Xml.Serialization;
using System.Text;
namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// 执行者
    /// </summary>
    public class Executor
    {
        private Context UpdateContext;
        private long OldVersion;
        private long NewVersion;
        /// <summary>
        /// Order matters here. The config file is written first so ReadContextParameters can find
        /// it, and the Context must exist before its dbconfig and assemblypath values are replaced.
        /// Invalid Base64 throws FormatException from Convert.FromBase64String, and malformed XML
        /// fails in the Context constructor.
        /// </summary>
        internal Executor(string contextConfig)
        {
            //检查是否存在配置文件
            CheckContextConfig();
            byte[] bytesS = Convert.FromBase64String(contextConfig);
            contextConfig = Encoding.UTF8.GetString(bytesS);
            this.UpdateContext = new Context(contextConfig);
            ReadContextParameters();
        }
        
        /// <summary>
        /// 检查是否存在配置文件
        /// </summary>
        private void CheckContextConfig()
        {
            // A default file is created only when none exists; an existing context.config is never
            // modified here.
            string pathconfig = AppDomain.CurrentDomain.BaseDirectory + @"\context.config";
            if (File.Exists(pathconfig))
            {
                return;
            }
            string tmpxml = "";
            //基础变量
            tmpxml += "<root>";
            tmpxml += "  <appSetting>";
            tmpxml += "    <DALAssembly>QUADARIO.PHM.DAL.SQLite</DALAssembly>";
            tmpxml += "    <ConnectionString>Data Source=SQLiteDB.s3db</ConnectionString>";
            tmpxml += "    <ConStringEncrypt>false</ConStringEncrypt>";
            tmpxml += "    <FTPAddress>203.0.113.5</FTPAddress>";
            tmpxml += "    <FTPClient>uploaduser</FTPClient>";
            tmpxml += "    <FTPPwd>FTP_PASSWORD_PLACEHOLDER</FTPPwd>";
            tmpxml += "    <PortalAddress>http://203.0.113.5</PortalAddress>";
            tmpxml += "    <WCFAddress>http://203.0.113.5:8080/PetPortalService.svc</WCFAddress>";
            tmpxml += "    <IPAddress>http://1111.ip138.com/ic.asp</IPAddress>";
            tmpxml += "    <noReadTable>M_UserDict;M_Role;B_Enterprise;B_ItemCountChangeReason;M_TRPrescription_Template;M_TRPrescription_TemplateDetail;M_TRPrescription_TemplateType;B_ItemSingleDetail ;M_MenuFunModule;M_MenuButton;B_SerialNumber;B_Prompt;M_ErrorLog;M_LoginLog;Evt_CheckProcessSheet ;Evt_ApproveStatusEntity;Evt_PdfFile;Evt_Medic_ChemicalExam;Evt_Medic_ChemicalExamDetail;Evt_Medic_Prescription;Evt_Medic_PrescriptionDetail; Evt_Medic_VedioExam;Evt_Images</noReadTable>";
            tmpxml += "    <AutoUpdateEnabled>on</AutoUpdateEnabled>";
            tmpxml += "    <LogFileSize>2</LogFileSize>";
            tmpxml += "  </appSetting>";
            tmpxml += "</root>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(tmpxml);
            doc.Save(pathconfig);
        }
        /// <summary>
        /// 读取变更上下文参数
        /// </summary>
        private void ReadContextParameters()
        {
           // ConnectionString and DALAssembly from context.config always replace the dbconfig and
           // assemblypath given in the argument. A missing file or either missing node throws.
           string folder = AppDomain.CurrentDomain.BaseDirectory + @"\context.config";
            if (!File.Exists(folder))
            {
                throw new Exception("未发现系统参数文件。");
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(folder);
            XmlNode node = doc.DocumentElement.SelectSingleNode("//root/appSetting/ConnectionString");
            if (node == null)
            {
                throw new Exception("未发现系统参数文件中指定的项：ConnectionString");
            }
            this.UpdateContext["dbconfig"] = node.InnerText;
            node = doc.DocumentElement.SelectSingleNode("//root/appSetting/DALAssembly");
            if (node == null)
            {
                throw new Exception("未发现系统参数文件中指定的项：DALAssembly");
            }
            this.UpdateContext["assemblypath"] = node.InnerText;
            doc = null;
        }
        /// <summary>
        /// 结束
        /// </summary>
        /// <returns></returns>
        internal bool Finish()
        {
            this.OldVersion = ParseInt(this.UpdateContext["oldversion"]);
            this.NewVersion = ParseInt(this.UpdateContext["newversion"]);
            if (this.OldVersion < 0 || this.OldVersion > 9999)
            {
                throw new Exception("旧版本号不正确。");
            }
            if (this.NewVersion < 0 || this.NewVersion > 9999)
            {
                throw new Exception("新版本号不正确。");
            }
            ExecutorLogger.Log("旧版本：" + this.OldVersion + " >> 新版本：" + this.NewVersion);
            TaskList tt = new TaskList(this.UpdateContext);
            ExecutorLogger.Log("版本集合数：" + tt.Tasks.Count.ToString());
            // NewVersion is only validated and logged; tasks are selected by OldVersion alone.
            // With an old version of 1002, tasks 1003 and 1004 run in that order. A failing task
            // is logged and rethrown wrapped, so later tasks do not run and earlier ones are not
            // undone here.
            foreach (IChangeTask change in tt.Tasks)
            {
                if (change.Version > OldVersion)
                {
                    try
                    {
                        Console.Write("执行升级：" + change.Version);
                        change.Executive();
                    }
                    catch (Exception ex)
                    {
                        ExecutorLogger.Log(change.Version.ToString(), ex.ToString());
                        throw new Exception("执行版本" + change.Version.ToString() + "的变更产生错误。", ex);
                    }
                }
            }
            // Finish returns true when all selected tasks complete; failures surface only as
            // exceptions.
            return true;
        }

        /// <summary>
        /// long.TryParse accepts surrounding whitespace and a leading sign, and an empty string
        /// returns -1.
        /// </summary>
        private static long ParseInt(string value)
        {
          
            value = value.Replace(".", "").Trim();
            long val;
            if (long.TryParse(value, out val))
            {
                return val;
            }
            return -1;
        }


    }
}
