/*
 * Holds one record with a code, a cost, names, status strings, a payment time and audit fields, as
 * [Serializable] get/set properties over private fields. PrescriptionCost is stored as set and is
 * not summed here from Medic_PrescriptionDetail.ItemCost.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_Prescription
    {

        private int _id;
        private string _medicrecordcode;
        /// <summary>
        /// MedicRecordID and MedicRecordCode are kept separately. Either can be null while the
        /// other is set, and no check makes them agree.
        /// </summary>
        private Nullable<int> _medicrecordid;
        private string _prescriptioncode;
        /// <summary>
        /// Because it is not derived, the cost can differ from any total of item costs; adding null
        /// to it gives null.
        /// </summary>
        private Nullable<decimal> _prescriptioncost;
        private string _gestname;
        private string _petname;
        /// <summary>
        /// SickFileCode is plain text with no format check. Medic_RegisterRecord has a string field
        /// of the same name that no code here keeps in step.
        /// </summary>
        private string _sickfilecode;
        private string _doctor;
        /// <summary>
        /// PaidStatus and PaidTime are independent, so PaidTime may be null while PaidStatus holds
        /// text, or the reverse.
        /// </summary>
        private string _paidstatus;
        private Nullable<DateTime> _paidtime;
        private string _status;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        private int _isdeleted;


        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string MedicRecordCode
        {
            get { return _medicrecordcode; }
            set { _medicrecordcode = value; }
        }
        public Nullable<int> MedicRecordID
        {
            get { return _medicrecordid; }
            set { _medicrecordid = value; }
        }
        public string PrescriptionCode
        {
            get { return _prescriptioncode; }
            set { _prescriptioncode = value; }
        }
        public Nullable<decimal> PrescriptionCost
        {
            get { return _prescriptioncost; }
            set { _prescriptioncost = value; }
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
        public string SickFileCode
        {
            get { return _sickfilecode; }
            set { _sickfilecode = value; }
        }
        public string Doctor
        {
            get { return _doctor; }
            set { _doctor = value; }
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
        public string Status
        {
            get { return _status; }
            set { _status = value; }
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
