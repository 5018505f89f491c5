/*
 * Declares the data-access contract for Model.Persons, extending IDALBase: create, update, delete
 * and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, soft-delete by
 * ID list, and a status update over several ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Persons
    /// </summary>
    public interface IPersons : IDALBase
    {
        int Add(Model.Persons model);
        bool Update(Model.Persons model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Persons GetModel(int ID);
        Model.Persons DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// Both parameters are strings, so the order status then ids must be kept; ids is one
        /// string, not a collection.
        /// </summary>
        int UpdateStatus(string status, string ids);
    }
}
