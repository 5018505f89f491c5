/*
 * Adds Foster_Prepayment models, deletes by fosterNo, and returns a decimal total for one
 * fosterNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Foster_Prepayment
    /// </summary>
    public interface IFoster_Prepayment : IDALBase
    {
        int Add(Model.Foster_Prepayment model);
        int Delete(string fosterNo);
        decimal SumByFosterNo(string fosterNo);
    }
}
