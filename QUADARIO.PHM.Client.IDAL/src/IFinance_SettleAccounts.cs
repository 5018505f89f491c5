/*
 * Data-access contract for Finance_SettleAccounts. It has the same add, update, delete,
 * single-read and filtered-list members as the other entity interfaces, keyed by an int ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Finance_SettleAccounts
    /// </summary>
    public interface IFinance_SettleAccounts : IDALBase
    {
        int Add(Model.Finance_SettleAccounts model);
        bool Update(Model.Finance_SettleAccounts model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Finance_SettleAccounts GetModel(int ID);
        Model.Finance_SettleAccounts DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        /// <summary>
        /// The shared tests expect this count to equal the rows that GetList and GetListByPage
        /// return for the same condition.
        /// </summary>
        int GetRecordCount(string strWhere);
    }
}
