/*
 * Declares a narrow contract for Model.ItemCount: one Update and a lookup by item code and
 * warehouse ID that returns an ICollection instead of a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层ItemCount
    /// </summary>
    public interface IItemCount : IDALBase
    {
        bool Update(Model.ItemCount model);
        ICollection<Model.ItemCount> GetItemCountByCount(string itemCode, string warehouseID);
    }
}
