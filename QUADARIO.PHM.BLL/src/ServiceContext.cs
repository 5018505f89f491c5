using System;

namespace QUADARIO.PHM.BLL
{
    /// <summary>
    /// 业务操作的上下文：操作人与业务时间
    /// </summary>
    public class ServiceContext
    {
        public ServiceContext()
        { }

        /// <summary>
        /// 操作人，写入 CreatedBy/ModifiedBy
        /// </summary>
        public string Identity { get; set; }

        /// <summary>
        /// 业务时间
        /// </summary>
        public DateTime ServiceDateTime { get; set; }
    }
}
