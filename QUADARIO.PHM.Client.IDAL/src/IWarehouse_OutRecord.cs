/*
 * Declares the data-access contract for Warehouse_OutRecord rows: the shared create, read, update,
 * delete, list, paging and count members, plus UpdateIsDeleted, which takes its codes as one
 * string and returns a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Warehouse_OutRecord
    /// </summary>
    public interface IWarehouse_OutRecord : IDALBase
    {
        int Add(Model.Warehouse_OutRecord model);
        bool Update(Model.Warehouse_OutRecord model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Warehouse_OutRecord GetModel(int ID);
        Model.Warehouse_OutRecord DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string deletecodes);
    }
}
