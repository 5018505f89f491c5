using System;
using System.Collections.Generic;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// ItemCount：库存，在调用方的请求上读写
    /// </summary>
    public class ItemCount
    {
        public ItemCount()
        { }

        /// <summary>
        /// 某仓库中某商品的全部库存记录，没有时为空集合
        /// </summary>
        internal ICollection<QUADARIO.PHM.Model.ItemCount> GetItemCountByCount(IDBRequest request, string itemCode, string warehouseID)
        {
            IItemCount dal = DataAccess.CreateDAL<IItemCount>(request);
            return dal.GetItemCountByCount(itemCode, warehouseID);
        }

        /// <summary>
        /// 更新一条库存
        /// </summary>
        internal bool Update(IDBRequest request, QUADARIO.PHM.Model.ItemCount model)
        {
            IItemCount dal = DataAccess.CreateDAL<IItemCount>(request);
            return dal.Update(model);
        }
    }
}
