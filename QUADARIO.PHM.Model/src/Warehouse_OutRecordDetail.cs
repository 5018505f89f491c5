/*
 * Keeps one item line of an outbound record as a serializable set of private fields, each read and
 * replaced directly through its property. The header link is only the OutWarehouseCode string, and
 * the remaining fields repeat the item, price, count, date, stock-limit and audit layout of the
 * other detail classes. Nothing here computes, validates or persists values, so every invariant
 * lives with the code that fills these objects.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Serializers honoring this attribute save field values, including nulls, under the private
    /// field names.
    /// </summary>
    [Serializable]
    public class Warehouse_OutRecordDetail
    {
        private Int32 _id;
        private string _outwarehousecode;
        private string _itemcode;
        private string _barcode;
        private string _itemname;
        private string _packageunit;
        private string _itemstandard;
        private Int32? _itembulk;
        private decimal? _inputprice;
        private string _drugform;
        private string _itemstyle;
        private decimal? _sellprice;
        private Int32? _inputcount;
        private decimal? _inputcost;
        private DateTime? _producedate;
        private DateTime? _inputdate;
        private DateTime? _outdatetime;
        private Int32? _safeday;
        private Int32? _wareuplimit;
        private Int32? _waredownlimit;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private Int32 _isdeleted;

        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string OutWarehouseCode
        {
            // Null and empty are different values here, and string equality is ordinal and
            // case-sensitive, so a header match needs exactly the same text.
            get { return _outwarehousecode; }
            set { _outwarehousecode = value; }
        }

        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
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

        public Int32? ItemBulk
        {
            get { return _itembulk; }
            set { _itembulk = value; }
        }

        public decimal? InputPrice
        {
            // No rule ties it to SellPrice; a sell price below the input price is stored as given.
            get { return _inputprice; }
            set { _inputprice = value; }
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

        public decimal? SellPrice
        {
            get { return _sellprice; }
            set { _sellprice = value; }
        }

        public Int32? InputCount
        {
            get { return _inputcount; }
            set { _inputcount = value; }
        }

        public decimal? InputCost
        {
            // Stored separately from InputPrice and InputCount; for example, 4.00m and 3 do not
            // fill in 12.00m here.
            get { return _inputcost; }
            set { _inputcost = value; }
        }

        public DateTime? ProduceDate
        {
            get { return _producedate; }
            set { _producedate = value; }
        }

        public DateTime? InputDate
        {
            get { return _inputdate; }
            set { _inputdate = value; }
        }

        public DateTime? OutDateTime
        {
            // DateTime? so null marks no date; a set value keeps whatever Kind the caller gave it.
            get { return _outdatetime; }
            set { _outdatetime = value; }
        }

        public Int32? SafeDay
        {
            get { return _safeday; }
            set { _safeday = value; }
        }

        public Int32? WareUpLimit
        {
            // With int? values, WareUpLimit >= WareDownLimit is false whenever either is null, so
            // range checks must handle null first.
            get { return _wareuplimit; }
            set { _wareuplimit = value; }
        }

        public Int32? WareDownLimit
        {
            get { return _waredownlimit; }
            set { _waredownlimit = value; }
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

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// Int32, not bool; a fresh instance reads 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
