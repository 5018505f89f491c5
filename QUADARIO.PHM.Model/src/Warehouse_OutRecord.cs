/*
 * Holds the header of one outbound stock record as serializable private fields behind pass-through
 * properties, with no behavior. The OutWarehouseCode string has the same name and type as the one
 * on Warehouse_OutRecordDetail and is the only value the two share. Counts and costs are stored as
 * given; nothing here derives them from lines or checks them against stock.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Runtime serialization under this attribute writes the private fields by name.
    /// </summary>
    [Serializable]
    public class Warehouse_OutRecord
    {
        private Int32 _id;
        private string _outwarehousecode;
        private string _outwarehouseman;
        private decimal? _outwarehousetotalcost;
        private string _outwarehouse;
        private string _outreason;
        private string _outcontent;
        private Int32? _totalcount;
        private Int32? _warehouseid;
        private DateTime? _checkdate;
        private string _checkman;
        private string _status;
        private DateTime? _outwarehousedate;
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
            get { return _outwarehousecode; }
            set { _outwarehousecode = value; }
        }

        public string OutWarehouseMan
        {
            get { return _outwarehouseman; }
            set { _outwarehouseman = value; }
        }

        /// <summary>
        /// Null is a state distinct from zero: a total of 0m and an unset total are told apart only
        /// by HasValue.
        /// </summary>
        public decimal? OutWarehouseTotalCost
        {
            get { return _outwarehousetotalcost; }
            set { _outwarehousetotalcost = value; }
        }

        public string OutWarehouse
        {
            get { return _outwarehouse; }
            set { _outwarehouse = value; }
        }

        public string OutReason
        {
            get { return _outreason; }
            set { _outreason = value; }
        }

        public string OutContent
        {
            get { return _outcontent; }
            set { _outcontent = value; }
        }

        /// <summary>
        /// No range check; negative or zero counts are kept.
        /// </summary>
        public Int32? TotalCount
        {
            get { return _totalcount; }
            set { _totalcount = value; }
        }

        /// <summary>
        /// A nullable id stored independently of the OutWarehouse name, with nothing keeping the
        /// two consistent.
        /// </summary>
        public Int32? WarehouseID
        {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }

        /// <summary>
        /// Null until a caller records a check; not compared with OutWarehouseDate.
        /// </summary>
        public DateTime? CheckDate
        {
            get { return _checkdate; }
            set { _checkdate = value; }
        }

        public string CheckMan
        {
            get { return _checkman; }
            set { _checkman = value; }
        }

        /// <summary>
        /// Any text is accepted; no state changes are enforced.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime? OutWarehouseDate
        {
            get { return _outwarehousedate; }
            set { _outwarehousedate = value; }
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
        /// An Int32, so any integer is stored; defaults to 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
