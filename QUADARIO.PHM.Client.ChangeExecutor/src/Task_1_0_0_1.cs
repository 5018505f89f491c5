using System;
using System.Collections;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;
using QUADARIO.PHM.Client.ChangeExecutor.Contract;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// Version 1001 change step, the first of the chain. On a database without the client's tables
    /// (no M_ItemType) it creates them from its embedded script; otherwise it changes nothing.
    /// </summary>
    public class Task_1_0_0_1 : IChangeTask
    {
        private Context _UpdateContext = null;
        public Task_1_0_0_1(Context updateContext)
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
            get { return 1001; }
        }
        public void Executive()
        {
            try
            {
                ExecutorLogger.Log(Version.ToString(), "执行版本变更，参数assemblypath：" + this._UpdateContext["assemblypath"] + "。");
                if (this._UpdateContext["assemblypath"] == "QUADARIO.PHM.DAL.SQLite")
                {
                    ExecutorLogger.Log(Version.ToString(), "执行SQLite版本变更。");
                    this.CreateTables(new DbHelperSQLite(_UpdateContext["dbconfig"]), "SELECT COUNT(*) FROM sqlite_master where type='table' and name='M_ItemType' COLLATE NOCASE;", "Sqlite");
                }
                else
                {
                    ExecutorLogger.Log(Version.ToString(), "执行SQL版本变更。");
                    this.CreateTables(new DbHelperSQL(_UpdateContext["dbconfig"]), "SELECT COUNT(*) FROM sys.tables WHERE name='M_ItemType';", "Sql");
                }
            }
            catch (Exception ex)
            {
                Console.Write("执行变更" + Version.ToString() + "失败：" + ex.Message);
                ExecutorLogger.Log(Version.ToString(), ex.ToString());
                throw;
            }
        }
        /// <summary>
        /// 没有客户端数据表时执行建表脚本 Core.V1001.[kind].Changed1.txt。
        /// </summary>
        private void CreateTables(IDbSQLExecutor helper, string countSql, string kind)
        {
            ExecutorLogger.Log(Version.ToString(), "数据库连接：" + _UpdateContext["dbconfig"]);
            object value = helper.ExecuteScalar(countSql);
            if (string.IsNullOrEmpty(StringHepler.IsNull(value)))
            {
                throw new Exception("访问数据库产生错误。");
            }
            if (StringHepler.ToInt32(StringHepler.IsNull(value), 0) > 0)
            {
                ExecutorLogger.Log(Version.ToString(), "数据表已经存在，无需创建。");
                return;
            }
            string sqlStr = ResourceHepler.Instance.ReadSQL("QUADARIO.PHM.Client.ChangeExecutor.Core.V1001." + kind + ".Changed1.txt");
            ExecutorLogger.Log(Version.ToString(), "创建数据表：\r\n" + sqlStr);
            ArrayList list = new ArrayList();
            list.Add(sqlStr);
            helper.ExecuteSqlTran(list);
            ExecutorLogger.Log(Version.ToString(), "执行结束。");
        }
    }
}
