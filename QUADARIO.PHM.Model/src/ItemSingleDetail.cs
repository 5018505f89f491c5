/*
 * Carries one item's data as a serializable set of get/set properties over private fields: text
 * codes and names, nullable prices, dates and counts, and audit fields. Each property reads or
 * writes its field directly, with no validation, conversion or derived value, so the object holds
 * exactly what was last assigned. Nothing here ties one property to another, so related values
 * such as prices and profit stay as set until a caller changes them.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// [Serializable] makes runtime serialization write every private field by its field name.
    /// Renaming, retyping or removing a field therefore changes the stored shape and can break
    /// reading data written before the change. The public property names take no part in that form.
    /// </summary>
    [Serializable]
    public class ItemSingleDetail
    {

        private int _id;
        private string _itemcode;
        private string _batchcode;
        private string _barcode;
        private string _itemname;
        private string _packageunit;
        private string _itemstandard;
        private string _drugform;
        private string _itemstyle;
        /// <summary>
        /// Nullable int, so three states are possible: null when unset, 0, or any other int. The
        /// class does not restrict it to 0 and 1.
        /// </summary>
        private Nullable<int> _isvipdiscount;
        private Nullable<decimal> _vipsellprice;
        /// <summary>
        /// Prices are decimal?, so base-10 amounts such as 12.50 are stored exactly. Arithmetic on
        /// two of them gives null if either is null: SellPrice 12.50 minus InputPrice null yields
        /// null, not 12.50.
        /// </summary>
        private Nullable<decimal> _inputprice;
        private Nullable<decimal> _sellprice;
        /// <summary>
        /// Stored as assigned; the class never computes it from SellPrice and InputPrice. With
        /// 12.50 and 8.00 it stays null unless a caller sets 4.50.
        /// </summary>
        private Nullable<decimal> _infactprofit;
        private Nullable<DateTime> _producedate;
        private Nullable<DateTime> _inputdate;
        /// <summary>
        /// KeepDays sits beside ProduceDate and OutDateTime, but none of these is derived from the
        /// others here, so changing one leaves the others unchanged.
        /// </summary>
        private Nullable<int> _keepdays;
        private Nullable<DateTime> _outdatetime;
        private Nullable<int> _itemsellcount;
        private Nullable<int> _itembulk;
        private Nullable<int> _isstandardize;
        private string _dealercode;
        private string _dealername;
        private string _sellman;
        private string _warehousecode;
        /// <summary>
        /// WarehouseID is int? while WarehouseCode is a string; the two are kept separately and
        /// nothing checks that they agree.
        /// </summary>
        private Nullable<int> _warehouseid;
        private string _status;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        /// <summary>
        /// IsDeleted is a plain int, so a new object starts at 0 and it cannot be null, unlike the
        /// nullable fields, which start as null. Any other int value is accepted.
        /// </summary>
        private int _isdeleted;


        /// <summary>
        /// ID is non-nullable and defaults to 0 on a new object, so 0 cannot be told apart from an
        /// ID that was never assigned.
        /// </summary>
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
        public string BatchCode
        {
            get { return _batchcode; }
            set { _batchcode = value; }
        }
        public string BarCode
        {
            get { return _barcode; }
            set { _barcode = value; }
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
        public string DrugForm
        {
            get { return _drugform; }
            set { _drugform = value; }
        }
        public string ItemStyle
        {
            get { return _itemstyle; }
            set { _itemstyle = value; }
        }
        public Nullable<int> IsVIPDiscount
        {
            get { return _isvipdiscount; }
            set { _isvipdiscount = value; }
        }
        public Nullable<decimal> VIPSellPrice
        {
            get { return _vipsellprice; }
            set { _vipsellprice = value; }
        }
        public Nullable<decimal> InputPrice
        {
            get { return _inputprice; }
            set { _inputprice = value; }
        }
        public Nullable<decimal> SellPrice
        {
            get { return _sellprice; }
            set { _sellprice = value; }
        }
        public Nullable<decimal> InfactProfit
        {
            get { return _infactprofit; }
            set { _infactprofit = value; }
        }
        public Nullable<DateTime> ProduceDate
        {
            get { return _producedate; }
            set { _producedate = value; }
        }
        public Nullable<DateTime> InputDate
        {
            get { return _inputdate; }
            set { _inputdate = value; }
        }
        public Nullable<int> KeepDays
        {
            get { return _keepdays; }
            set { _keepdays = value; }
        }
        public Nullable<DateTime> OutDateTime
        {
            get { return _outdatetime; }
            set { _outdatetime = value; }
        }
        public Nullable<int> ItemSellCount
        {
            get { return _itemsellcount; }
            set { _itemsellcount = value; }
        }
        public Nullable<int> ItemBulk
        {
            get { return _itembulk; }
            set { _itembulk = value; }
        }
        public Nullable<int> IsStandardize
        {
            get { return _isstandardize; }
            set { _isstandardize = value; }
        }
        public string DealerCode
        {
            get { return _dealercode; }
            set { _dealercode = value; }
        }
        public string DealerName
        {
            get { return _dealername; }
            set { _dealername = value; }
        }
        public string SellMan
        {
            get { return _sellman; }
            set { _sellman = value; }
        }
        public string WarehouseCode
        {
            get { return _warehousecode; }
            set { _warehousecode = value; }
        }
        public Nullable<int> WarehouseID
        {
            get { return _warehouseid; }
            set { _warehouseid = value; }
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
