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

        /// <summary>
        /// 扣减某仓库中某商品的库存。数量依次从各条库存扣，每条最多扣到其库存，最后一条扣剩余的全部；
        /// 没有库存记录时不扣
        /// </summary>
        internal void LowerStock(IDBRequest request, string itemCode, string warehouseID, int? quantity, ServiceContext content)
        {
            ICollection<QUADARIO.PHM.Model.ItemCount> itemCounts = GetItemCountByCount(request, itemCode, warehouseID);
            if (itemCounts.Count > 0)
            {
                // A null quantity throws, which cancels the caller's request.
                int remainingQuantity = quantity.Value;
                int rowIndex = 0;
                foreach (var item in itemCounts)
                {
                    rowIndex++;
                    // Stock is whole packs times pack size plus loose units. Example: 3 packs
                    // of 10 plus 4 loose is 34; taking 6 leaves 28, stored as 2 packs and
                    // 8 loose. A null pack count or pack size throws at Value.
                    int totalItemQuantity = ((item.ItemCountNum * item.ItemBulk) + (item.ScatteredCountNum ?? 0)).Value;
                    int deductQuantity = rowIndex == itemCounts.Count ? remainingQuantity : Math.Min(remainingQuantity, Math.Max(totalItemQuantity, 0));
                    remainingQuantity -= deductQuantity;
                    int currentItemQuantity = totalItemQuantity - deductQuantity;
                    // A pack size of 0 throws DivideByZeroException.
                    item.ItemCountNum = currentItemQuantity / item.ItemBulk;
                    // Below zero, C# truncation stores -5 as 0 packs and -5 loose.
                    item.ScatteredCountNum = currentItemQuantity % item.ItemBulk;
                    item.ModifiedBy = content.Identity;
                    item.ModifiedOn = content.ServiceDateTime;
                    Update(request, item);
                }
            }
        }
    }
}
