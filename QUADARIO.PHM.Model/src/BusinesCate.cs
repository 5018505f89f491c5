/*
 * Carries an integer ID, a category name string and an integer IsDeleted, and each setter stores
 * whatever it is given, null included.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class BusinesCate
    {
        private int _id;
        private string _catename;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string CateName { get { return _catename; } set { _catename = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
