/*
 * Declares the data-access contract for Model.InHospital_PrescriptionDetail, extending IDALBase:
 * create, update, delete and fetch by int ID, DataRow mapping, filtered and paged queries, a
 * count, and deletes keyed by prescriptionID, optionally with a status, or by inHospitalNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InHospital_PrescriptionDetail
    /// </summary>
    public interface IInHospital_PrescriptionDetail : IDALBase
    {
        int Add(Model.InHospital_PrescriptionDetail model);
        bool Update(Model.InHospital_PrescriptionDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InHospital_PrescriptionDetail GetModel(int ID);
        Model.InHospital_PrescriptionDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        int Delete(string prescriptionID);
        /// <summary>
        /// Adds a status string to the one-argument prescriptionID overload; the argument count
        /// decides which one runs.
        /// </summary>
        int Delete(string prescriptionID, string status);
        int DeleteByInHospitalNo(string inHospitalNo);
    }
}
