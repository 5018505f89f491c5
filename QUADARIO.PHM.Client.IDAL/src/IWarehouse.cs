/*
 * Declares a read-only Warehouse contract: map a DataRow to a model and list rows by a filter
 * string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Warehouse
    /// </summary>
    public interface IWarehouse : IDALBase
    {
        Model.Warehouse DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
    }
}
