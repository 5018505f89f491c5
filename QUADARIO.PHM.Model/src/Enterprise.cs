/*
 * Holds one record of contact and identification text plus audit fields in a serializable class
 * whose properties only forward to private fields declared together at the top. Since
 * [Serializable] makes runtime formatters persist those private fields by name, renaming a field
 * changes the serialized form even when the public property keeps its name.
 */
using System;
namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Enterprise
    {
        #region 私有字段

        /// <summary>
        /// ID and IsDeleted are non-nullable ints and start at 0; the string fields and both
        /// DateTime? fields start null until set.
        /// </summary>
        private int _id;
        private string _fullname;
        private string _shortname;
        private string _entno;
        private string _responseman;
        private string _emailno;
        private string _address;
        private string _telphone;
        private string _fax;
        private string _email;
        private string _areacode;
        private string _serialnumber;
        private string _remark;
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

        public string FullName
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        public string ShortName
        {
            get { return _shortname; }
            set { _shortname = value; }
        }

        public string EntNo
        {
            get { return _entno; }
            set { _entno = value; }
        }

        public string ResponseMan
        {
            get { return _responseman; }
            set { _responseman = value; }
        }

        /// <summary>
        /// EmailNO and EMail are separate fields; assigning one leaves the other unchanged.
        /// </summary>
        public string EmailNO
        {
            get { return _emailno; }
            set { _emailno = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public string TelPhone
        {
            get { return _telphone; }
            set { _telphone = value; }
        }

        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public string EMail
        {
            get { return _email; }
            set { _email = value; }
        }

        public string AreaCode
        {
            get { return _areacode; }
            set { _areacode = value; }
        }

        /// <summary>
        /// Text, not a number, so this class applies no increment or uniqueness to it.
        /// </summary>
        public string SerialNumber
        {
            get { return _serialnumber; }
            set { _serialnumber = value; }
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

        /// <summary>
        /// Nullable here, so a record may have no creation time; nothing fills it in automatically,
        /// as the property only stores what it receives.
        /// </summary>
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
        /// Any int is stored; no check restricts the value, and a new instance starts at 0.
        /// </summary>
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        #endregion
    }
}
