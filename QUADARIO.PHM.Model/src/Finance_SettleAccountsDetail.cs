/*
 * Holds one line of a settlement: item identity and packaging text, quantity and price figures,
 * links held as nullable ints, payment status and audit fields. Properties only forward to private
 * fields, so no amount is computed and no link is checked against another record. [Serializable]
 * makes runtime formatters store the private fields by name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Finance_SettleAccountsDetail
    {
        #region 私有字段

        private int _id;
        /// <summary>
        /// Nullable int; null means no value was assigned, which differs from 0, since
        /// SettleAccountsDetailID == 0 is false when it is null.
        /// </summary>
        private int? _settleaccountsdetailid;
        private string _itemcode;
        private string _itemname;
        private string _packageunit;
        private string _itemstandard;
        private int? _itembulk;
        private decimal? _sellprice;
        /// <summary>
        /// The class does not derive TotalCost; a caller computing TotalNum * SellPrice gets a
        /// decimal? that is null when either is null, so 4 * 2.50m gives 10.00m but null * 2.50m
        /// gives null.
        /// </summary>
        private int? _totalnum;
        private decimal? _totalcost;
        private decimal? _infactprice;
        private decimal? _discountmoney;
        private int? _busitypeid;
        private int? _relationid;
        private string _itemdescript;
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;
        #endregion

        #region 公共属性

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int? SettleAccountsDetailID
        {
            get { return _settleaccountsdetailid; }
            set { _settleaccountsdetailid = value; }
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

        public string PackageUnit
        {
            get { return _packageunit; }
            set { _packageunit = value; }
        }

        public string ItemStandard
        {
            get { return _itemstandard; }
            set { _itemstandard = value; }
        }

        public int? ItemBulk
        {
            get { return _itembulk; }
            set { _itembulk = value; }
        }

        public decimal? SellPrice
        {
            get { return _sellprice; }
            set { _sellprice = value; }
        }

        public int? TotalNum
        {
            get { return _totalnum; }
            set { _totalnum = value; }
        }

        public decimal? TotalCost
        {
            get { return _totalcost; }
            set { _totalcost = value; }
        }

        /// <summary>
        /// InfactPrice and DiscountMoney are stored independently of SellPrice and TotalCost;
        /// changing one leaves the others as they were.
        /// </summary>
        public decimal? InfactPrice
        {
            get { return _infactprice; }
            set { _infactprice = value; }
        }

        public decimal? DiscountMoney
        {
            get { return _discountmoney; }
            set { _discountmoney = value; }
        }

        /// <summary>
        /// BusiTypeID and RelationID are plain nullable ints with no range or existence check here.
        /// </summary>
        public int? BusiTypeID
        {
            get { return _busitypeid; }
            set { _busitypeid = value; }
        }

        public int? RelationID
        {
            get { return _relationid; }
            set { _relationid = value; }
        }

        public string ItemDescript
        {
            get { return _itemdescript; }
            set { _itemdescript = value; }
        }

        /// <summary>
        /// Any string is accepted; assigning it does not set PaidTime.
        /// </summary>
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

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// Non-nullable with default 0; no check limits the value.
        /// </summary>
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        #endregion
    }
}
