/*
 * Declares the data-access contract for Model.Foster_RecordDetail, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow-to-model mapping, where-string, top-N and paged
 * DataSet queries, soft-delete by ID list, and lookups by fosterNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Foster_RecordDetail
    /// </summary>
    public interface IFoster_RecordDetail : IDALBase
    {
        int Add(Model.Foster_RecordDetail model);
        bool Update(Model.Foster_RecordDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Foster_RecordDetail GetModel(int ID);
        Model.Foster_RecordDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// A string argument binds to this overload, which returns an int, while an int argument
        /// binds to the bool-returning Delete(int ID).
        /// </summary>
        int Delete(string fosterNo);
        DataSet GetRecordDetailByFosterNo(string fosterNo);
    }
}
