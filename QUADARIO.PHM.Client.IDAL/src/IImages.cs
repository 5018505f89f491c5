/*
 * Declares the data-access contract for Model.Images, extending IDALBase: create, update, delete
 * and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, soft-delete, a
 * single-model fetch by pet id, and several deletes keyed by pet and image style.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Images
    /// </summary>
    public interface IImages : IDALBase
    {
        int Add(Model.Images model);
        bool Update(Model.Images model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Images GetModel(int ID);
        Model.Images DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        System.Data.DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        Model.Images GetByPetId(int petId);
        /// <summary>
        /// Returns void, so callers get no affected count, unlike DeleteItem(int, string), which
        /// takes the same parameter types and returns an int.
        /// </summary>
        void Delete(int petID, string petCode);
        int DeleteItem(int petID, string petCode);
        /// <summary>
        /// This overload and the next differ only in the third parameter: a string notIds binds
        /// here, an int sign binds to the next.
        /// </summary>
        int DeleteItem(int petID, string imageStyle, string notIds);
        int DeleteItem(int petID, string imageStyle, int sign);
        int DeleteItems(string id, string style);
    }
}
