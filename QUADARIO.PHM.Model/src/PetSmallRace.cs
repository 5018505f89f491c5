/*
 * Carries one named pet entry with an optional category number, a type label, and the same audit
 * and deletion fields as the other model classes, as a serializable object whose properties pass
 * values straight to private fields. Nothing here links RaceID to another record or limits PetType
 * to the categories its summary lists.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Serialization stores the private fields, not the properties, so the field names are part of
    /// the stored shape.
    /// </summary>
    [Serializable]
    public class PetSmallRace
    {
        ///<summary>主键</summary>
        ///<remarks>public</remarks>
        private int _id;
        ///<summary>种类</summary>
        ///<remarks>public</remarks>
        private System.Nullable<int> _raceid;
        ///<summary>名称</summary>
        ///<remarks>public</remarks>
        private string _petracename;
        ///<summary>所属类别:普通-其它,狼犬,犬猫</summary>
        ///<remarks>public</remarks>
        private string _pettype;
        ///<summary>创建人</summary>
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
        /// 种类
        /// </summary>
        public System.Nullable<int> RaceID
        {
            // RaceID is nullable, so an entry can be built without a category; a reader must check
            // HasValue before using Value, which throws when no value is present.
            get { return _raceid; }
            set { _raceid = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string PetRaceName
        {
            get { return _petracename; }
            set { _petracename = value; }
        }
        /// <summary>
        /// 所属类别:普通-其它,狼犬,犬猫
        /// </summary>
        public string PetType
        {
            // Any string is accepted, including one outside the listed categories; comparisons
            // against those labels must match the exact text.
            get { return _pettype; }
            set { _pettype = value; }
        }
        /// <summary>
        /// 创建人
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
            // A new instance starts at 0 because the field is a non-nullable int.
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
