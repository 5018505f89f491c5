using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Evt_Medic_ChemicalExam
    /// </summary>
    public interface IEvt_Medic_ChemicalExam : IDALBase
    {
        int Add(Model.Evt_Medic_ChemicalExam model);
        bool Update(Model.Evt_Medic_ChemicalExam model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Evt_Medic_ChemicalExam GetModel(int ID);
        Model.Evt_Medic_ChemicalExam DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
