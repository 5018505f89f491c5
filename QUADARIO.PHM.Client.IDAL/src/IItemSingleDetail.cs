/*
 * Declares the data-access contract for Model.ItemSingleDetail, extending IDALBase: create,
 * update, delete and fetch by int ID, deletion by an ID list string, DataRow-to-model mapping,
 * filtered, top-N and paged DataSet queries, and a count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ItemSingleDetail
    /// </summary>
    public interface IItemSingleDetail : IDALBase
    {
        int Add(Model.ItemSingleDetail model);
        bool Update(Model.ItemSingleDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.ItemSingleDetail GetModel(int ID);
        Model.ItemSingleDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
