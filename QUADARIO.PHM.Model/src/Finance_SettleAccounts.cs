/*
 * Holds one settlement's header values: customer and pet identifiers, a group of nullable decimal
 * amounts, payment status and time, and audit fields. The properties only read and write their
 * backing fields, so the class keeps no relation among the amounts and nothing is recalculated
 * when one of them changes. [Serializable] means runtime formatters store the private fields by
 * name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Finance_SettleAccounts
    {
        #region 私有字段

        private int _id;
        private string _settlecode;
        private int? _gestid;
        private string _gestcode;
        private string _gestname;
        private string _petcode;
        private string _petname;
        /// <summary>
        /// All money fields are decimal?, so each can be unknown; arithmetic on them follows C#'s
        /// lifted operators, where 100m - null gives null rather than 100m.
        /// </summary>
        private decimal? _totalmoney;
        private decimal? _discountmoney;
        private decimal? _shouldpaidmoney;
        private decimal? _factpaidmoney;
        private decimal? _backmoney;
        private string _backreason;
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;
        private decimal? _changemoney;
        #endregion

        #region 公共属性

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string SettleCode
        {
            get { return _settlecode; }
            set { _settlecode = value; }
        }

        /// <summary>
        /// GestID is an int? and GestCode a string; both are stored separately with no check that
        /// they name the same customer.
        /// </summary>
        public int? GestID
        {
            get { return _gestid; }
            set { _gestid = value; }
        }

        public string GestCode
        {
            get { return _gestcode; }
            set { _gestcode = value; }
        }

        public string GestName
        {
            get { return _gestname; }
            set { _gestname = value; }
        }

        public string PetCode
        {
            get { return _petcode; }
            set { _petcode = value; }
        }

        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
        }

        /// <summary>
        /// Stored as given; setting TotalMoney or DisCountMoney does not update ShouldPaidMoney, so
        /// a dependent amount stays consistent only if the caller sets it too.
        /// </summary>
        public decimal? TotalMoney
        {
            get { return _totalmoney; }
            set { _totalmoney = value; }
        }

        public decimal? DisCountMoney
        {
            get { return _discountmoney; }
            set { _discountmoney = value; }
        }

        public decimal? ShouldPaidMoney
        {
            get { return _shouldpaidmoney; }
            set { _shouldpaidmoney = value; }
        }

        public decimal? FactPaidMoney
        {
            get { return _factpaidmoney; }
            set { _factpaidmoney = value; }
        }

        /// <summary>
        /// BackMoney and BackReason are independent; a non-null amount does not require a reason
        /// here.
        /// </summary>
        public decimal? BackMoney
        {
            get { return _backmoney; }
            set { _backmoney = value; }
        }

        public string BackReason
        {
            get { return _backreason; }
            set { _backreason = value; }
        }

        /// <summary>
        /// Any string is accepted, and setting it does not touch PaidTime.
        /// </summary>
        public string PaidStatus
        {
            get { return _paidstatus; }
            set { _paidstatus = value; }
        }

        public DateTime? PaidTime
        {
            get { return _paidtime; }
            set { _paidtime = value; }
        }

        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        public DateTime? CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }

        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// Non-nullable, so a new instance reads 0; any int is accepted.
        /// </summary>
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        /// <summary>
        /// Nullable like the other amounts; a new instance reads null here, not 0.
        /// </summary>
        public decimal? ChangeMoney
        {
            get { return _changemoney; }
            set { _changemoney = value; }
        }
        #endregion
    }
}
