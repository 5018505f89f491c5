using System;
using System.Data;
using System.Collections.Generic;
using QUADARIO.PHM.Client.Factory;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// Warehouse
    /// </summary>
    public class Warehouse
    {
        private readonly QUADARIO.PHM.Client.IDAL.IWarehouse dal = DataAccess.CreateDAL<QUADARIO.PHM.Client.IDAL.IWarehouse>(DataAccess.DBRequest());
        public Warehouse()
        { }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QUADARIO.PHM.Model.Warehouse> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<QUADARIO.PHM.Model.Warehouse> modelList = new List<QUADARIO.PHM.Model.Warehouse>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                QUADARIO.PHM.Model.Warehouse model = dal.DataRowToModel(row);
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
