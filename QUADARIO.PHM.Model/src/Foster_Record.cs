/*
 * Holds one record keyed by a FosterNo string: customer and pet identifiers, start and end times,
 * planned and actual day counts, cage and item text, prices, payment state and audit timestamps.
 * Each property just forwards to its private field, so no value is derived from another; day
 * counts, totals and statuses are exactly what callers last assigned. [Serializable] lets runtime
 * formatters store the private fields by name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Foster_Record
    {
        #region 私有字段

        private int _id;
        private string _fosterno;
        /// <summary>
        /// GestID, GestCode and GestName, and likewise PetID and PetName, are separate fields with
        /// no check that they describe the same customer or pet.
        /// </summary>
        private int? _gestid;
        private string _gestcode;
        private string _gestname;
        private string _vipno;
        private string _mobilephone;
        private int? _petid;
        private string _petname;
        /// <summary>
        /// Both times are nullable and unordered: the class accepts an EndTime earlier than
        /// StartTime, and neither assignment changes RealDays.
        /// </summary>
        private DateTime? _starttime;
        private DateTime? _endtime;
        /// <summary>
        /// This class holds no reference to Foster_Prepayment and keeps no running total, so
        /// InputMoney is only what was last assigned.
        /// </summary>
        private decimal? _inputmoney;
        /// <summary>
        /// Neither count is computed from the dates; with StartTime and EndTime three days apart,
        /// RealDays still reads null or whatever was last set.
        /// </summary>
        private int? _predays;
        private int? _realdays;
        private string _cageno;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// Price, RealPrice and TotalMoney are independent decimal? fields; a caller computing
        /// RealPrice * RealDays gets 240m from 80m * 3, but null if either is null.
        /// </summary>
        private decimal? _price;
        private decimal? _realprice;
        private decimal? _totalmoney;
        /// <summary>
        /// Free strings; setting PaidStatus does not fill PaidTime, and setting Status does not
        /// fill RecordTime.
        /// </summary>
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _status;
        private DateTime? _recordtime;
        private string _managerby;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// UpdateTime and ModifiedOn are two separate nullable timestamps; writing one leaves the
        /// other unchanged.
        /// </summary>
        private DateTime? _updatetime;
        /// <summary>
        /// Non-nullable, defaulting to 0 on a new instance; any int is stored.
        /// </summary>
        private int _isdeleted;
        #endregion

        #region 公共属性

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string FosterNo
        {
            get { return _fosterno; }
            set { _fosterno = value; }
        }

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

        public string VIPNo
        {
            get { return _vipno; }
            set { _vipno = value; }
        }

        public string MobilePhone
        {
            get { return _mobilephone; }
            set { _mobilephone = value; }
        }

        public int? PetID
        {
            get { return _petid; }
            set { _petid = value; }
        }

        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
        }

        public DateTime? StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        public DateTime? EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        public decimal? InputMoney
        {
            get { return _inputmoney; }
            set { _inputmoney = value; }
        }

        public int? PreDays
        {
            get { return _predays; }
            set { _predays = value; }
        }

        public int? RealDays
        {
            get { return _realdays; }
            set { _realdays = value; }
        }

        public string CageNo
        {
            get { return _cageno; }
            set { _cageno = value; }
        }

        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }

        public decimal? Price
        {
            get { return _price; }
            set { _price = value; }
        }

        public decimal? RealPrice
        {
            get { return _realprice; }
            set { _realprice = value; }
        }

        public decimal? TotalMoney
        {
            get { return _totalmoney; }
            set { _totalmoney = value; }
        }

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

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime? RecordTime
        {
            get { return _recordtime; }
            set { _recordtime = value; }
        }

        public string ManagerBy
        {
            get { return _managerby; }
            set { _managerby = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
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

        public DateTime? UpdateTime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }

        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        #endregion
    }
}
