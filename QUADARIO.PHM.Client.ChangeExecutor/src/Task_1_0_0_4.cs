/*
 * Applies the 1004 change, which adds the M_ItemDiscountRate table. On SQLite it first counts
 * matching tables in sqlite_master and runs the embedded script in a transaction only when the
 * count is zero, so a repeated run just logs that the table exists. On SQL Server it runs the
 * embedded script without such a check.
 */
using System;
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
    public class Task_1_0_0_4 : IChangeTask
    {
        private Context _UpdateContext = null;
        public Task_1_0_0_4(Context updateContext)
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
            get { return 1004; }
        }
        public void Executive()
        {
            try
            {
                ExecutorLogger.Log(Version.ToString(), "执行版本变更，参数assemblypath：" + this._UpdateContext["assemblypath"] + "。");
                // As in 1003, only the exact SQLite assembly name picks the SQLite branch. Errors
                // from either branch are logged and rethrown to Executor.Finish.
                if (this._UpdateContext["assemblypath"] == "QUADARIO.PHM.DAL.SQLite")
                {
                    ExecutorLogger.Log(Version.ToString(), "执行SQLite版本变更。");
                    this.UpdateDBSQLite();
                }
                else
                {
                    ExecutorLogger.Log(Version.ToString(), "执行SQL版本变更。");
                    this.UpdateDBSQL();
                }
            }
            catch (Exception ex)
            {
                Console.Write("执行变更" + Version.ToString() + "失败：" + ex.Message);
                ExecutorLogger.Log(Version.ToString(), ex.ToString());

                throw ex;
            }
        }
        /// <summary>
        /// 更新SQLite数据库实体
        /// </summary>
        private void UpdateDBSQLite()
        {
            string conn = _UpdateContext["dbconfig"];
            ExecutorLogger.Log(Version.ToString(), "数据库连接：" + conn);
            IDbSQLExecutor sqliteHepler = new DbHelperSQLite(conn);
            // COLLATE NOCASE applies to the name test here, so any casing of the table name
            // counts.
            object value = sqliteHepler.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='M_ItemDiscountRate' COLLATE NOCASE;");
            // A null or empty scalar is treated as a database access failure; a missing table
            // shows up as a count of 0 instead.
            if (string.IsNullOrEmpty(StringHepler.IsNull(value)))
            {
                throw new Exception("访问SQLite数据库产生错误。");
            }
            ArrayList list = new ArrayList();
            // A count of 0 queues Changed1, while a count of 1 leaves the list empty and the else
            // branch only logs. The script is queued without an empty-text check.
            if (string.IsNullOrEmpty(StringHepler.IsNull(value)) || StringHepler.ToInt32(StringHepler.IsNull(value), 0) <= 0)
            {
               
                string resName = "QUADARIO.PHM.Client.ChangeExecutor.Core.V1004.Sqlite.Changed1.txt";
                string sqlStr = ResourceHepler.Instance.ReadSQL(resName);
                list.Add(sqlStr);
                ExecutorLogger.Log(Version.ToString(), "创建会员打折表：" + sqlStr);
            }
            if (list.Count > 0)
            {
                ExecutorLogger.Log(Version.ToString(), "开始执行变更脚本。");
                sqliteHepler.ExecuteSqlTran(list);
                ExecutorLogger.Log(Version.ToString(), "执行结束。");
            }
            else
            {
                ExecutorLogger.Log(Version.ToString(), "表M_ItemDiscountRate已经创建，无需执行创建。");
            }
            
        }
        /// <summary>
        /// 更新SQLServer数据实体
        /// </summary>
        private void UpdateDBSQL()
        {
            // dbconfig is the ConnectionString that Executor copied from context.config.
            string conn = _UpdateContext["dbconfig"];
            ExecutorLogger.Log(Version.ToString(), "数据库连接：" + conn);
            IDbSQLExecutor sqlHepler = new DbHelperSQL(conn);
            ArrayList list = new ArrayList();
            // Only Changed1 is read and only a non-empty script is queued, but ExecuteSqlTran is
            // called whatever the list holds.
            for (int i = 1; i <= 1; i++)
            {
                string resName = "QUADARIO.PHM.Client.ChangeExecutor.Core.V1004.Sql.Changed" + i.ToString() + ".txt";
                string sqlStr = ResourceHepler.Instance.ReadSQL(resName);
                if (!string.IsNullOrEmpty(sqlStr))
                {
                    list.Add(sqlStr);
                    ExecutorLogger.Log(Version.ToString(), "第》" + i.ToString() + "条脚本：\r\n" + sqlStr);
                }
            }
            ExecutorLogger.Log(Version.ToString(), "开始执行变更脚本。");
            sqlHepler.ExecuteSqlTran(list);
            ExecutorLogger.Log(Version.ToString(), "执行结束。");
           
        }


    }
}
