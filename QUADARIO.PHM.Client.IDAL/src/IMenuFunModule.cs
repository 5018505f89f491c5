/*
 * Declares the data-access contract for Model.MenuFunModule, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, a
 * lookup by mFMStatus, and a bulk update over module codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层MenuFunModule
    /// </summary>
    public interface IMenuFunModule : IDALBase
    {
        int Add(Model.MenuFunModule model);
        bool Update(Model.MenuFunModule model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.MenuFunModule GetModel(int ID);
        Model.MenuFunModule DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        DataSet GetListByMFMStatus(string mFMStatus);
        /// <summary>
        /// Because of params, callers may pass any number of codes or an array; passing none gives
        /// an empty array, not null.
        /// </summary>
        void UpdateMenuFunModule(params String [] mFMCodes);
    }
}
