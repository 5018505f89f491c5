/*
 * Holds one in-hospital record, with the same fields as GestFosterRecord except that the record
 * number is InHospitalNo and the payment fields follow Status and RecordTime. The two classes
 * share no base type, so code that handles both must copy each property by hand or treat them
 * separately. No property computes or validates anything; each stores exactly what it is given.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class GestInHospitalRecord
    {
        private int _id;
        private string _inhospitalno;
        private int? _gestid;
        private string _gestcode;
        private string _gestname;
        private string _vipno;
        private string _mobilephone;
        private int? _petid;
        private string _petname;
        private DateTime? _starttime;
        private DateTime? _endtime;
        /// <summary>
        /// InputMoney is a nullable decimal kept apart from TotalMoney, and the class does no
        /// arithmetic between them. Any difference, for example 500 against 320 giving 180, must be
        /// computed by the caller, and lifted decimal? subtraction yields null if either side is
        /// null.
        /// </summary>
        private decimal? _inputmoney;
        /// <summary>
        /// PreDays and RealDays are nullable ints, so an unset count is null rather than 0, and
        /// arithmetic on them needs a null check or GetValueOrDefault.
        /// </summary>
        private int? _predays;
        private int? _realdays;
        private string _cageno;
        private string _itemcode;
        private string _itemname;
        private decimal? _price;
        private decimal? _realprice;
        private decimal? _totalmoney;
        /// <summary>
        /// Status and PaidStatus are free strings, with no fixed set of values enforced here.
        /// </summary>
        private string _status;
        private DateTime? _recordtime;
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _managerby;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// UpdateTime and the ModifiedBy and ModifiedOn pair are written separately; changing
        /// either does not touch the others.
        /// </summary>
        private DateTime? _updatetime;

        public int ID { get { return _id; } set { _id = value; } }
        public string InHospitalNo { get { return _inhospitalno; } set { _inhospitalno = value; } }
        public int? GestID { get { return _gestid; } set { _gestid = value; } }
        public string GestCode { get { return _gestcode; } set { _gestcode = value; } }
        public string GestName { get { return _gestname; } set { _gestname = value; } }
        public string VIPNo { get { return _vipno; } set { _vipno = value; } }
        public string MobilePhone { get { return _mobilephone; } set { _mobilephone = value; } }
        public int? PetID { get { return _petid; } set { _petid = value; } }
        public string PetName { get { return _petname; } set { _petname = value; } }
        public DateTime? StartTime { get { return _starttime; } set { _starttime = value; } }
        public DateTime? EndTime { get { return _endtime; } set { _endtime = value; } }
        public decimal? InputMoney { get { return _inputmoney; } set { _inputmoney = value; } }
        public int? PreDays { get { return _predays; } set { _predays = value; } }
        public int? RealDays { get { return _realdays; } set { _realdays = value; } }
        public string CageNo { get { return _cageno; } set { _cageno = value; } }
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public string ItemName { get { return _itemname; } set { _itemname = value; } }
        public decimal? Price { get { return _price; } set { _price = value; } }
        public decimal? RealPrice { get { return _realprice; } set { _realprice = value; } }
        public decimal? TotalMoney { get { return _totalmoney; } set { _totalmoney = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public DateTime? RecordTime { get { return _recordtime; } set { _recordtime = value; } }
        public string PaidStatus { get { return _paidstatus; } set { _paidstatus = value; } }
        public DateTime? PaidTime { get { return _paidtime; } set { _paidtime = value; } }
        public string ManagerBy { get { return _managerby; } set { _managerby = value; } }
        public string Remark { get { return _remark; } set { _remark = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
        public DateTime? UpdateTime { get { return _updatetime; } set { _updatetime = value; } }
    }
}
