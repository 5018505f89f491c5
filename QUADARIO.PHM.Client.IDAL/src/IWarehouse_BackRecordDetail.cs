/*
 * Declares the data-access contract for Warehouse_BackRecordDetail rows: the shared create, read,
 * update, delete, list, paging and count members. It adds UpdateIsDeleted, which takes its codes
 * as one string and returns a bool, and DeleteDetails, which removes rows for a back warehouse
 * code and returns nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Warehouse_BackRecordDetail
    /// </summary>
    public interface IWarehouse_BackRecordDetail : IDALBase
    {
        int Add(Model.Warehouse_BackRecordDetail model);
        bool Update(Model.Warehouse_BackRecordDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Warehouse_BackRecordDetail GetModel(int ID);
        Model.Warehouse_BackRecordDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string deletecodes);
        void DeleteDetails(string backWarehouseCode);
    }
}
