using System;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// 结账前置操作：由结账方在自己的请求上执行
    /// </summary>
    public interface ICheckoutPrerequisite
    {
        Func<IDBRequest, bool> PrerequisiteAction { get; }
        Action CallBackAction { get; }
    }
}
