/*
 * Declares the data-access contract for Model.Medic_MedicTreatRecord, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * a date-range query and a parameterless weekly count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_MedicTreatRecord
    /// </summary>
    public interface IMedic_MedicTreatRecord : IDALBase
    {
        int Add(Model.Medic_MedicTreatRecord model);
        bool Update(Model.Medic_MedicTreatRecord model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_MedicTreatRecord GetModel(int ID);
        Model.Medic_MedicTreatRecord DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Takes a dateTimeStyle string with two DateTime bounds, dt1 and dt2, and returns a
        /// DataSet.
        /// </summary>
        DataSet GetData(string dateTimeStyle, DateTime dt1, DateTime dt2);
        int GetWeekRecordCount();
    }
}
