/*
 * Applies the 1003 change: it makes sure M_ItemType has an InputCode column, runs the embedded
 * 1003 scripts for the configured database kind, then fills empty InputCode values with the pinyin
 * conversion of ItemName. SQLite installs take one path and every other assemblypath value takes
 * the SQL Server path, each using its matching helper and parameter type through IDbSQLExecutor.
 */
using System;
using System.Collections;
using System.Data;
using QUADARIO.PHM.Client.ChangeExecutor.Entitys;
using System.Security.AccessControl;
using System.Security.Principal;
using QUADARIO.PHM.Client.ChangeExecutor.Contract;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    public class Task_1_0_0_3 : IChangeTask
    {
        private Context _UpdateContext = null;
        public Task_1_0_0_3(Context updateContext)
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
            get { return 1003; }
        }
        public void Executive()
        {
            try
            {
                ExecutorLogger.Log(Version.ToString(), "执行版本变更，参数assemblypath：" + this._UpdateContext["assemblypath"] + "。");
                // Only the exact string QUADARIO.PHM.DAL.SQLite selects SQLite; anything else,
                // even an empty value, goes to SQL Server.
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
            // Fetches the CREATE statement of M_ItemType. COLLATE NOCASE binds to the 'Table'
            // literal, so the type test matches the lowercase 'table' stored in sqlite_master,
            // while the tbl_name test stays case-sensitive.
            object value = sqliteHepler.ExecuteScalar("Select sql From sqlite_master Where tbl_name='M_ItemType' And type='Table' COLLATE NOCASE;");
            // A null or empty result means the table was not found or the query returned nothing,
            // and the task stops before changing anything.
            if (string.IsNullOrEmpty(StringHepler.IsNull(value)))
            {
                throw new Exception("访问SQLite数据库产生错误。");
            }   
            // The column is added only when its name is absent from the CREATE text, which lets
            // the task run again without a duplicate-column error. The statement begins with
            // CREATE, so a match never sits at index 0. This ALTER runs before the script
            // transaction and outside it.
            if (value.ToString().ToLower().IndexOf("inputcode")<=0)
            {
                sqliteHepler.ExecuteSql("ALTER TABLE M_ItemType ADD InputCode VARCHAR(50) NULL;");
            }                       
            // Only Changed1 is read; an empty script is left out of the list but still logged.
            ArrayList list = new ArrayList();
            for (int i = 1; i <= 1; i++)
            {
                string resName = "QUADARIO.PHM.Client.ChangeExecutor.Core.V1003.Sqlite.Changed" + i.ToString() + ".txt";
                string sqlStr = ResourceHepler.Instance.ReadSQL(resName);
                if (!string.IsNullOrEmpty(sqlStr))
                {
                    list.Add(sqlStr);
                }
                ExecutorLogger.Log(Version.ToString(), "第" + i.ToString() + "条脚本：\r\n" + sqlStr);
            }
            ExecutorLogger.Log(Version.ToString(), "开始执行变更脚本。");
            sqliteHepler.ExecuteSqlTran(list);
            ExecutorLogger.Log(Version.ToString(), "执行结束。");
            ExecutorLogger.Log(Version.ToString(), "更新拼音码。");
            // The pinyin pass runs after the scripts succeed, as one UPDATE per row outside that
            // transaction.
            UpdateSQLitePinYin(sqliteHepler);
            ExecutorLogger.Log(Version.ToString(), "更新拼音码结束。");
        }
        /// <summary>
        /// 更新SQLServer数据实体
        /// </summary>
        private void UpdateDBSQL()
        {
            string conn = _UpdateContext["dbconfig"];
            ExecutorLogger.Log(Version.ToString(), "数据库连接：" + conn);
            IDbSQLExecutor sqlHepler = new DbHelperSQL(conn);
            ArrayList list = new ArrayList();
            // Changed1 to Changed3 are read in order and empty ones are dropped, so the list can
            // hold fewer than three scripts.
            for (int i = 1; i <= 3; i++)
            {
                string resName = "QUADARIO.PHM.Client.ChangeExecutor.Core.V1003.Sql.Changed" + i.ToString() + ".txt";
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
            ExecutorLogger.Log(Version.ToString(), "更新拼音码。");
            UpdateSQLPinYin(sqlHepler);
            ExecutorLogger.Log(Version.ToString(), "更新拼音码结束。");


        }

        private void UpdateSQLPinYin(IDbSQLExecutor sqlExtor)
        {
            // Selects every row, not only blank ones. The WHERE clause of the UPDATE below keeps
            // any InputCode that is already set, so only blank codes change.
            DataSet set = sqlExtor.Query(" Select ItemCode,ItemName,InputCode From M_ItemType  ");
            // A null DataSet, or one with no tables, ends the pass quietly.
            if (set == null || set.Tables.Count == 0)
            {
                return;
            }
            foreach (DataRow row in set.Tables[0].Rows)
            {
                string itemcode = StringHepler.IsNull(row["ItemCode"]);
                string itemname = StringHepler.IsNull(row["ItemName"]);
                // Rows with an empty ItemName or ItemCode are skipped, since there is either
                // nothing to convert or no key to update by.
                if (string.IsNullOrEmpty(itemname) || string.IsNullOrEmpty(itemcode))
                {
                    continue;
                }
                string input = StringHepler.ConvertPinyin(itemname);
                DbParameter[] parameters = new DbParameter[] { 
                    new SqlParameter { ParameterName ="@InputCode", DbType = DbType.String, Value = input }
                  , new SqlParameter { ParameterName ="@ItemCode", DbType = DbType.String, Value = itemcode }
               };
                sqlExtor.ExecuteSql(" Update M_ItemType Set InputCode=@InputCode Where (itemCode=@ItemCode) And (InputCode is null Or InputCode = '') ;",parameters );
            }
        }

        private void UpdateSQLitePinYin(IDbSQLExecutor sqlExtor)
        {
            // Unlike the SQL Server pass, this query already limits rows to empty InputCode
            // values, and the UPDATE repeats that test.
            DataSet set = sqlExtor.Query(" Select ItemCode,ItemName,InputCode From M_ItemType Where (InputCode is null Or InputCode = '') ");
            if (set == null || set.Tables.Count == 0)
            {
                return;
            }
            foreach (DataRow row in set.Tables[0].Rows)
            {
                string itemcode = StringHepler.IsNull(row["ItemCode"]);
                string itemname = StringHepler.IsNull(row["ItemName"]);
                if (string.IsNullOrEmpty(itemname) || string.IsNullOrEmpty(itemcode))
                {
                    continue;
                }
                string input = StringHepler.ConvertPinyin(itemname);
                // SQLiteParameter is used here and SqlParameter in the SQL Server pass, so each
                // helper gets its own provider's parameter type.
                DbParameter[] parameters = new DbParameter[] { 
                    new SQLiteParameter { ParameterName ="@InputCode", DbType = DbType.String, Value = input }
                  , new SQLiteParameter { ParameterName ="@ItemCode", DbType = DbType.String, Value = itemcode }
               };
                sqlExtor.ExecuteSql("Update M_ItemType Set InputCode=@InputCode Where itemCode=@ItemCode And (InputCode is null Or InputCode = ''); ",parameters);
            }
        }


    }
}
