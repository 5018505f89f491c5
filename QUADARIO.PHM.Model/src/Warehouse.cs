/*
 * Describes one warehouse by code and name, with IsDrugStore and IsSellStore flags, a status, a
 * remark, audit stamps and an integer IsDeleted.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class Warehouse
    {
        private int _id;
        private string _warehousecode;
        private string _warehousename;
        /// <summary>
        /// IsDrugStore and IsSellStore are strings, not bools, so the class lets a warehouse have
        /// both, neither, or any text at all. Callers must compare against the exact values their
        /// data uses.
        /// </summary>
        private string _isdrugstore;
        private string _issellstore;
        /// <summary>
        /// Status is another free string, separate from IsDeleted, and nothing here relates the
        /// two.
        /// </summary>
        private string _status;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string WarehouseCode { get { return _warehousecode; } set { _warehousecode = value; } }
        public string WarehouseName { get { return _warehousename; } set { _warehousename = value; } }
        public string IsDrugStore { get { return _isdrugstore; } set { _isdrugstore = value; } }
        public string IsSellStore { get { return _issellstore; } set { _issellstore = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public string Remark { get { return _remark; } set { _remark = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
