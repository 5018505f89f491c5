/*
 * Holds the header of one stock-count record as serializable private fields behind pass-through
 * properties, with no logic. The count's description, the warehouse it covers and a status are
 * stored together with audit fields. The warehouse is held both as a name and as a nullable id,
 * and the two are set independently.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Attribute-based serializers persist these private fields by name.
    /// </summary>
    [Serializable]
    public class Warehouse_Inventory
    {
        private Int32 _id;
        private string _inventorycode;
        private string _inventoryman;
        private DateTime? _inventorydate;
        private string _inventoryware;
        private Int32? _warehouseid;
        private string _inventorycontent;
        private string _status;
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

        public string InventoryCode
        {
            get { return _inventorycode; }
            set { _inventorycode = value; }
        }

        public string InventoryMan
        {
            get { return _inventoryman; }
            set { _inventoryman = value; }
        }

        /// <summary>
        /// Null when no date was given.
        /// </summary>
        public DateTime? InventoryDate
        {
            get { return _inventorydate; }
            set { _inventorydate = value; }
        }

        public string InventoryWare
        {
            get { return _inventoryware; }
            set { _inventoryware = value; }
        }

        /// <summary>
        /// Nullable, so an unknown warehouse stays null rather than 0; the InventoryWare text is
        /// not kept in step with it.
        /// </summary>
        public Int32? WarehouseID
        {
            get { return _warehouseid; }
            set { _warehouseid = value; }
        }

        public string InventoryContent
        {
            get { return _inventorycontent; }
            set { _inventorycontent = value; }
        }

        /// <summary>
        /// Any string is accepted; no state transitions are enforced here.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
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
        /// An integer with no range check; a new instance starts at 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
