/*
 * Declares the data-access contract for Model.GestPaidRecord, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered and paged DataSet queries and a count,
 * with no top-N GetList overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层GestPaidRecord
    /// </summary>
    public interface IGestPaidRecord : IDALBase
    {
        int Add(Model.GestPaidRecord model);
        bool Update(Model.GestPaidRecord model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.GestPaidRecord GetModel(int ID);
        Model.GestPaidRecord DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
