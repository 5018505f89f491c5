/*
 * Runs SQL against the connection of an IDBRequest and wraps every public call in its own request
 * cycle. Start runs before the work, End after it succeeds, and Cancel when it fails, after which
 * the error is rethrown. PrepareCommand always receives null for the transaction, so no command
 * binds one explicitly. Any grouping of work therefore comes from what Start, End and Cancel do on
 * the request. A caller makes one call and gets one complete Start-to-End or Start-to-Cancel
 * cycle.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using QUADARIO.PHM.Client.IDAL;
namespace QUADARIO.PHM.DAL.SQLite
{
    /// <summary>
    /// 单任务执行器
    /// </summary>
    public class SingleTaskExecutor : IExecutor
    {
        /// <summary>
        /// The request that supplies the connection and receives the Start, End and Cancel calls;
        /// the constructor sets it and nothing replaces it.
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
                Request.Start();
                // Start runs first. The command is then built on whatever connection GetConnect
                // returns, and nothing in this method opens that connection.
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);

                    int rows = cmd.ExecuteNonQuery();
                    // End runs only after ExecuteNonQuery succeeds, and the affected row count is
                    // returned.
                    Request.End();
                    return rows;
            }
            catch (SQLiteException e)
            {
                // Only SQLiteException is caught. After Cancel, callers receive a plain
                // System.Exception carrying just the message, not a SQLiteException. Other
                // exception types pass through without Cancel.
                Request.Cancel();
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
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);

                    object obj = cmd.ExecuteScalar();
                    Request.End();
                    return obj;
            }
            catch (SQLiteException e)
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
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);
                    // PrepareCommand overwrites the connection and text set by the constructor
                    // call, opens the connection when closed and adds the parameters. Because
                    // trans is null, no transaction is bound.
                    PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    Request.End();
                    return obj;
            }
            catch (SQLiteException e)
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
            // Declared outside the try so it can be returned after End. Every failure path throws,
            // so the initial 0 is never returned.
            int rows = 0;
            try
            {

                Request.Start();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, null, SQLString, cmdParms);
                    rows = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                Request.End();
            }
            catch (Exception ex)
            {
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
            // Start is called outside the try, so an exception thrown by Start itself does not
            // lead to Cancel.
            Request.Start();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                try
                {
                    PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, null, SQLString, cmdParms);
                    object obj = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    // End runs before the null check, so the cycle closes whether or not a value
                    // was found. Both null and DBNull map to null.
                    Request.End();
                    if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
                    {
                        return null;
                    }
                    else
                    {
                         return obj;
                    }

                }
                catch (SQLiteException e)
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
                SQLiteCommand cmd = new SQLiteCommand();
                // PrepareCommand opens the connection if it is closed and binds the parameters.
                // The adapter then uses this command as its SelectCommand and fills one table
                // named "ds".
                PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, null, SQLString, cmdParms);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter();
                    adapter.SelectCommand = cmd;
                    adapter.Fill(ds, "ds"); 
                Request.End();
                return ds;
            }
            catch (SQLiteException e)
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
        private void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, DbParameter[] cmdParms)
        {
            // Every caller in this class passes null for trans, so the transaction branch below is
            // never taken here.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                // The typed foreach casts each element, so a DbParameter that is not a
                // SQLiteParameter throws InvalidCastException. A null array adds nothing.
                foreach (SQLiteParameter parameter in cmdParms)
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
                // All statements run between a single Start and a single End. An empty list still
                // calls both. The first failure stops the loop, calls Cancel and rethrows the
                // original exception.
                Request.Start();
                using (SQLiteCommand cmd = new SQLiteCommand())
                {

                    foreach (string sql in SQLStringList)
                    {
                        // Each pass overwrites the shared command's text with the next statement.
                        // Passing null parameters keeps the parameter collection empty.
                        PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, null, sql, null);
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
