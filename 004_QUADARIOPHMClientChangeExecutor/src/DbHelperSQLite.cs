using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// SQLite 脚本执行。
    /// </summary>
    internal class DbHelperSQLite : IDbSQLExecutor
    {
        private string connectionString;

        internal DbHelperSQLite(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// 在一个事务中执行全部脚本（空脚本略过）；出错时回滚并抛出。
        /// </summary>
        public void ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                using (SQLiteTransaction tx = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (object sql in SQLStringList)
                        {
                            string text = sql as string;
                            if (string.IsNullOrWhiteSpace(text))
                            {
                                continue;
                            }
                            using (SQLiteCommand cmd = new SQLiteCommand(text, conn, tx))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tx.Commit();
                    }
                    catch
                    {
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        public DataSet Query(string commandTxt)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                DataSet ds = new DataSet();
                new SQLiteDataAdapter(commandTxt, conn).Fill(ds);
                return ds;
            }
        }

        public void ExecuteSql(string commandTxt)
        {
            ExecuteSql(commandTxt, new DbParameter[0]);
        }

        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(SQLString, conn))
            {
                cmd.Parameters.AddRange(cmdParms);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string commandTxt)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(commandTxt, conn))
            {
                conn.Open();
                object obj = cmd.ExecuteScalar();
                return obj == DBNull.Value ? null : obj;
            }
        }
    }
}
