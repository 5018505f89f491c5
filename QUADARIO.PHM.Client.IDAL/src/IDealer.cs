using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Dealer
    /// </summary>
    public interface IDealer : IDALBase
    {
        int Add(Model.Dealer model);
        bool Update(Model.Dealer model);
        bool Delete(int ID);
        bool DeleteList(string IDlist);
        Model.Dealer GetModel(int ID);
        Model.Dealer DataRowToModel(DataRow row);
        DataSet GetList(string strWhere);
        DataSet GetList(int Top, string strWhere, string filedOrder);
        DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
        int GetRecordCount(string strWhere);
        bool UpdateIsDeleted(string IDlist);
        DataSet GetList(ICollection<Common.QueryItem> items);
        int GetRecordCountByDealerName(string dealerName);
        int GetRecordCountByDealerName(string dealerName, string id);
    }
}
