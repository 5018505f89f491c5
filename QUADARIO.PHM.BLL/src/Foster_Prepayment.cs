using System;
using QUADARIO.PHM.Client.Factory;
using QUADARIO.PHM.Client.IDAL;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// Foster_Prepayment
    /// </summary>
    public class Foster_Prepayment
    {
        public Foster_Prepayment()
        { }

        /// <summary>
        /// 寄养预交金合计，在调用方的请求上读取，含其未提交的记录
        /// </summary>
        internal decimal SumFoster(IDBRequest request, string fosterNo)
        {
            IFoster_Prepayment dal = DataAccess.CreateDAL<IFoster_Prepayment>(request);
            return dal.SumByFosterNo(fosterNo);
        }
    }
}
