/*
 * Declares the data-access contract for Model.ItemDiscountRate, extending IDALBase: create,
 * update, delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count,
 * and rate and remark lookups by level code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ItemDiscountRate
    /// </summary>
    public interface IItemDiscountRate : IDALBase
    {
        int Add(Model.ItemDiscountRate model);
        bool Update(Model.ItemDiscountRate model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.ItemDiscountRate GetModel(int ID);
        Model.ItemDiscountRate DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Returns decimal?, so callers must handle a null result as well as a rate for the given
        /// levelCode and cateNo pair.
        /// </summary>
        decimal? GetItemDiscountRate(string levelCode, string cateNo);
        string GetItemDiscountRemark(string levelCode);
    }
}
