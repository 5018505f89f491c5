/*
 * Declares the data-access contract for Model.Medic_RegisterRecord, extending IDALBase: create,
 * update, delete and fetch by int ID, deletion by an ID list string, DataRow-to-model mapping,
 * filtered, top-N and paged DataSet queries, a count, and soft-delete by ID list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_RegisterRecord
    /// </summary>
    public interface IMedic_RegisterRecord : IDALBase
    {
        int Add(Model.Medic_RegisterRecord model);
        bool Update(Model.Medic_RegisterRecord model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_RegisterRecord GetModel(int ID);
        Model.Medic_RegisterRecord DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
    }
}
