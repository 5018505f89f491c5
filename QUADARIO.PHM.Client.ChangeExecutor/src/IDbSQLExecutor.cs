/*
 * Gives the change tasks one set of SQL operations, so both the SQLite and SQL Server helpers can
 * be called through the same type.
 */
using System.Data.Common;
using System.Collections;
using System.Data;


namespace QUADARIO.PHM.Client.ChangeExecutor
{
    internal interface IDbSQLExecutor
    {
        void ExecuteSqlTran(ArrayList SQLStringList);
        DataSet Query(string commandTxt);
        void ExecuteSql(string commandTxt);
        int ExecuteSql(string SQLString, params DbParameter[] cmdParms);
        object ExecuteScalar(string commandTxt);
    }
}
