/*
 * Declares the data-access contract for Model.InHospital_Health, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered and paged queries, a count,
 * soft-delete by ID list and deletion by inHospitalNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InHospital_Health
    /// </summary>
    public interface IInHospital_Health : IDALBase
    {
        int Add(Model.InHospital_Health model);
        bool Update(Model.InHospital_Health model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InHospital_Health GetModel(int ID);
        Model.InHospital_Health DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// A string argument binds to this int-returning overload rather than the bool-returning
        /// Delete(int ID).
        /// </summary>
        int Delete(string inHospitalNo);
    }
}
