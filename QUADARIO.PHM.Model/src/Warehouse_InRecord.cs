/*
 * Holds the header of one inbound stock record as serializable private fields behind pass-through
 * properties, with no behavior of its own. Its InWarehouseCode has the same name and type as the
 * code on Warehouse_InRecordDetail, and that is the only value the two classes share, so pairing
 * lines with this header means comparing those strings. TotalCount and InWarehouseTotalCost are
 * stored as set and are never summed from the lines here.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// The private fields are what attribute-based serializers persist, so their names form part of
    /// any stored data.
    /// </summary>
    [Serializable]
    public class Warehouse_InRecord
    {
        private Int32 _id;
        private string _inwarehousecode;
        private string _inwarehouseman;
        private decimal? _inwarehousetotalcost;
        private string _inwarehouse;
        private Int32? _warehouseid;
        private string _inreason;
        private Int32? _totalcount;
        private string _incontent;
        private DateTime? _checkdate;
        private string _checkman;
        private string _status;
        private DateTime? _inwarehousedate;
        private string _towarehousename;
        private string _towarehousecode;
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

        public string InWarehouseCode
        {
            get { return _inwarehousecode; }
            set { _inwarehousecode = value; }
        }

        public string InWarehouseMan
        {
            get { return _inwarehouseman; }
            set { _inwarehouseman = value; }
        }

        /// <summary>
        /// Nullable, so a header with no cost stays null; adding it to a decimal with + gives null,
        /// not the other operand.
        /// </summary>
        public decimal? InWarehouseTotalCost
        {
            get { return _inwarehousetotalcost; }
            set { _inwarehousetotalcost = value; }
        }

        public string InWarehouse
        {
            get { return _inwarehouse; }
            set { _inwarehouse = value; }
        }

        /// <summary>
        /// The id and the InWarehouse name are set separately, and nothing keeps them describing
        /// the same warehouse.
        /// </summary>
        public Int32? WarehouseID
        {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }

        public string InReason
        {
            get { return _inreason; }
            set { _inreason = value; }
        }

        public Int32? TotalCount
        {
            get { return _totalcount; }
            set { _totalcount = value; }
        }

        public string InContent
        {
            get { return _incontent; }
            set { _incontent = value; }
        }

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
        /// A free-form string; no set of allowed values is checked, so comparisons must match its
        /// exact text and case.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime? InWarehouseDate
        {
            get { return _inwarehousedate; }
            set { _inwarehousedate = value; }
        }

        public string ToWarehouseName
        {
            get { return _towarehousename; }
            set { _towarehousename = value; }
        }

        /// <summary>
        /// Independent of WarehouseID; nothing here checks it against any other code.
        /// </summary>
        public string ToWarehouseCode
        {
            get { return _towarehousecode; }
            set { _towarehousecode = value; }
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
        /// Any integer is accepted; a new instance starts at 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
