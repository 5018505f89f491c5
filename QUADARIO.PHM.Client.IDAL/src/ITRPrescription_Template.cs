/*
 * Declares the data-access contract for TRPrescription_Template rows: the shared create, read,
 * update, delete, list, paging and count members, plus UpdateTemplate. UpdateTemplate takes an
 * untyped ArrayList, so the compiler does not check its element type and callers must pass what
 * the implementation expects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层TRPrescription_Template
    /// </summary>
    public interface ITRPrescription_Template : IDALBase
    {
        int Add(Model.TRPrescription_Template model);
        bool Update(Model.TRPrescription_Template model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.TRPrescription_Template GetModel(int ID);
        Model.TRPrescription_Template DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        void UpdateTemplate(System.Collections.ArrayList list);
    }
}
