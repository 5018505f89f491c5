/*
 * Holds one user dictionary row: an integer ID, a DictName, an integer IsDeleted, and CanEdit and
 * CanView. CanEdit and CanView are strings rather than bools, so their allowed values are not
 * enforced here.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class UserDict
    {
        private int _id;
        private string _dictname;
        private string _canedit;
        private string _canview;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string DictName { get { return _dictname; } set { _dictname = value; } }
        public string CanEdit { get { return _canedit; } set { _canedit = value; } }
        public string CanView { get { return _canview; } set { _canview = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
