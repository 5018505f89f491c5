using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Evt_Images
    /// </summary>
    public interface IEvt_Images : IDALBase
    {
        int Add(Model.Evt_Images model);
        bool Update(Model.Evt_Images model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Evt_Images GetModel(int ID);
        Model.Evt_Images DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
    }
}
