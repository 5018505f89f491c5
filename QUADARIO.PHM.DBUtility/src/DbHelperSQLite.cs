/*
 * Static SQLite helpers where every call opens its own connection from Constant.ConnectionString
 * through PrepareCommand and disposes it on return. Query and GetSingle take optional parameters.
 * ExecuteSqlTran runs a list of statements on one connection inside one transaction, and
 * ExecuteSqlWithTrans wraps a single string so it follows that same path.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DBUtility
{
    /// <summary>
    /// SQLite 数据访问帮助类：每次调用在配置的数据库上打开自己的连接
    /// </summary>
    public static class DbHelperSQLite
    {
        /// <summary>
        /// 执行查询语句，返回DataSet（表名 "ds"）
        /// </summary>
        public static DataSet Query(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Constant.ConnectionString))
            using (SQLiteCommand cmd = PrepareCommand(connection, null, SQLString, cmdParms))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                DataSet ds = new DataSet();
                da.Fill(ds, "ds");
                // Clearing removes the caller's parameter objects from this command's collection
                // before the command is disposed.
                cmd.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>
        /// 返回第一行第一列的值，无结果或为NULL时返回null
        /// </summary>
        public static object GetSingle(string SQLString, params SQLiteParameter[] cmdParms)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Constant.ConnectionString))
            using (SQLiteCommand cmd = PrepareCommand(connection, null, SQLString, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // A missing row (null) and a SQL NULL (DBNull) both come back as null, so callers
                // need to test only for null.
                return obj == null || obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 在一个事务中执行多条SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Constant.ConnectionString))
            {
                connection.Open();
                using (SQLiteTransaction trans = connection.BeginTransaction())
                {
                    int rows = 0;
                    // Every item is cast to string, and a non-string element throws
                    // InvalidCastException; the using block then disposes the uncommitted
                    // transaction, which rolls back the statements already run.
                    foreach (string sql in SQLStringList)
                    {
                        using (SQLiteCommand cmd = PrepareCommand(connection, trans, sql, null))
                        {
                            // Example: two updates touching 3 and 2 rows return 5; an empty list
                            // returns 0.
                            rows += cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    return rows;
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行一段（可含多条语句的）SQL，返回影响的记录数
        /// </summary>
        public static int ExecuteSqlWithTrans(string SQLString)
        {
            return ExecuteSqlTran(new ArrayList { SQLString });
        }

        private static SQLiteCommand PrepareCommand(SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            // Opens the connection only when it is not already open, so the transaction path can
            // reuse the connection ExecuteSqlTran opened.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            SQLiteCommand cmd = new SQLiteCommand(cmdText, conn, trans);
            if (cmdParms != null)
                cmd.Parameters.AddRange(cmdParms);
            return cmd;
        }
    }
}
