/*
 * Holds one Gest record: code and name, sex and birthday, phone, e-mail and address, VIP flag,
 * number and account amount, last paid time, style, status, paid status, remark and audit fields.
 * Properties only store and return values. The class computes nothing, such as an age or a balance
 * change. Nothing keeps related fields consistent, for example the VIP flag with the VIP number.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类Gest
    ///</summary>
    [Serializable]
    public class Gest
    {
        /// <summary>
        /// An empty constructor, so every string and nullable member is null and the two ints are
        /// 0.
        /// </summary>
        public Gest()
        { }

        #region Model
        private int _id;
        private string _gestcode;
        /// <summary>
        /// Nullable, with null meaning not set. It is never filled from any other field.
        /// </summary>
        private DateTime? _loserightdate;
        private string _gestname;
        /// <summary>
        /// Stored as text, with no allowed values defined.
        /// </summary>
        private string _gestsex;
        /// <summary>
        /// No age is derived from this date. A caller computing one must handle null first.
        /// </summary>
        private DateTime? _gestbirthday;
        private string _mobilephone;
        private string _telphone;
        private string _email;
        private string _gestaddress;
        /// <summary>
        /// IsVIP, VIPNo and VIPAccount are independent. A record can hold a VIP number or an
        /// account amount whatever this string says.
        /// </summary>
        private string _isvip;
        private string _vipno;
        /// <summary>
        /// Null and 0m are distinct values here. No non-negative check is made, so a negative
        /// amount is stored as given.
        /// </summary>
        private decimal? _vipaccount;
        /// <summary>
        /// Not updated when payments are recorded elsewhere. It changes only when a caller assigns
        /// it.
        /// </summary>
        private DateTime? _lastpaidtime;
        private string _geststyle;
        private string _status;
        /// <summary>
        /// A string, not a bool, so any text is accepted.
        /// </summary>
        private string _paidstatus;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Reads 0 after construction and accepts any int.
        /// </summary>
        private int _isdeleted;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 客户编码
        /// </summary>
        public string GestCode
        {
            set { _gestcode = value; }
            get { return _gestcode; }
        }
        /// <summary>
        /// 失去联系日期
        /// </summary>
        public DateTime? LoseRightDate
        {
            set { _loserightdate = value; }
            get { return _loserightdate; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string GestName
        {
            set { _gestname = value; }
            get { return _gestname; }
        }
        /// <summary>
        /// 客户性别
        /// </summary>
        public string GestSex
        {
            set { _gestsex = value; }
            get { return _gestsex; }
        }
        /// <summary>
        /// 客户生日
        /// </summary>
        public DateTime? GestBirthday
        {
            set { _gestbirthday = value; }
            get { return _gestbirthday; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            set { _mobilephone = value; }
            get { return _mobilephone; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string TelPhone
        {
            set { _telphone = value; }
            get { return _telphone; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string EMail
        {
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// 客户地址
        /// </summary>
        public string GestAddress
        {
            set { _gestaddress = value; }
            get { return _gestaddress; }
        }
        /// <summary>
        /// 是否VIP
        /// </summary>
        public string IsVIP
        {
            set { _isvip = value; }
            get { return _isvip; }
        }
        /// <summary>
        /// VIP编码
        /// </summary>
        public string VIPNo
        {
            set { _vipno = value; }
            get { return _vipno; }
        }
        /// <summary>
        /// VIP账户金额
        /// </summary>
        public decimal? VIPAccount
        {
            set { _vipaccount = value; }
            get { return _vipaccount; }
        }
        /// <summary>
        /// 最后消费日期
        /// </summary>
        public DateTime? LastPaidTime
        {
            set { _lastpaidtime = value; }
            get { return _lastpaidtime; }
        }
        /// <summary>
        /// 客户类型
        /// </summary>
        public string GestStyle
        {
            set { _geststyle = value; }
            get { return _geststyle; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// 是否还款
        /// </summary>
        public string PaidStatus
        {
            set { _paidstatus = value; }
            get { return _paidstatus; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedOn
        {
            set { _createdon = value; }
            get { return _createdon; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string ModifiedBy
        {
            set { _modifiedby = value; }
            get { return _modifiedby; }
        }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            set { _modifiedon = value; }
            get { return _modifiedon; }
        }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDeleted
        {
            set { _isdeleted = value; }
            get { return _isdeleted; }
        }
        #endregion Model
    }
}
