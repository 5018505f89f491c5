/*
 * Runs each SQL Server operation as its own unit of work. Every public method calls Request.Start
 * before touching the connection and Request.End after success, and it calls Request.Cancel when
 * the call fails before rethrowing. Commands take the connection from the request and are never
 * given a transaction here, because PrepareCommand is always passed null for it. The batch method
 * runs all its statements between a single Start and End. Methods that catch only SqlException let
 * other exceptions through without calling End or Cancel.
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
    /// 单任务执行器
    /// </summary>
    public class SingleTaskExecutor : IExecutor
    {
        /// <summary>
        /// Shared by all calls; each call brackets its own work with this request's Start and End.
        /// </summary>
        private IDBRequest request;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_request"></param>
        public SingleTaskExecutor(IDBRequest _request)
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
            try
            {
                // Start is called inside the try, so a SqlException from Start itself also leads
                // to Cancel.
                Request.Start();
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);

                    // Nothing here opens the connection, so it must be open once Start returns;
                    // End runs only after the statement succeeds.
                    int rows = cmd.ExecuteNonQuery();
                    Request.End();
                    return rows;
            }
            catch (SqlException e)
            {
                Request.Cancel();
                // The SqlException is replaced by a plain Exception holding only its message, so
                // callers cannot catch SqlException or read its error number.
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SQLString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public object ExecuteScalar(string SQLString)
        {
            try
            {

                Request.Start();
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);

                    // Returned as is: null for no rows, DBNull.Value for a NULL cell.
                    object obj = cmd.ExecuteScalar();
                    Request.End();
                    return obj;
            }
            catch (SqlException e)
            {
                Request.Cancel();
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 计算查询结果语句 支持参数化 需要有Connection
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public object ExecuteScalar(string SQLString, params DbParameter[] cmdParms)
        {
            try
            {
                Request.Start();
                SqlCommand cmd = new SqlCommand(SQLString, Request.GetConnect() as SqlConnection);
                    // The constructor already gave the command its text and connection;
                    // PrepareCommand sets them again, opens the connection if needed and adds the
                    // parameters, with no transaction.
                    PrepareCommand(cmd, Request.GetConnect() as SqlConnection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    Request.End();
                    return obj;
            }
            catch (SqlException e)
            {
                Request.Cancel();
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 执行SQL 参数化支持 需要有connection
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            // Starts at 0 because it is assigned inside the try but returned after it.
            int rows = 0;
            try
            {

                Request.Start();
                using (SqlCommand cmd = new SqlCommand())
                {
                    PrepareCommand(cmd, Request.GetConnect() as SqlConnection, null, SQLString, cmdParms);
                    rows = cmd.ExecuteNonQuery();
                    // Clearing releases the parameter objects so they can be added to another
                    // command, since a SqlParameter belongs to one collection at a time.
                    cmd.Parameters.Clear();
                }
                Request.End();
            }
            catch (Exception ex)
            {
                // Here any exception, not only SqlException, triggers Cancel, and the same
                // exception object is rethrown.
                Request.Cancel();
                throw ex;
            }
            return rows;
        }

        /// <summary>
        /// 执行参数化查询，返回第一行第一列的值，无结果时返回null,需要有connection
        /// </summary>
        /// <param name="SQLString">SQL语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>查询结果（object）</returns>
        public object GetSingle(string SQLString, params DbParameter[] cmdParms)
        {
            // Start sits outside the try, so a failure in Start does not call Cancel.
            Request.Start();
            using (SqlCommand cmd = new SqlCommand())
            {
                try
                {
                    PrepareCommand(cmd, Request.GetConnect() as SqlConnection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    // End is called before the null check, so the request is ended whether or not
                    // a value came back.
                    Request.End();
                    // null (no rows) and DBNull.Value (a NULL cell) both map to null.
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
                    {
                        return null;
                    }
                    else
                    {
                         return obj;
                    }

                }
                catch (SqlException e)
                {
                    Request.Cancel();
                    throw new Exception(e.Message);
                }
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="SQLString">查询语句</param>
        /// <returns>DataSet</returns>
        public DataSet Query(string SQLString, params DbParameter[] cmdParms)
        {
            try
            {
                Request.Start();
                DataSet ds = new DataSet();
                // The command is built through PrepareCommand, which opens the connection and adds
                // the parameters, and is then given to an adapter that fills a table named "ds".
                SqlCommand cmd = new SqlCommand();
                PrepareCommand(cmd, Request.GetConnect() as SqlConnection, null, SQLString, cmdParms);
                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = cmd;
                    adapter.Fill(ds, "ds"); 
                Request.End();
                return ds;
            }
            catch (SqlException e)
            {
                Request.Cancel();
                throw new Exception(e.Message);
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
            // Opens only if the connection is not already open, so repeated calls on the request's
            // connection do not reopen it.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                // Each element must be a SqlParameter, since the foreach casts it; a null array
                // adds nothing.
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
            try
            {
                Request.Start();
                using (SqlCommand cmd = new SqlCommand())
                {

                    // All statements share one command and one Start/End pair. Each iteration
                    // replaces CommandText, and every item must be a string. Statements run in
                    // list order, and the first failure stops the loop, calls Cancel and rethrows.
                    foreach (string sql in SQLStringList)
                    {
                        PrepareCommand(cmd, Request.GetConnect() as SqlConnection, null, sql, null);
                        cmd.ExecuteNonQuery();
                    }
                }
                Request.End();
            }
            catch (Exception ex)
            {
                Request.Cancel();
                throw ex;
            }
        }
    }
}
