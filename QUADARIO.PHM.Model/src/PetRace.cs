/*
 * Holds one pet category row as a mutable, serializable record: a key, two type-name strings, and
 * audit fields for who created or changed it and when, plus a deletion flag. Every property simply
 * reads or writes its private field with no checks, so any value, including null, is stored
 * exactly as given.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Runtime serialization records these private fields by name, so renaming a field changes the
    /// serialized form even when the property name stays the same.
    /// </summary>
    [Serializable]
    public class PetRace
    {
        ///<summary>主键</summary>
        ///<remarks>public</remarks>
        private int _id;
        ///<remarks>public</remarks>
        private string _bigtypename;
        ///<remarks>public</remarks>
        private string _mdictypename;
        ///<summary>"创建人</summary>
        ///<remarks>public</remarks>
        private string _createdby;
        ///<summary>创建时间</summary>
        ///<remarks>public</remarks>
        private System.Nullable<System.DateTime> _createdon;
        ///<summary>修改人</summary>
        ///<remarks>public</remarks>
        private string _modifiedby;
        ///<summary>修改时间</summary>
        ///<remarks>public</remarks>
        private System.Nullable<System.DateTime> _modifiedon;
        ///<summary>删除标记</summary>
        ///<remarks>public</remarks>
        private int _isdeleted;

        /// <summary>
        /// 主键
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// There is no validation here: null or empty names are kept as they are.
        /// </summary>
        public string BigTypeName
        {
            get { return _bigtypename; }
            set { _bigtypename = value; }
        }

        public string MdicTypeName
        {
            get { return _mdictypename; }
            set { _mdictypename = value; }
        }

        /// <summary>
        /// "创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.Nullable<System.DateTime> CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        public int IsDeleted
        {
            // IsDeleted is a plain int, so a new instance starts at 0; the nullable audit fields
            // start as null instead.
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
