/*
 * CRUD contract for Evt_Medic_Prescription rows, built through the factory as an IDALBase. Add
 * returns the new int ID, which GetModel, Update and Delete then use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Evt_Medic_Prescription
    /// </summary>
    public interface IEvt_Medic_Prescription : IDALBase
    {
        int Add(Model.Evt_Medic_Prescription model);
        bool Update(Model.Evt_Medic_Prescription model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Evt_Medic_Prescription GetModel(int ID);
        /// <summary>
        /// Turns one DataRow, such as a row of a GetList table, into a model.
        /// </summary>
        Model.Evt_Medic_Prescription DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
