/*
 * Declares the data-access contract for Model.Medic_PrescriptionDetail, extending IDALBase:
 * create, update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries,
 * a count, and void deletions keyed by prescriptionID, with or without a status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_PrescriptionDetail
    /// </summary>
    public interface IMedic_PrescriptionDetail : IDALBase
    {
        int Add(Model.Medic_PrescriptionDetail model);
        bool Update(Model.Medic_PrescriptionDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_PrescriptionDetail GetModel(int ID);
        Model.Medic_PrescriptionDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Both prescriptionID deletes return void; this one narrows by a status string, the next
        /// takes prescriptionID alone.
        /// </summary>
        void DeleteByPrescriptionIDStatus(string prescriptionID, string status);
        void DeleteByPrescriptionID(string prescriptionID);
    }
}
