using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ErrorLog
    /// </summary>
    public interface IErrorLog : IDALBase
    {
        int Add(Model.ErrorLog model);
        bool Update(Model.ErrorLog model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.ErrorLog GetModel(int ID);
        Model.ErrorLog DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        int DeleteDBLog();
    }
}
