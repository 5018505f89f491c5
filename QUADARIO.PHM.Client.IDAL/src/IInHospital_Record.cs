/*
 * Declares the data-access contract for Model.InHospital_Record, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * deletion by inHospitalNo and a parameterless weekly count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层InHospital_Record
    /// </summary>
    public interface IInHospital_Record : IDALBase
    {
        int Add(Model.InHospital_Record model);
        bool Update(Model.InHospital_Record model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.InHospital_Record GetModel(int ID);
        Model.InHospital_Record DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// A string argument binds here and returns an int, whereas Delete(int ID) returns bool.
        /// </summary>
        int Delete(string inHospitalNo);
        int GetWeekRecordCount();
    }
}
