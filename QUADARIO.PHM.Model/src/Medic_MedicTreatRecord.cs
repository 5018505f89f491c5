/*
 * Holds Temperature, Heartbeat, Breath and BloodPressure as text, next to examination, diagnosis
 * and advice text, status strings, names and audit fields, as [Serializable] get/set properties
 * over private fields. Every value, including the measurements, is stored exactly as assigned,
 * with no parsing, validation or cross-field rule.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_MedicTreatRecord
    {

        private int _id;
        /// <summary>
        /// PetID is int? while PetName is text; the two are stored separately and nothing checks
        /// that they agree.
        /// </summary>
        private Nullable<int> _petid;
        private string _medictreatmentcode;
        /// <summary>
        /// Register_No has the same name and string type as in Medic_RegisterRecord, but no code
        /// here links the two. A value that matches no register record is accepted.
        /// </summary>
        private string _register_no;
        /// <summary>
        /// Measurements are strings, so "38.5" is kept as text. Any numeric use needs parsing,
        /// which can fail on empty, null or non-numeric text, and ordinal sorting puts "100" before
        /// "90".
        /// </summary>
        private string _temperature;
        private string _heartbeat;
        private string _breath;
        /// <summary>
        /// As text, BloodPressure can hold a value such as "120/80" with two numbers in one field,
        /// which a single numeric type could not.
        /// </summary>
        private string _bloodpressure;
        private string _rheme;
        private string _examination;
        private string _diagnosed;
        private string _doctoradvice;
        /// <summary>
        /// Status and PaidStatus accept any string, including null or empty; no allowed set is
        /// defined here.
        /// </summary>
        private string _status;
        private string _paidstatus;
        private string _gestname;
        private string _doctor;
        private string _petname;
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
        public Nullable<int> PetID
        {
            get { return _petid; }
            set { _petid = value; }
        }
        public string MedicTreatmentCode
        {
            get { return _medictreatmentcode; }
            set { _medictreatmentcode = value; }
        }
        public string Register_No
        {
            get { return _register_no; }
            set { _register_no = value; }
        }
        public string Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        public string Heartbeat
        {
            get { return _heartbeat; }
            set { _heartbeat = value; }
        }
        public string Breath
        {
            get { return _breath; }
            set { _breath = value; }
        }
        public string BloodPressure
        {
            get { return _bloodpressure; }
            set { _bloodpressure = value; }
        }
        public string Rheme
        {
            get { return _rheme; }
            set { _rheme = value; }
        }
        public string Examination
        {
            get { return _examination; }
            set { _examination = value; }
        }
        public string Diagnosed
        {
            get { return _diagnosed; }
            set { _diagnosed = value; }
        }
        public string DoctorAdvice
        {
            get { return _doctoradvice; }
            set { _doctoradvice = value; }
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
        public string GestName
        {
            get { return _gestname; }
            set { _gestname = value; }
        }
        public string Doctor
        {
            get { return _doctor; }
            set { _doctor = value; }
        }
        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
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
