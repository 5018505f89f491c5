/*
 * Declares the data-access contract for Model.InHospital_Prepayment, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered and paged queries, a count,
 * deletion by inHospitalNo and a total per inHospitalNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InHospital_Prepayment
    /// </summary>
    public interface IInHospital_Prepayment : IDALBase
    {
        int Add(Model.InHospital_Prepayment model);
        bool Update(Model.InHospital_Prepayment model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InHospital_Prepayment GetModel(int ID);
        Model.InHospital_Prepayment DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        int Delete(string inHospitalNo);
        /// <summary>
        /// Returns a non-nullable decimal, so the contract leaves no null result for callers to
        /// handle.
        /// </summary>
        decimal SumByInHospitalNo(string inHospitalNo);
    }
}
