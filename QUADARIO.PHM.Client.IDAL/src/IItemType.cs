/*
 * Declares the data-access contract for Model.ItemType, extending IDALBase: create, update, delete
 * and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, soft-delete by
 * ID list, and DataSet lookups by busiTypeID, itemCode and itemName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ItemType
    /// </summary>
    public interface IItemType : IDALBase
    {
        int Add(Model.ItemType model);
        bool Update(Model.ItemType model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.ItemType GetModel(int ID);
        Model.ItemType DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        DataSet GetListByBusiTypeID(string busiTypeID);
        DataSet GetListByItemCode(string itemCode);
        DataSet GetListByItemName(string itemName);
        /// <summary>
        /// Adds an id string to the one-argument itemName overload; passing one or two strings
        /// picks the lookup.
        /// </summary>
        DataSet GetListByItemName(string itemName, string id);
    }
}
