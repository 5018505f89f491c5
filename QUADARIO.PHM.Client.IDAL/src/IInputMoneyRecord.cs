/*
 * Declares the data-access contract for Model.InputMoneyRecord, extending IDALBase: create,
 * update, delete and fetch by int ID, deletion by an ID list string, DataRow-to-model mapping,
 * filtered, top-N and paged DataSet queries, and a record count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InputMoneyRecord
    /// </summary>
    public interface IInputMoneyRecord : IDALBase
    {
        int Add(Model.InputMoneyRecord model);
        bool Update(Model.InputMoneyRecord model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InputMoneyRecord GetModel(int ID);
        Model.InputMoneyRecord DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
