/*
 * Declares the data-access contract for Model.Gest, extending IDALBase: create, update, delete and
 * fetch by int ID, DataRow mapping, filtered, top-N and paged queries, plus paid-status updates,
 * status changes by id, a weekly count and a birthdate query taking a day number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Gest
    /// </summary>
    public interface IGest : IDALBase
    {
        int Add(Model.Gest model);
        bool Update(Model.Gest model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Gest GetModel(int ID);
        Model.Gest DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        /// <summary>
        /// UpdatePaidStatus takes one int gestid and returns bool, whereas UpdateGestPaidStatus
        /// takes no arguments and returns an int.
        /// </summary>
        bool UpdatePaidStatus(int gestid);
        int UpdateGestPaidStatus();
        /// <summary>
        /// Takes the id as a string and returns an int, unlike Delete(int ID), which returns bool.
        /// </summary>
        int DeleteById(string id);
        int UpdateStates(string status, string id);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetWeekRecordCount();
        DataSet GetBirthdateData(int dayNum);
    }
}
