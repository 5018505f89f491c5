/*
 * Stores one serial-number setting: a format string and a current sequence value, plus audit
 * fields and a deletion flag, in a serializable object. The properties only pass values to and
 * from private fields; the class neither formats a number from SerialNumberStyle nor advances
 * SerialNum, so any code that issues numbers must read, change and write these values itself.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Runtime serialization records field names, not property names, for this class.
    /// </summary>
    [Serializable]
    public class SerialNumber
    {
        ///<summary>主键</summary>
        ///<remarks>public</remarks>
        private int _id;
        ///<summary>序号格式</summary>
        ///<remarks>public</remarks>
        private string _serialnumberstyle;
        ///<summary>序列</summary>
        ///<remarks>public</remarks>
        private System.Nullable<int> _serialnum;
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
        /// 序号格式
        /// </summary>
        public string SerialNumberStyle
        {
            // The value is kept exactly as given; nothing checks that it is a usable format
            // string.
            get { return _serialnumberstyle; }
            set { _serialnumberstyle = value; }
        }

        /// <summary>
        /// 序列
        /// </summary>
        public System.Nullable<int> SerialNum
        {
            // Nullable, so a new instance has no sequence yet; adding 1 to a null SerialNum gives
            // null, not 1, under C# lifted arithmetic.
            get { return _serialnum; }
            set { _serialnum = value; }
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
            // A new instance starts with 0.
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
