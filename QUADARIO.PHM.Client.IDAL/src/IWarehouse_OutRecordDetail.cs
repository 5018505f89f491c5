/*
 * Declares the data-access contract for Warehouse_OutRecordDetail rows: the shared members plus
 * UpdateIsDeleted over codes in one string. It also adds DeleteOutRecourdDetails, which removes
 * rows for an out warehouse code and, unlike the delete-details members of the sibling interfaces,
 * reports a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Warehouse_OutRecordDetail
    /// </summary>
    public interface IWarehouse_OutRecordDetail : IDALBase
    {
        int Add(Model.Warehouse_OutRecordDetail model);
        bool Update(Model.Warehouse_OutRecordDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Warehouse_OutRecordDetail GetModel(int ID);
        Model.Warehouse_OutRecordDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string deletecodes);
        bool DeleteOutRecourdDetails(string outWarehouseCode);
    }
}
