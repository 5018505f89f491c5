/*
 * Declares the data-access contract for Model.Medic_Prescription, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * soft-delete by ID list, and a status update keyed by medicRecordCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_Prescription
    /// </summary>
    public interface IMedic_Prescription : IDALBase
    {
        int Add(Model.Medic_Prescription model);
        bool Update(Model.Medic_Prescription model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_Prescription GetModel(int ID);
        Model.Medic_Prescription DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// Returns void, so callers cannot tell from the result whether any prescription matched
        /// medicRecordCode.
        /// </summary>
        void UpdateStatus(string medicRecordCode, string status);
    }
}
