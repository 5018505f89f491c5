using System;
using System.Data;
using System.Collections.Generic;
using QUADARIO.PHM.Client.Factory;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// ItemType
    /// </summary>
    public class ItemType
    {
        private readonly QUADARIO.PHM.Client.IDAL.IItemType dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IItemType>(DataAccess.DBRequest());
        public ItemType()
        { }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.ItemType> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<QUADARIO.PHM.Model.ItemType> modelList = new List<QUADARIO.PHM.Model.ItemType>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                QUADARIO.PHM.Model.ItemType model = dal.DataRowToModel(row);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
