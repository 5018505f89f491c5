/*
 * Records one amount against a FosterNo string, with its status, a record time, a remark and audit
 * fields; properties only store and return private fields. Because the class is [Serializable],
 * runtime formatters write those fields by name, so renaming one alters the serialized form.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Foster_Prepayment
    {
        #region 私有字段

        private int _id;
        private string _fosterno;
        private decimal? _inputmoney;
        private string _status;
        private DateTime? _recordtime;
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

        public string FosterNo
        {
            get { return _fosterno; }
            set { _fosterno = value; }
        }

        /// <summary>
        /// Nullable decimal, so an entry can exist without an amount; summing entries with C#'s
        /// lifted + gives null as soon as one is null, e.g. 50m + null is null.
        /// </summary>
        public decimal? InputMoney
        {
            get { return _inputmoney; }
            set { _inputmoney = value; }
        }

        /// <summary>
        /// Any string; no allowed values are defined here, and changing it does not update
        /// RecordTime.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public DateTime? RecordTime
        {
            get { return _recordtime; }
            set { _recordtime = value; }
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

        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        #endregion
    }
}
