/*
 * Declares the data-access contract for Model.InHospital_Prescription, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * soft-delete by ID list and deletion by inHospitalNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InHospital_Prescription
    /// </summary>
    public interface IInHospital_Prescription : IDALBase
    {
        int Add(Model.InHospital_Prescription model);
        bool Update(Model.InHospital_Prescription model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InHospital_Prescription GetModel(int ID);
        Model.InHospital_Prescription DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// Overloads Delete by argument type: a string inHospitalNo selects this int-returning
        /// form, an int selects the bool-returning one.
        /// </summary>
        int Delete(string inHospitalNo);
    }
}
