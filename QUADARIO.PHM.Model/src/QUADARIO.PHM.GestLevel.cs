/*
 * Holds one GestLevel record: level code and name, credit and discount switches, a discount rate,
 * remark and audit fields. Every property is a plain stored value. The class applies no discount
 * and checks no relation between the switches and the rate.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类GestLevel
    ///</summary>
    [Serializable]
    public class GestLevel
    {
        /// <summary>
        /// Leaves ID and IsDeleted at 0 and all other members null.
        /// </summary>
        public GestLevel()
        { }
        #region Model
        private int _id;
        private string _levelcode;
        private string _levelname;
        /// <summary>
        /// IsCredit and IsDiscount are strings rather than bools. Any text, including null or
        /// empty, is stored, and no values are defined here.
        /// </summary>
        private string _iscredit;
        private string _isdiscount;
        /// <summary>
        /// Nullable and unchecked. The class does not fix whether the value is a fraction or a
        /// percentage, and it stays set even when IsDiscount says otherwise.
        /// </summary>
        private decimal? _discountrate;
        private string _remark;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Starts at 0, and any int is accepted.
        /// </summary>
        private int _isdeleted;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 等级编码
        /// </summary>
        public string LevelCode
        {
            set { _levelcode = value; }
            get { return _levelcode; }
        }
        /// <summary>
        /// 等级名称
        /// </summary>
        public string LevelName
        {
            set { _levelname = value; }
            get { return _levelname; }
        }
        /// <summary>
        /// 是否允许欠款
        /// </summary>
        public string IsCredit
        {
            set { _iscredit = value; }
            get { return _iscredit; }
        }
        /// <summary>
        /// 是否有折扣
        /// </summary>
        public string IsDiscount
        {
            set { _isdiscount = value; }
            get { return _isdiscount; }
        }
        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal? DiscountRate
        {
            set { _discountrate = value; }
            get { return _discountrate; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedOn
        {
            set { _createdon = value; }
            get { return _createdon; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string ModifiedBy
        {
            set { _modifiedby = value; }
            get { return _modifiedby; }
        }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            set { _modifiedon = value; }
            get { return _modifiedon; }
        }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDeleted
        {
            set { _isdeleted = value; }
            get { return _isdeleted; }
        }
        #endregion Model

    }
}
