/*
 * Holds one line of item data as [Serializable] get/set properties over private fields. It covers
 * a code, name, cost, count, unit, use text, group name, three status strings, a payment time and
 * audit fields. No value is derived from another, and no line total is stored.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_PrescriptionDetail
    {

        private int _id;
        /// <summary>
        /// PrescriptionID is int? and may be null; no code here checks that it names an existing
        /// Medic_Prescription.ID.
        /// </summary>
        private Nullable<int> _prescriptionid;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// ItemCost is decimal? and ItemNum is int?, and multiplying them lifts to decimal?. For
        /// example, 3.50 × 2 = 7.00, but 3.50 × null = null.
        /// </summary>
        private Nullable<decimal> _itemcost;
        /// <summary>
        /// ItemNum accepts zero and negative values, because the setter does no range check.
        /// </summary>
        private Nullable<int> _itemnum;
        private string _recipeunit;
        private string _useway;
        private string _groupname;
        private string _paidstatus;
        private string _status;
        /// <summary>
        /// ItemCountStatus, Status and PaidStatus are separate strings, and each stores any text or
        /// null.
        /// </summary>
        private string _itemcountstatus;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        /// <summary>
        /// PaidTime is null until assigned and does not change when PaidStatus changes.
        /// </summary>
        private Nullable<DateTime> _paidtime;
        private int _isdeleted;


        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Nullable<int> PrescriptionID
        {
            get { return _prescriptionid; }
            set { _prescriptionid = value; }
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
        public Nullable<decimal> ItemCost
        {
            get { return _itemcost; }
            set { _itemcost = value; }
        }
        public Nullable<int> ItemNum
        {
            get { return _itemnum; }
            set { _itemnum = value; }
        }
        public string RecipeUnit
        {
            get { return _recipeunit; }
            set { _recipeunit = value; }
        }
        public string UseWay
        {
            get { return _useway; }
            set { _useway = value; }
        }
        public string GroupName
        {
            get { return _groupname; }
            set { _groupname = value; }
        }
        public string PaidStatus
        {
            get { return _paidstatus; }
            set { _paidstatus = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string ItemCountStatus
        {
            get { return _itemcountstatus; }
            set { _itemcountstatus = value; }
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
        public Nullable<DateTime> PaidTime
        {
            get { return _paidtime; }
            set { _paidtime = value; }
        }
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }	
    }	
}
