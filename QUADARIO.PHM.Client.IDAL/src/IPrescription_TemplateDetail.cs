/*
 * Declares the data-access contract for Model.Prescription_TemplateDetail, extending IDALBase:
 * create, update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries,
 * a count, and a void deletion keyed by template ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Prescription_TemplateDetail
    /// </summary>
    public interface IPrescription_TemplateDetail : IDALBase
    {
        int Add(Model.Prescription_TemplateDetail model);
        bool Update(Model.Prescription_TemplateDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Prescription_TemplateDetail GetModel(int ID);
        Model.Prescription_TemplateDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Takes templateID as a string and returns void, so no affected count reaches the caller.
        /// </summary>
        void DeletePrescriptionTemplateDetail(string templateID);
    }
}
