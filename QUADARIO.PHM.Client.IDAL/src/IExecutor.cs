/*
 * Runs SQL text with optional DbParameter values. ExecuteSql returns an int for one statement and
 * nothing for a statement list. ExecuteScalar and GetSingle return one object, and Query returns a
 * DataSet.
 */
using System.Collections;
using System.Data;
using System.Data.Common;

namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 在数据库请求上执行SQL
    /// </summary>
    public interface IExecutor
    {
        int ExecuteSql(string SQLString);
        int ExecuteSql(string SQLString, params DbParameter[] cmdParms);
        void ExecuteSql(ArrayList SQLStringList);
        object ExecuteScalar(string SQLString, params DbParameter[] cmdParms);
        object GetSingle(string SQLString, params DbParameter[] cmdParms);
        DataSet Query(string SQLString, params DbParameter[] cmdParms);
    }
}
