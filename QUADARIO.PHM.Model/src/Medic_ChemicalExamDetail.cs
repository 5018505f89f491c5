/*
 * Holds one measured exam value with its upper and lower limits, descriptive text, status and
 * audit fields, as [Serializable] get/set properties over private fields. No property compares
 * ExamValue against the limits, and ExamSign is stored as assigned rather than computed.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_ChemicalExamDetail
    {

        private int _id;
        /// <summary>
        /// ExamTypeID and ChemicalExamID are int? values that can hold another object's int ID.
        /// Nothing here checks that such an object exists, and either may be null.
        /// </summary>
        private Nullable<int> _examtypeid;
        private Nullable<int> _chemicalexamid;
        private string _chemicalexamname;
        private string _examname;
        /// <summary>
        /// ExamValue and both limits are decimal?, and lifted comparisons return false when either
        /// side is null. With ExamValue 5.2 and ExamUpLimit null, both ExamValue &gt; ExamUpLimit
        /// and ExamValue &lt;= ExamUpLimit are false.
        /// </summary>
        private Nullable<decimal> _examvalue;
        private Nullable<decimal> _examuplimit;
        /// <summary>
        /// No ordering is enforced between the two limits, so ExamDownlimit may be set above
        /// ExamUpLimit, e.g. 10 and 3.
        /// </summary>
        private Nullable<decimal> _examdownlimit;
        private string _chetestword;
        private string _exampiece;
        /// <summary>
        /// ExamAge is a string, so an age is stored as text and is not checked against any numeric
        /// range.
        /// </summary>
        private string _examage;
        /// <summary>
        /// An int? rather than a bool, so it may be null, 0 or any other int; its value is not
        /// derived from ExamValue here.
        /// </summary>
        private Nullable<int> _examsign;
        private string _status;
        private string _paidstatus;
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
        public Nullable<int> ExamTypeID
        {
            get { return _examtypeid; }
            set { _examtypeid = value; }
        }
        public Nullable<int> ChemicalExamID
        {
            get { return _chemicalexamid; }
            set { _chemicalexamid = value; }
        }
        public string ChemicalExamName
        {
            get { return _chemicalexamname; }
            set { _chemicalexamname = value; }
        }
        public string ExamName
        {
            get { return _examname; }
            set { _examname = value; }
        }
        public Nullable<decimal> ExamValue
        {
            get { return _examvalue; }
            set { _examvalue = value; }
        }
        public Nullable<decimal> ExamUpLimit
        {
            get { return _examuplimit; }
            set { _examuplimit = value; }
        }
        public Nullable<decimal> ExamDownlimit
        {
            get { return _examdownlimit; }
            set { _examdownlimit = value; }
        }
        public string CheTestWord
        {
            get { return _chetestword; }
            set { _chetestword = value; }
        }
        public string ExamPiece
        {
            get { return _exampiece; }
            set { _exampiece = value; }
        }
        public string ExamAge
        {
            get { return _examage; }
            set { _examage = value; }
        }
        public Nullable<int> ExamSign
        {
            get { return _examsign; }
            set { _examsign = value; }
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
