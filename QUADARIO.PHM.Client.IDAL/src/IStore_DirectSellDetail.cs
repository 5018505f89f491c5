/*
 * Declares the data-access contract for Store_DirectSellDetail rows: the shared create, read,
 * update, delete, list, paging and count members, plus DeleteBySellId, which takes the sell id as
 * a string and returns an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Store_DirectSellDetail
    /// </summary>
    public interface IStore_DirectSellDetail : IDALBase
    {
        int Add(Model.Store_DirectSellDetail model);
        bool Update(Model.Store_DirectSellDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Store_DirectSellDetail GetModel(int ID);
        Model.Store_DirectSellDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        int DeleteBySellId(string sellId);
    }
}
