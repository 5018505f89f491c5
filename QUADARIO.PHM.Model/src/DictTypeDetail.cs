/*
 * Holds one detail entry with a code, a name in each of two fields, a status and comments as plain
 * strings. Its only link field is the nullable DictTypeID, so an entry can exist with no type set.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class DictTypeDetail
    {
        private int _id;
        private int? _dicttypeid;
        private string _dictdetailcode;
        private string _value_namecn;
        private string _value_nameen;
        private string _status;
        private string _comments;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public int? DictTypeID { get { return _dicttypeid; } set { _dicttypeid = value; } }
        public string DictDetailCode { get { return _dictdetailcode; } set { _dictdetailcode = value; } }
        /// <summary>
        /// These property names keep the exact lower-case and underscore spelling shown, so
        /// anything that binds by property name must use these spellings.
        /// </summary>
        public string value_nameCN { get { return _value_namecn; } set { _value_namecn = value; } }
        public string value_nameEN { get { return _value_nameen; } set { _value_nameen = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public string comments { get { return _comments; } set { _comments = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
