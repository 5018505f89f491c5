using System;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// 住院结账的前置操作
    /// </summary>
    public class InHospitalPrerequisite : ICheckoutPrerequisite
    {
        public InHospitalPrerequisite()
        { }

        public Func<IDBRequest, bool> PrerequisiteAction { get; set; }

        public Action CallBackAction { get; set; }
    }
}
