using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层CheckProcessSheet
    /// </summary>
    public interface ICheckProcessSheet : IDALBase
    {
        int Add(Model.CheckProcessSheet model);
        bool Update(Model.CheckProcessSheet model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.CheckProcessSheet GetModel(int ID);
        Model.CheckProcessSheet DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        int Delete(string ID);
    }
}
