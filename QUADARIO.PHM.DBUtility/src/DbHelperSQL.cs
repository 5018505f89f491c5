/*
 * Two static calls that each build a SqlConnection from Constant.ConnectionString, run one
 * statement and dispose the connection before returning, so no connection outlives a call.
 */
using System.Data;
using System.Data.SqlClient;
using QUADARIO.PHM.Common;

namespace QUADARIO.PHM.DBUtility
{
    /// <summary>
    /// SQL Server 数据访问帮助类：每次调用在配置的数据库上打开自己的连接
    /// </summary>
    public static class DbHelperSQL
    {
        /// <summary>
        /// 执行查询语句，返回DataSet（表名 "ds"）
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(Constant.ConnectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(SQLString, connection))
            {
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, which is why Query never calls
                // Open, unlike ExecuteSql.
                da.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            using (SqlConnection connection = new SqlConnection(Constant.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
