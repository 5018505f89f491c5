/*
 * Holds the header of one transfer between two warehouses as serializable private fields behind
 * pass-through properties, with no checks or logic. Each side is stored twice, once as a name
 * string and once as a nullable id, and the four values are set independently. MoveWarehouseCode
 * has the same name and type as the code on Warehouse_MoveRecordDetail, which is the only value
 * the two classes share.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Serialization through this attribute works on the private fields, so their names must stay
    /// stable for stored data to load.
    /// </summary>
    [Serializable]
    public class Warehouse_MoveRecord
    {
        private Int32 _id;
        private string _movewarehousecode;
        private string _movewarehouseman;
        private DateTime? _movewarehousedate;
        private string _fromwarehouse;
        private string _towarehouse;
        private Int32? _fromwarehouseid;
        private Int32? _towarehouseid;
        private decimal? _inwarehousetotalcost;
        private DateTime? _checkdate;
        private string _checkman;
        private Int32? _totalcount;
        private string _movecontent;
        private string _status;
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

        public string MoveWarehouseCode
        {
            get { return _movewarehousecode; }
            set { _movewarehousecode = value; }
        }

        public string MoveWarehouseMan
        {
            get { return _movewarehouseman; }
            set { _movewarehouseman = value; }
        }

        public DateTime? MoveWarehouseDate
        {
            get { return _movewarehousedate; }
            set { _movewarehousedate = value; }
        }

        public string FromWarehouse
        {
            get { return _fromwarehouse; }
            set { _fromwarehouse = value; }
        }

        public string ToWarehouse
        {
            get { return _towarehouse; }
            set { _towarehouse = value; }
        }

        public Int32? FromWarehouseID
        {
            get { return _fromwarehouseid; }
            set { _fromwarehouseid = value; }
        }

        /// <summary>
        /// Nothing here rejects a move whose target id equals FromWarehouseID, or one where either
        /// id is null.
        /// </summary>
        public Int32? ToWarehouseID
        {
            get { return _towarehouseid; }
            set { _towarehouseid = value; }
        }

        /// <summary>
        /// Stored as set and not summed from detail lines; null stays null.
        /// </summary>
        public decimal? InWarehouseTotalCost
        {
            get { return _inwarehousetotalcost; }
            set { _inwarehousetotalcost = value; }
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
        /// A nullable count with no range check; nothing ties it to the number of detail lines.
        /// </summary>
        public Int32? TotalCount
        {
            get { return _totalcount; }
            set { _totalcount = value; }
        }

        public string MoveContent
        {
            get { return _movecontent; }
            set { _movecontent = value; }
        }

        /// <summary>
        /// Free text, so exact-string comparison is the only way to test it.
        /// </summary>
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
        /// Int32 rather than bool; defaults to 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
