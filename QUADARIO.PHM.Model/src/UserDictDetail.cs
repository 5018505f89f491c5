/*
 * Has every field of DictTypeDetail with the same names and types, including the lower-case
 * value_nameCN, value_nameEN, status and comments. It adds a nullable Sort and creation and
 * modification stamps, yet the two classes share no base type, so values move between them only by
 * copying each property.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class UserDictDetail
    {
        private int _id;
        private int? _dicttypeid;
        private string _dictdetailcode;
        private string _value_namecn;
        private string _value_nameen;
        /// <summary>
        /// Sort is nullable, so an entry with no sort value reads null. Code that orders by Sort
        /// must decide where nulls go, because the default comparer for int? places null before any
        /// number in ascending order.
        /// </summary>
        private int? _sort;
        private string _status;
        private string _comments;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public int? DictTypeID { get { return _dicttypeid; } set { _dicttypeid = value; } }
        public string DictDetailCode { get { return _dictdetailcode; } set { _dictdetailcode = value; } }
        public string value_nameCN { get { return _value_namecn; } set { _value_namecn = value; } }
        public string value_nameEN { get { return _value_nameen; } set { _value_nameen = value; } }
        public int? Sort { get { return _sort; } set { _sort = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public string comments { get { return _comments; } set { _comments = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string ModifiedBy { get { return _modifiedby; } set { _modifiedby = value; } }
        public DateTime? ModifiedOn { get { return _modifiedon; } set { _modifiedon = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
