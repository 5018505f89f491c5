/*
 * Declares a read-only data-access contract for Model.GPAndPrescript, extending IDALBase: fetch by
 * int ID, DataRow mapping, filtered, top-N and paged DataSet queries and a record count, with no
 * write members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层GPAndPrescript
    /// </summary>
    public interface IGPAndPrescript : IDALBase
    {
        Model.GPAndPrescript GetModel(int ID);
        Model.GPAndPrescript DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
