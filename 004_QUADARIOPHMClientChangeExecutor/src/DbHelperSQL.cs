using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// SQL Server 脚本执行。
    /// </summary>
    internal class DbHelperSQL : IDbSQLExecutor
    {
        private string connectionString;

        internal DbHelperSQL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// 在一个事务中执行全部脚本（空脚本略过）；出错时回滚并抛出。
        /// </summary>
        public void ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction tx = conn.BeginTransaction())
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
                            using (SqlCommand cmd = new SqlCommand(text, conn, tx))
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
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(commandTxt, conn).Fill(ds);
                return ds;
            }
        }

        public void ExecuteSql(string commandTxt)
        {
            ExecuteSql(commandTxt, new DbParameter[0]);
        }

        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, conn))
            {
                cmd.Parameters.AddRange(cmdParms);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string commandTxt)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(commandTxt, conn))
            {
                conn.Open();
                object obj = cmd.ExecuteScalar();
                return obj == DBNull.Value ? null : obj;
            }
        }
    }
}
