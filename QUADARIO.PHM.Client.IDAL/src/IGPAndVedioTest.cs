/*
 * Declares a read-only data-access contract for Model.GPAndVedioTest, extending IDALBase: fetch by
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
    /// 接口层GPAndVedioTest
    /// </summary>
    public interface IGPAndVedioTest : IDALBase
    {
        Model.GPAndVedioTest GetModel(int ID);
        Model.GPAndVedioTest DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
