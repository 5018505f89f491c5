/*
 * Holds one record's data as [Serializable] get/set properties over private fields. It covers
 * record and exam codes, a cost, test name, unit and result text, status strings, names, exam and
 * payment times, and audit fields. Properties pass values straight through, so no state is derived
 * or checked between them.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_ChemicalExam
    {

        private int _id;
        private string _medicrecordcode;
        /// <summary>
        /// MedicRecordID (int?) and MedicRecordCode (string) are stored side by side with no check
        /// that they match each other or any other record. Either can be null on its own.
        /// </summary>
        private Nullable<int> _medicrecordid;
        private string _chemicalexamcode;
        /// <summary>
        /// A decimal? cost, where null means no value was set. A sum over several objects that
        /// contains a null yields null unless the nulls are skipped or replaced, e.g. 20.00 + null
        /// = null.
        /// </summary>
        private Nullable<decimal> _chemicalexamcost;
        private string _chetestname;
        private string _chetestunit;
        /// <summary>
        /// The result is free text, so a value such as "5.2" is not compared as a number; ordinal
        /// string comparison puts "10" before "9".
        /// </summary>
        private string _chemicalresult;
        private string _itemcode;
        private string _status;
        /// <summary>
        /// Status and PaidStatus are plain strings with no set of allowed values defined here, so
        /// any text, empty or null, is accepted.
        /// </summary>
        private string _paidstatus;
        private string _gestname;
        private string _doctor;
        private Nullable<DateTime> _examtime;
        private string _petname;
        /// <summary>
        /// ExamTime and PaidTime are independent DateTime? values. The class does not require
        /// PaidTime to follow ExamTime, or to be set when PaidStatus is.
        /// </summary>
        private Nullable<DateTime> _paidtime;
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
        public string ChemicalExamCode
        {
            get { return _chemicalexamcode; }
            set { _chemicalexamcode = value; }
        }
        public Nullable<decimal> ChemicalExamCost
        {
            get { return _chemicalexamcost; }
            set { _chemicalexamcost = value; }
        }
        public string CheTestName
        {
            get { return _chetestname; }
            set { _chetestname = value; }
        }
        public string CheTestUnit
        {
            get { return _chetestunit; }
            set { _chetestunit = value; }
        }
        public string ChemicalResult
        {
            get { return _chemicalresult; }
            set { _chemicalresult = value; }
        }
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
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
        public Nullable<DateTime> ExamTime
        {
            get { return _examtime; }
            set { _examtime = value; }
        }
        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
        }
        public Nullable<DateTime> PaidTime
        {
            get { return _paidtime; }
            set { _paidtime = value; }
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
