/*
 * DictType has the same shape as BusinesCate, with DictName in place of CateName: an integer ID, a
 * name string and an integer IsDeleted, each a plain field-backed property.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class DictType
    {
        private int _id;
        private string _dictname;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string DictName { get { return _dictname; } set { _dictname = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
