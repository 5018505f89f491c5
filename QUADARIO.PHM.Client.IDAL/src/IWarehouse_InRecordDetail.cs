/*
 * Declares the data-access contract for Warehouse_InRecordDetail rows: the shared create, read,
 * update, delete, list, paging and count members. It adds UpdateIsDeleted over ids passed as one
 * string, and GetProduceDate, which returns a collection of models for a day count rather than a
 * DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Warehouse_InRecordDetail
    /// </summary>
    public interface IWarehouse_InRecordDetail : IDALBase
    {
        int Add(Model.Warehouse_InRecordDetail model);
        bool Update(Model.Warehouse_InRecordDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Warehouse_InRecordDetail GetModel(int ID);
        Model.Warehouse_InRecordDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string ids);
        ICollection<Model.Warehouse_InRecordDetail> GetProduceDate(int dayNum);
    }
}
