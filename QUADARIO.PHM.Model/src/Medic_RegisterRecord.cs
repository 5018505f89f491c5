/*
 * Holds one record as [Serializable] get/set properties over private fields: a register number and
 * style, an item code, name and price, names and ids, status strings, a payment time, a pause
 * reason and audit fields. Values pass straight through, and the class keeps no rule between them.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_RegisterRecord
    {

        private int _id;
        /// <summary>
        /// Register_No is a plain string with no uniqueness or format check here.
        /// Medic_MedicTreatRecord has a string of the same name that no code here keeps matched.
        /// </summary>
        private string _register_no;
        private string _register_style;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// Register_Price is decimal?, so amounts such as 15.00 are exact and null means no price
        /// was set. It is not copied from any item record here.
        /// </summary>
        private Nullable<decimal> _register_price;
        private string _sickfilecode;
        private string _gestname;
        private string _petname;
        /// <summary>
        /// PetID and DoctorID are int? values kept beside the PetName and Doctor text. Each pair is
        /// stored independently, so changing an id does not update its name.
        /// </summary>
        private Nullable<int> _petid;
        /// <summary>
        /// Operator_Man and Doctor are free text, and each accepts any string or null.
        /// </summary>
        private string _operator_man;
        private string _doctor;
        private Nullable<int> _doctorid;
        private string _status;
        private string _paidstatus;
        private Nullable<DateTime> _paidtime;
        /// <summary>
        /// PauseReason is text and may be set whatever Status holds; nothing here requires it to be
        /// empty or filled for any status.
        /// </summary>
        private string _pausereason;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        /// <summary>
        /// IsDeleted is a non-nullable int starting at 0. ID likewise starts at 0, so a new
        /// object's ID reads 0 until assigned.
        /// </summary>
        private int _isdeleted;


        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Register_No
        {
            get { return _register_no; }
            set { _register_no = value; }
        }
        public string Register_Style
        {
            get { return _register_style; }
            set { _register_style = value; }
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
        public Nullable<decimal> Register_Price
        {
            get { return _register_price; }
            set { _register_price = value; }
        }
        public string SickFileCode
        {
            get { return _sickfilecode; }
            set { _sickfilecode = value; }
        }
        public string GestName
        {
            get { return _gestname; }
            set { _gestname = value; }
        }
        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
        }
        public Nullable<int> PetID
        {
            get { return _petid; }
            set { _petid = value; }
        }
        public string Operator_Man
        {
            get { return _operator_man; }
            set { _operator_man = value; }
        }
        public string Doctor
        {
            get { return _doctor; }
            set { _doctor = value; }
        }
        public Nullable<int> DoctorID
        {
            get { return _doctorid; }
            set { _doctorid = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string PaidStatus
        {
            get { return _paidstatus; }
            set { _paidstatus = value; }
        }
        public Nullable<DateTime> PaidTime
        {
            get { return _paidtime; }
            set { _paidtime = value; }
        }
        public string PauseReason
        {
            get { return _pausereason; }
            set { _pausereason = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public Nullable<DateTime> CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }
        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }
        public Nullable<DateTime> ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }	
    }	
}
