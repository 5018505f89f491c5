/*
 * Declares the data-access contract for Model.OperationLog, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, and a
 * parameterless Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层OperationLog
    /// </summary>
    public interface IOperationLog : IDALBase
    {
        int Add(Model.OperationLog model);
        bool Update(Model.OperationLog model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.OperationLog GetModel(int ID);
        Model.OperationLog DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Overloads Update with no arguments and no return value, alongside the bool-returning
        /// Update(model).
        /// </summary>
        void Update();
    }
}
