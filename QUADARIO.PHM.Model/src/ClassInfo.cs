/*
 * Bundles three strings through plain properties; unlike the other models it is not
 * [Serializable], and each field starts as string.Empty, so a new instance reads back non-null
 * values until null is assigned.
 */
namespace QUADARIO.PHM.Model
{
    public class ClassInfo
    {
        private string cType = string.Empty;
        private string tableName = string.Empty;
        private string sqlStr = string.Empty;

        public string CType
        {
            get { return cType; }
            set { cType = value; }
        }
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        public string SqlStr
        {
            get { return sqlStr; }
            set { sqlStr = value; }
        }
    }
}
