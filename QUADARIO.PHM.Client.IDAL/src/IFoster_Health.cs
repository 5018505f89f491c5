/*
 * Deletes Foster_Health data by a fosterNo string, returning an int rather than a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
namespace QUADARIO.PHM.Client.IDAL
{
    /// <summary>
    /// 接口层Foster_Health
    /// </summary>
    public interface IFoster_Health : IDALBase
    {
        int Delete(string fosterNo);
    }
}
