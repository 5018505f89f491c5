/*
 * Holds one Dealer record: its code and name, a contact person, phone, e-mail, fax and web site,
 * address, tax number, bank details, status, remark and audit fields. Every property stores and
 * returns its value unchanged. No format checks, no uniqueness rules and no derived values live in
 * this class.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类Dealer
    ///</summary>
    [Serializable]
    public class Dealer
    {
        /// <summary>
        /// Leaves ID and IsDeleted at 0 and all string and date fields null.
        /// </summary>
        public Dealer()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// Stored as given. Uniqueness of the code is not checked by this class.
        /// </summary>
        private string _dealercode;
        private string _dealername;
        private string _contractman;
        /// <summary>
        /// MobilePhone, TelPhone, EMail, Fax and WebSite are all plain strings with no format
        /// validation. Any text, empty or null, is accepted.
        /// </summary>
        private string _mobilephone;
        private string _telphone;
        private string _email;
        private string _dealeraddress;
        private string _fax;
        private string _website;
        /// <summary>
        /// TaxNo and AccountNo are strings, so leading zeros and separators survive as typed, with
        /// no numeric limits.
        /// </summary>
        private string _taxno;
        /// <summary>
        /// BankName and DealerBankName are two separate fields. Setting one does not fill the
        /// other.
        /// </summary>
        private string _bankname;
        private string _dealerbankname;
        private string _accountno;
        /// <summary>
        /// Free text with no defined set of values.
        /// </summary>
        private string _status;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Non-nullable, so it reads 0 after construction and keeps any int assigned.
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
        /// 供应商编码
        /// </summary>
        public string DealerCode
        {
            set { _dealercode = value; }
            get { return _dealercode; }
        }
        /// <summary>
        /// 经销商名称
        /// </summary>
        public string DealerName
        {
            set { _dealername = value; }
            get { return _dealername; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string ContractMan
        {
            set { _contractman = value; }
            get { return _contractman; }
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
        /// 地址
        /// </summary>
        public string DealerAddress
        {
            set { _dealeraddress = value; }
            get { return _dealeraddress; }
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            set { _fax = value; }
            get { return _fax; }
        }
        /// <summary>
        /// 网址
        /// </summary>
        public string WebSite
        {
            set { _website = value; }
            get { return _website; }
        }
        /// <summary>
        /// 税号
        /// </summary>
        public string TaxNo
        {
            set { _taxno = value; }
            get { return _taxno; }
        }
        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            set { _bankname = value; }
            get { return _bankname; }
        }
        /// <summary>
        /// 开户行
        /// </summary>
        public string DealerBankName
        {
            set { _dealerbankname = value; }
            get { return _dealerbankname; }
        }
        /// <summary>
        /// 账号
        /// </summary>
        public string AccountNo
        {
            set { _accountno = value; }
            get { return _accountno; }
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
