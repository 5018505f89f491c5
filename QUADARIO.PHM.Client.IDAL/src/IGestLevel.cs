/*
 * Declares the data-access contract for Model.GestLevel, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, soft-delete by
 * ID list, and counts by level name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层GestLevel
    /// </summary>
    public interface IGestLevel : IDALBase
    {
        int Add(Model.GestLevel model);
        bool Update(Model.GestLevel model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.GestLevel GetModel(int ID);
        Model.GestLevel DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        int GetRecordCountByLevelName(string levelName);
        /// <summary>
        /// Adds an id string to the one-argument overload, so passing one or two strings selects
        /// which count is made.
        /// </summary>
        int GetRecordCountByLevelName(string levelName, string id);
    }
}
