/*
 * Carries the inputs and the outcome of an account verification: credentials, login platform,
 * organization and dealer identifiers, connection code and account details. Its defaults describe
 * a successful, automatically judged call made at construction time. Two enums give numbered
 * states for monitored items and for a window's operation mode.
 */
using System;

namespace QUADARIO.PHM.Help
{
    /// <summary>
    /// Plain data holder with no logic; the caller can set every property.
    /// </summary>
    public class VerifyEnt
    {

        /// <summary>
        /// 用户名
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账号 
        /// </summary>
        public string AccountCode { get; set; }
        /// <summary>
        /// 账户密码
        /// </summary>
        public string Password { get; set; }

        #region 验证参数
        /// <summary>
        /// 登入的应用平台(客户端登陆字段)
        /// </summary>
        public short LoginAppType { get; set; }

        /// <summary>
        /// Defaults to the local time when the instance was created, not when it is later sent or
        /// checked.
        /// </summary>
        private DateTime callTime = DateTime.Now;
        /// <summary>
        /// 调用验证时间
        /// </summary>
        public DateTime CallTime
        {
            get
            {
                return callTime;
            }
            set
            {
                callTime = value;
            }
        }

        /// <summary>
        /// Backs CallVerify and starts true.
        /// </summary>
        private bool autoVerify = true;
        /// <summary>
        /// 是否自动判断(即根据错误次数，自动判断柄数)
        /// </summary>
        public bool CallVerify
        {
            get
            {
                return autoVerify;
            }
            set
            {
                autoVerify = value;
            }
        }

        /// <summary>
        /// 验证信息(为空则验证成功，否则返回相应错误信息)
        /// </summary>
        public string VerifyMsg
        {
            get
            {
                return verifyMsg;
            }
            set
            {
                verifyMsg = value;
            }
        }

        /// <summary>
        /// Starts as "succeed" rather than empty, so a new instance already carries a message.
        /// </summary>
        private string verifyMsg = "succeed";
        /// <summary>
        /// 是否验证成功
        /// </summary>
        public bool IsSucceed
        {
            get
            {
                return _issuccessed;
            }
            set
            {
                _issuccessed = value;
            }
        }

        public int OrgLevel { get; set; }

        private int? _brandorgid;
        public int? BrandOrgID
        {
            get { return _brandorgid; }
            set { _brandorgid = value; }
        }

        /// <summary>
        /// DealerOrgID starts at 0 while BrandOrgID starts null, so the two nullable IDs differ by
        /// default.
        /// </summary>
        private int? _dealerorgid = 0;
        public int? DealerOrgID
        {
            get { return _dealerorgid; }
            set { _dealerorgid = value; }
        }

        public string LoginTag { get; set; }

        /// <summary>
        /// Backs IsSucceed, so a new instance counts as successful until this is set otherwise.
        /// </summary>
        private bool _issuccessed = true;
        public long TicksTime { get; set; }

        private string _dbConCode;
        public string DBConCode
        {
            get { return _dbConCode; }
            set { _dbConCode = value; }

        }

        public string DealerInnerCode { get; set; }


        /// <summary>
        /// 人员ID(PersonID)
        /// </summary>
        public int PersonID { get; set; }

        /// <summary>
        /// 账户类型(由枚举Operators得来,主要用于判断是DMS客户端账号还是DMS Manage Web账号)
        /// </summary>
        public int LoginAccountType { get; set; }

        /// <summary>
        /// 员工表ID
        /// </summary>
        public int EmployeeID { get; set; }
        /// <summary>
        /// 账号状态(0：锁定，1：正常)
        /// </summary>
        public int LockStatus { get; set; }
        #endregion
    }

    /// <summary>
    /// 监控状态
    /// </summary>
    public enum MonitorItemState
    {
        /// <summary>
        /// 监控客户
        /// </summary>
        MonitorCustomers = 4,
        /// <summary>
        /// 监控保修
        /// </summary>
        MonitorWarranty = 5,

        /// <summary>
        /// 监控里程
        /// </summary>
        MonitorMileage = 6,

    }


    /// <summary>
    /// 操作窗体状态
    /// </summary>
    public enum WindowOperationState
    {
        /// <summary>
        /// Because the numbers are explicit, values stored or compared as integers keep their
        /// meaning if members are reordered. Normal, 0, is the value of an unset field.
        /// </summary>
        Normal = 0,
        Create = 1,
        Update = 2,
        Display = 3,
        Other = 4

    }
}
