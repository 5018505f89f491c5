/*
 * Declares the data-access contract for Model.ItemCate, extending IDALBase: create, update, delete
 * and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, plus a lookup
 * and a deletion keyed by a cateNo string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ItemCate
    /// </summary>
    public interface IItemCate : IDALBase
    {
        int Add(Model.ItemCate model);
        bool Update(Model.ItemCate model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.ItemCate GetModel(int ID);
        Model.ItemCate DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        DataSet GetListByCateNo(string cateNo);
        /// <summary>
        /// Returns an int, unlike the bool-returning Delete(int ID).
        /// </summary>
        int DeleteByCateNo(string cateNo);
    }
}
