using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Enterprise
    /// </summary>
    public interface IEnterprise : IDALBase
    {
        int Add(Model.Enterprise model);
        bool Update(Model.Enterprise model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Enterprise GetModel(int ID);
        Model.Enterprise DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
