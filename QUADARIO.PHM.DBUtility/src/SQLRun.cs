/*
 * Thin instance wrapper over DbHelperSQLite for callers that want a failure as text rather than as
 * an exception.
 */
using System;
using System.Collections;
using System.Data;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DBUtility
{
    /// <summary>
    /// 在配置的 SQLite 数据库上执行SQL
    /// </summary>
    public class SQLRun
    {
        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public DataSet GetDatSet(string sql)
        {
            return DbHelperSQLite.Query(sql);
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句；成功返回空字符串，失败时回滚并返回错误信息
        /// </summary>
        public string RunSqlTran(ArrayList SQLStringList)
        {
            try
            {
                DbHelperSQLite.ExecuteSqlTran(SQLStringList);
                return string.Empty;
            }
            catch (Exception e)
            {
                // An exception from ExecuteSqlTran arrives here only after its transaction was
                // disposed without a commit, so a non-empty result means nothing in the list was
                // kept.
                return e.Message;
            }
        }
    }
}
