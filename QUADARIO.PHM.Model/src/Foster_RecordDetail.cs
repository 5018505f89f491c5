/*
 * Holds one item line tied to a parent by both an int? FosterID and a FosterNo string, with item
 * text, quantity and price figures, status strings, a warehouse id and audit fields. The
 * properties only store and return their private fields, so nothing computes a cost or checks that
 * the two parent keys agree. [Serializable] makes runtime formatters persist those fields by name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Foster_RecordDetail
    {
        #region 私有字段

        private int _id;
        /// <summary>
        /// FosterID and FosterNo are set independently; assigning one does not look up or change
        /// the other.
        /// </summary>
        private int? _fosterid;
        private string _fosterno;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// TotalCost is not derived here; a caller multiplying ItemNum by SellPrice gets a decimal?
        /// that is null if either side is null, e.g. 3 * 12.50m gives 37.50m but null * 12.50m
        /// gives null.
        /// </summary>
        private decimal? _totalcost;
        /// <summary>
        /// Nullable int with no range check, so zero or negative counts are stored as readily as a
        /// missing one.
        /// </summary>
        private int? _itemnum;
        private decimal? _sellprice;
        private string _itemstyle;
        private string _recipeunit;
        private string _itemstandard;
        private string _useway;
        /// <summary>
        /// ItemCountStatus, PaidStatus and Status are three unrelated strings; changing one leaves
        /// the others, PaidTime and RecordTime untouched.
        /// </summary>
        private string _itemcountstatus;
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _status;
        private DateTime? _recordtime;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        /// <summary>
        /// Nullable int with no existence check; null and 0 are distinct values under lifted
        /// comparisons.
        /// </summary>
        private int? _warehouseid;
        private DateTime? _modifiedon;
        private int _isdeleted;
        #endregion

        #region 公共属性

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? FosterID
        {
            get { return _fosterid; }
            set { _fosterid = value; }
        }

        public string FosterNo
        {
            get { return _fosterno; }
            set { _fosterno = value; }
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

        public decimal? TotalCost
        {
            get { return _totalcost; }
            set { _totalcost = value; }
        }

        public int? ItemNum
        {
            get { return _itemnum; }
            set { _itemnum = value; }
        }

        public decimal? SellPrice
        {
            get { return _sellprice; }
            set { _sellprice = value; }
        }

        public string ItemStyle
        {
            get { return _itemstyle; }
            set { _itemstyle = value; }
        }

        public string RecipeUnit
        {
            get { return _recipeunit; }
            set { _recipeunit = value; }
        }

        public string ItemStandard
        {
            get { return _itemstandard; }
            set { _itemstandard = value; }
        }

        public string UseWay
        {
            get { return _useway; }
            set { _useway = value; }
        }

        public string ItemCountStatus
        {
            get { return _itemcountstatus; }
            set { _itemcountstatus = value; }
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

        public int? WarehouseID
        {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// Defaults to 0 on a new instance; the setter accepts any int.
        /// </summary>
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }

        #endregion
    }
}
