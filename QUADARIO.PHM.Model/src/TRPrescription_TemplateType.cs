/*
 * Holds one template type: an integer ID, a TypeNo, a PNo, a TypeName, an optional GestID,
 * creation and modification stamps, and an integer IsDeleted, all as plain field-backed properties
 * with no checks.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class TRPrescription_TemplateType
    {
        private int _id;
        private string _typeno;
        private string _pno;
        private string _typename;
        /// <summary>
        /// GestID is nullable, so a type can exist with no Gest set. A new instance has GestID
        /// null, while ID and IsDeleted start at 0.
        /// </summary>
        private int? _gestid;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string TypeNo { get { return _typeno; } set { _typeno = value; } }
        public string PNo { get { return _pno; } set { _pno = value; } }
        public string TypeName { get { return _typename; } set { _typename = value; } }
        public int? GestID { get { return _gestid; } set { _gestid = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
