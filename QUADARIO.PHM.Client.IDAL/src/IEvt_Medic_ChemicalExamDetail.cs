/*
 * Data-access contract for Evt_Medic_ChemicalExamDetail. It extends IDALBase, so
 * DataAccess.CreateDAL can build it. It writes single models keyed by an int ID and reads rows
 * back as DataSets filtered by condition text such as "ID=5".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Evt_Medic_ChemicalExamDetail
    /// </summary>
    public interface IEvt_Medic_ChemicalExamDetail : IDALBase
    {
        int Add(Model.Evt_Medic_ChemicalExamDetail model);
        bool Update(Model.Evt_Medic_ChemicalExamDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Evt_Medic_ChemicalExamDetail GetModel(int ID);
        Model.Evt_Medic_ChemicalExamDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        /// <summary>
        /// The shared SQLite tests pass order "ID" with 1 and 50 and expect the same row count as
        /// GetList for that condition.
        /// </summary>
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
