/*
 * Declares the data-access contract for Model.PhoneMessage, extending IDALBase: create, update,
 * delete and fetch by int ID, DataRow mapping, filtered, top-N and paged queries, a count, and two
 * birthday counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层PhoneMessage
    /// </summary>
    public interface IPhoneMessage : IDALBase
    {
        int Add(Model.PhoneMessage model);
        bool Update(Model.PhoneMessage model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.PhoneMessage GetModel(int ID);
        Model.PhoneMessage DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        /// <summary>
        /// The gest variant takes an int gestID, while the pet variant below takes petId as a
        /// string; both take a DateTime birthday and return an int count.
        /// </summary>
        int GetRecordBirthdayCount(int gestID, DateTime birthday);
        int GetPetRecordBirthdayCount(string petId, DateTime birthday);
    }
}
