/*
 * Declares the data-access contract for TRPrescription_TemplateDetail rows, with only the shared
 * members: add, update, delete by id or id list, fetch one model, map a DataRow, list by filter or
 * with top and ordering, page and count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层TRPrescription_TemplateDetail
    /// </summary>
    public interface ITRPrescription_TemplateDetail : IDALBase
    {
        int Add(Model.TRPrescription_TemplateDetail model);
        bool Update(Model.TRPrescription_TemplateDetail model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.TRPrescription_TemplateDetail GetModel(int ID);
        Model.TRPrescription_TemplateDetail DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
