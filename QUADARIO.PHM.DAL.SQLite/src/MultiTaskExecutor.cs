/*
 * Runs SQL against the SQLite connection held by an IDBRequest without ever calling Start, End or
 * Cancel on it, so several calls can share one request that the caller opens and closes around
 * them. The non-parameterized ExecuteSql and ExecuteScalar, and Query, bind the request's
 * transaction only when NeedTrans is true. The parameterized and batch methods go through
 * PrepareCommand, which opens the connection if needed and binds any non-null transaction from
 * GetTransaction. Every exception reaches the caller unchanged, because nothing here catches.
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
    /// 多任务执行器
    /// </summary>
    public class MultiTaskExecutor : IExecutor
    {
        /// <summary>
        /// The request whose connection and transaction every command here uses; the constructor
        /// sets it and nothing replaces it.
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
                // Nothing here opens the connection, so the request's connection must already be
                // open when this runs.
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);
                // The transaction is bound only when the request asks for one; otherwise
                // cmd.Transaction stays null.
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction()as SQLiteTransaction;
                }

                    int rows = cmd.ExecuteNonQuery();
                    return rows;
        }
 
 

       /// <summary>
       /// Fills one table named "ds" in a new DataSet. DataAdapter.Fill opens a closed connection
       /// itself and closes it again, so this works whether or not the connection was open.
       /// </summary>
       public DataSet Query(string SQLString, params DbParameter[] cmdParms)
        {
                DataSet ds = new DataSet();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLString, Request.GetConnect() as SQLiteConnection);
                if (Request.NeedTrans == true)
                {
                    adapter.SelectCommand.Transaction = Request.GetTransaction() as SQLiteTransaction;
                }
                if (cmdParms != null)
                {
                    // The typed foreach casts each element, so any DbParameter that is not a
                    // SQLiteParameter throws InvalidCastException before the query runs. A null
                    // array adds nothing.
                    foreach (SQLiteParameter parameter in cmdParms)
                    {
                        adapter.SelectCommand.Parameters.Add(parameter);
                    }
                }
                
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
                // As in ExecuteSql(string), no Open and no parameters. ExecuteScalar returns the
                // first column of the first row, null when there are no rows, and DBNull when that
                // value is NULL.
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction() as SQLiteTransaction;
                }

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
                SQLiteCommand cmd = new SQLiteCommand(SQLString, Request.GetConnect() as SQLiteConnection);
                if (Request.NeedTrans == true)
                {
                    cmd.Transaction = Request.GetTransaction() as SQLiteTransaction;
                }

                // PrepareCommand reassigns the connection and text, opens the connection when
                // closed, and adds the parameters. It binds whatever non-null transaction
                // GetTransaction returns, even when NeedTrans is false.
                PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, Request.GetTransaction() as SQLiteTransaction, SQLString, cmdParms); 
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
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    // The transaction is taken straight from GetTransaction here, with no
                    // NeedTrans check, and PrepareCommand binds it whenever it is non-null.
                    PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, Request.GetTransaction() as SQLiteTransaction, SQLString, cmdParms);   

                    int rows = cmd.ExecuteNonQuery();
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
            using (SQLiteCommand cmd = new SQLiteCommand())
            {

                PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, Request.GetTransaction() as SQLiteTransaction, SQLString, cmdParms);

                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // A missing row (null) and a SQL NULL (DBNull) both come back as null. For
                // example, SELECT MAX(id) on an empty table yields DBNull and so returns null.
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
        private void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, DbParameter[] cmdParms)
        {
            // Opening only when the state is not Open lets repeated calls reuse one connection
            // without reopening it.
            if (conn.State != ConnectionState.Open)
                conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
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

                // One command object is reused for every statement, and the statements run in list
                // order. An empty list runs nothing. The first failing statement stops the loop
                // and leaves the earlier ones executed. This method neither commits nor rolls
                // back; that is left to whoever owns the request.
                using (SQLiteCommand cmd = new SQLiteCommand())
                {

                    // Each element is cast to string, so a non-string element throws
                    // InvalidCastException.
                    foreach (string sql in SQLStringList)
                    {
                        PrepareCommand(cmd, Request.GetConnect() as SQLiteConnection, Request.GetTransaction() as SQLiteTransaction, sql, null);
                        cmd.ExecuteNonQuery();
                    }

                }

        }
    }
}
