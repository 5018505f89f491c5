/*
 * Declares the data-access contract for Model.Medic_ChemicalExamType, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries,
 * soft-delete by ID list, a DataSet lookup by itemCode, and counts by test name and item code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Medic_ChemicalExamType
    /// </summary>
    public interface IMedic_ChemicalExamType : IDALBase
    {
        int Add(Model.Medic_ChemicalExamType model);
        bool Update(Model.Medic_ChemicalExamType model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Medic_ChemicalExamType GetModel(int ID);
        Model.Medic_ChemicalExamType DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        DataSet GetListByItemCode(string itemCode);
        int GetRecordCountByTestNameAndItemCode(string cheTestName, string itemCode);
        /// <summary>
        /// Same as the count above, with an extra id string; all three parameters are strings, so
        /// argument order must match cheTestName, itemCode, id.
        /// </summary>
        int GetRecordCountByIDTestNameAndItemCode(string cheTestName, string itemCode, string id);
        /// <summary>
        /// Returns an ICollection of models rather than a DataSet, filtered by code, mdicTypeName
        /// and month, all passed as strings.
        /// </summary>
        ICollection<Model.Medic_ChemicalExamType> GetModelList(string code, string mdicTypeName, string month);
    }
}
