/*
 * Full CRUD contract for Foster_Record keyed by int ID, plus two extras: a delete keyed by
 * fosterNo text and a count that takes no condition.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Foster_Record
    /// </summary>
    public interface IFoster_Record : IDALBase
    {
        int Add(Model.Foster_Record model);
        bool Update(Model.Foster_Record model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Foster_Record GetModel(int ID);
        Model.Foster_Record DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// Overloads Delete. The int version returns bool, while this one takes a fosterNo string
        /// and returns an int.
        /// </summary>
        int Delete(string fosterNo);
        /// <summary>
        /// Unlike GetRecordCount, it takes no condition.
        /// </summary>
        int GetWeekRecordCount();
    }
}
