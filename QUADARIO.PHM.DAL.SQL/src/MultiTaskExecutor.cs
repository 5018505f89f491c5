/*
 * Runs SQL Server commands on a connection and, when the request asks for it, a transaction that
 * both come from one shared IDBRequest, so several calls can run inside a unit of work the caller
 * controls. No method here calls Start, End or Cancel on the request, and no exception is caught,
 * so opening, committing or rolling back is left to whoever owns the request. Methods that go
 * through PrepareCommand open the connection if it is not open. ExecuteSql(string) and
 * ExecuteScalar(string) build the command directly and need the connection already open. Query
 * relies on SqlDataAdapter.Fill, which opens a closed connection for the fill and closes it
 * afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.DAL.SQL
{
    /// <summary>
    /// 多任务执行器
    /// </summary>
    public class MultiTaskExecutor : IExecutor
    {
        /// <summary>
        /// Set once by the constructor and read by every call, which is how all statements land on
        /// the same connection and transaction.
        /// </summary>
        private IDBRequest request;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_request"></param>
        public MultiTaskExecutor(IDBRequest _request)
        {
            request = _request;
        }

        /// <summary>
        /// 获得请求类
        /// </summary>
        public IDBRequest Request
        {
            get
            {
                return request;
            }
        }
        /// <summary>
        /// 执行SQL语句，返回影响的记录数。
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteSql(string SQLString)
        {
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);
                // The transaction is attached only when NeedTrans is true; SqlClient rejects a
                // command on a connection with a pending local transaction unless that transaction
                // is set on the command.
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction()as SqlTransaction;
                }

                    // Nothing in this method opens the connection, so it must already be open; the
                    // result is the affected-row count reported by ExecuteNonQuery.
                    int rows = cmd.ExecuteNonQuery();
                    return rows;
        }

       public DataSet Query(string SQLString, params DbParameter[] cmdParms)
        {
                DataSet ds = new DataSet();
                // The adapter builds its SelectCommand from the text and connection, so the
                // transaction and parameters below are attached to that command.
                SqlDataAdapter adapter = new SqlDataAdapter(SQLString, Request.GetConnect() as SqlConnection);
                if (Request.NeedTrans == true)
                {
                    adapter.SelectCommand.Transaction = Request.GetTransaction() as SqlTransaction;
                }
                // A null array adds nothing; every element must be a SqlParameter, since the
                // foreach casts each one.
                if (cmdParms != null)
                {
                    foreach (SqlParameter parameter in cmdParms)
                    {
                        adapter.SelectCommand.Parameters.Add(parameter);
                    }
                }
                
                    // Fill names the result table "ds", so callers read it as Tables[0]; further
                    // result sets would be added as ds1, ds2 and so on.
                    adapter.Fill(ds, "ds"); 
                return ds;

        }
        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public object ExecuteScalar(string SQLString)
        {
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction() as SqlTransaction;
                }

                    // Returns the first column of the first row as is: null when there are no rows
                    // and DBNull.Value when that cell is NULL.
                    object obj = cmd.ExecuteScalar();
                    return obj;
        }

        /// <summary>
        /// 计算查询结果语句 支持参数化 需要有Connection
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public object ExecuteScalar(string SQLString, params DbParameter[] cmdParms)
        {
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction() as SqlTransaction;
                }

                // PrepareCommand sets connection and text again, attaches the request's
                // transaction whenever it is not null, opens the connection if needed and adds the
                // parameters.
                PrepareCommand(cmd, Request.GetConnect() as SqlConnection, Request.GetTransaction() as SqlTransaction, SQLString, cmdParms); 
                    object obj = cmd.ExecuteScalar();
                    return obj;
        }
        /// <summary>
        /// 执行SQL 参数化支持 需要有connection
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
                using (SqlCommand cmd = new SqlCommand())
                {
                    // The request's transaction is passed without checking NeedTrans;
                    // PrepareCommand attaches it only when it is not null.
                    PrepareCommand(cmd, Request.GetConnect() as SqlConnection, Request.GetTransaction() as SqlTransaction, SQLString, cmdParms);   

                    int rows = cmd.ExecuteNonQuery();
                    // Clearing detaches the parameter objects, because a SqlParameter can belong
                    // to only one parameter collection at a time and the caller may reuse them.
                    cmd.Parameters.Clear();
                    return rows;
                }
        }

        /// <summary>
        /// 执行参数化查询，返回第一行第一列的值，无结果时返回null,需要有connection
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>查询结果（object）</returns>
        public object GetSingle(string SQLString, params DbParameter[] cmdParms)
        {
            using (SqlCommand cmd = new SqlCommand())
            {

                PrepareCommand(cmd, Request.GetConnect() as SqlConnection, Request.GetTransaction() as SqlTransaction, SQLString, cmdParms);

                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // Both null (no rows) and DBNull.Value (a NULL cell) become null, so callers need
                // to test only one value.
                if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
                {
                    return null;
                }
                else
                {
                    return obj;
                }
            }
        }

        /// <summary>
        /// 通过指定的connection trans action cmdParms构造一个完整的SqlCommand对象 需要有trans
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private void PrepareCommand(SqlCommand cmd, SqlConnection conn, SqlTransaction trans, string cmdText, DbParameter[] cmdParms)
        {
            // Opens only when the state is not Open, so repeated calls on the shared connection do
            // not reopen it.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            // The text is always run as plain SQL, never as a stored procedure name.
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SqlParameter parameter in cmdParms)
                {
                    cmd.Parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>
        public void ExecuteSql(ArrayList SQLStringList)
        {

                using (SqlCommand cmd = new SqlCommand())
                {

                    // One command is reused, and each PrepareCommand call replaces its text; with
                    // null parameters nothing accumulates. Every item must be a string, statements
                    // run in list order, and the first error stops the loop after the earlier
                    // statements have already run on the request's connection.
                    foreach (string sql in SQLStringList)
                    {
                        PrepareCommand(cmd, Request.GetConnect() as SqlConnection, Request.GetTransaction() as SqlTransaction, sql, null);
                        cmd.ExecuteNonQuery();
                    }

                }

        }
    }
}
