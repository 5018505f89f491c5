/*
 * Combines Gest, pet and register fields in one flat object: who the Gest and pet are, which item
 * was registered and at what price, who handled it, and the status, payment and audit stamps.
 * Unlike GestAndPet, both GestID and PetID are non-nullable here, so both read 0 until set. Every
 * property is a plain getter and setter over its own private field.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class GestAndPetAndRegister
    {
        private int _gestid;
        private string _gestcode;
        private string _gestname;
        private string _mobilephone;
        private string _geststyle;
        private int _petid;
        private string _petname;
        private string _sickfilecode;
        /// <summary>
        /// IsCount, IsVIPDiscount and IsSell are strings, not bools, so nothing here limits them to
        /// two values. Code reading them must compare against whatever text the data uses, and must
        /// allow for null.
        /// </summary>
        private string _iscount;
        private string _isvipdiscount;
        private string _register_no;
        private string _itemcode;
        private string _itemname;
        private decimal? _register_price;
        private string _issell;
        private int _relationid;
        private string _operator_man;
        /// <summary>
        /// The doctor appears twice, as a name string and as a nullable DoctorID. Setting one does
        /// not update the other, so a caller that changes the doctor must set both to keep them
        /// consistent.
        /// </summary>
        private string _doctor;
        private int? _doctorid;
        private string _status;
        /// <summary>
        /// Status and RegisterPaidStatus are two independent strings and PaidTime is a third field;
        /// setting any one of them never changes the others.
        /// </summary>
        private string _registerpaidstatus;
        private DateTime? _paidtime;
        private string _pausereason;
        /// <summary>
        /// The created and modified pairs are nullable, so a fresh instance has no stamps, and
        /// nothing here fills them in automatically.
        /// </summary>
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;

        public int GestID { get { return _gestid; } set { _gestid = value; } }
        public string GestCode { get { return _gestcode; } set { _gestcode = value; } }
        public string GestName { get { return _gestname; } set { _gestname = value; } }
        public string MobilePhone { get { return _mobilephone; } set { _mobilephone = value; } }
        public string GestStyle { get { return _geststyle; } set { _geststyle = value; } }
        public int PetID { get { return _petid; } set { _petid = value; } }
        public string PetName { get { return _petname; } set { _petname = value; } }
        public string SickFileCode { get { return _sickfilecode; } set { _sickfilecode = value; } }
        public string IsCount { get { return _iscount; } set { _iscount = value; } }
        public string IsVIPDiscount { get { return _isvipdiscount; } set { _isvipdiscount = value; } }
        public string Register_No { get { return _register_no; } set { _register_no = value; } }
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public string ItemName { get { return _itemname; } set { _itemname = value; } }
        public decimal? Register_Price { get { return _register_price; } set { _register_price = value; } }
        public string IsSell { get { return _issell; } set { _issell = value; } }
        public int RelationID { get { return _relationid; } set { _relationid = value; } }
        public string Operator_Man { get { return _operator_man; } set { _operator_man = value; } }
        public string Doctor { get { return _doctor; } set { _doctor = value; } }
        public int? DoctorID { get { return _doctorid; } set { _doctorid = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public string RegisterPaidStatus { get { return _registerpaidstatus; } set { _registerpaidstatus = value; } }
        public DateTime? PaidTime { get { return _paidtime; } set { _paidtime = value; } }
        public string PauseReason { get { return _pausereason; } set { _pausereason = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
    }
}
