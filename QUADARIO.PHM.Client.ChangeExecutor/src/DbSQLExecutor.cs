using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace QUADARIO.PHM.Client.ChangeExecutor
{
    /// <summary>
    /// 脚本执行：SQLite 与 SQL Server 共用，连接、命令与适配器由提供程序创建。
    /// </summary>
    internal abstract class DbSQLExecutor : IDbSQLExecutor
    {
        private DbProviderFactory factory;
        private string connectionString;

        protected DbSQLExecutor(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            this.connectionString = connectionString;
        }

        private DbConnection CreateConnection()
        {
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = connectionString;
            return conn;
        }

        private static DbCommand CreateCommand(DbConnection conn, string commandTxt)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = commandTxt;
            return cmd;
        }

        /// <summary>
        /// 在一个事务中执行全部脚本（空脚本略过）；出错时回滚并抛出。
        /// </summary>
        public void ExecuteSqlTran(ArrayList SQLStringList)
        {
            using (DbConnection conn = CreateConnection())
            {
                conn.Open();
                using (DbTransaction tx = conn.BeginTransaction())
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
                            using (DbCommand cmd = CreateCommand(conn, text))
                            {
                                cmd.Transaction = tx;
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
            using (DbConnection conn = CreateConnection())
            {
                DataSet ds = new DataSet();
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = CreateCommand(conn, commandTxt);
                adapter.Fill(ds);
                return ds;
            }
        }

        public void ExecuteSql(string commandTxt)
        {
            ExecuteSql(commandTxt, new DbParameter[0]);
        }

        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (DbConnection conn = CreateConnection())
            using (DbCommand cmd = CreateCommand(conn, SQLString))
            {
                cmd.Parameters.AddRange(cmdParms);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(string commandTxt)
        {
            using (DbConnection conn = CreateConnection())
            using (DbCommand cmd = CreateCommand(conn, commandTxt))
            {
                conn.Open();
                object obj = cmd.ExecuteScalar();
                return obj == DBNull.Value ? null : obj;
            }
        }
    }
}
