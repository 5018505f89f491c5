/*
 * Holds a minimal record (an id, a FosterNo string, a remark, audit fields and a deletion flag)
 * with plain forwarding properties and no logic; [Serializable] lets runtime formatters persist
 * its private fields by name.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Foster_Health
    {
        #region 私有字段

        private int _id;
        private string _fosterno;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private int _isdeleted;
        #endregion

        #region 公共属性

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Plain text; nothing here checks that it matches a FosterNo held by another record.
        /// </summary>
        public string FosterNo
        {
            get { return _fosterno; }
            set { _fosterno = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// Nullable, so the creation time may be absent; the setter does not stamp it.
        /// </summary>
        public DateTime? CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }

        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// Defaults to 0 on a new instance and accepts any int.
        /// </summary>
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        #endregion
    }
}
