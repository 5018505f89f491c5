/*
 * Pairs a table name with a nullable UploadTime, an integer ID and an integer IsDeleted. A new
 * instance has UploadTime null until a caller sets it.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    [Serializable]
    public class UploadTables
    {
        private int _id;
        private string _tablename;
        private DateTime? _uploadtime;
        private int _isdeleted;

        public int ID { get { return _id; } set { _id = value; } }
        public string TableName { get { return _tablename; } set { _tablename = value; } }
        public DateTime? UploadTime { get { return _uploadtime; } set { _uploadtime = value; } }
        public int IsDeleted { get { return _isdeleted; } set { _isdeleted = value; } }
    }
}
