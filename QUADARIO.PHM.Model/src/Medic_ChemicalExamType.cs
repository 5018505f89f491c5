/*
 * Holds an item code and name, a test name and unit, and audit fields as [Serializable] get/set
 * properties over private fields, with no logic between them.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_ChemicalExamType
    {

        private int _id;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// CheTestName and CheTestUnit share their names and string type with fields in
        /// Medic_ChemicalExam. No code here copies them or keeps them in step, so changing one
        /// object leaves the other unchanged.
        /// </summary>
        private string _chetestname;
        private string _chetestunit;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        /// <summary>
        /// IsDeleted defaults to 0 and, as a non-nullable int, never reads as null; any int is
        /// accepted.
        /// </summary>
        private int _isdeleted;


        public int ID
        {
            get { return _id; }
            set { _id = value; }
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
