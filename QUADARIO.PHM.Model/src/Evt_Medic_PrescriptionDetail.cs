/*
 * Holds one item line of a prescription: item code and name, cost, quantity, unit, usage, group,
 * three status strings and audit fields. PrescriptionID links the line to an
 * Evt_Medic_Prescription row by value only. The class computes no totals and updates no header.
 * Every property is a plain stored value.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Evt_Medic_PrescriptionDetail:就诊处方药品详细信息表
    /// </summary>
    [Serializable]
    public class Evt_Medic_PrescriptionDetail
    {
        /// <summary>
        /// The constructor sets nothing, so the line starts with ID 0, IsDeleted 0 and all other
        /// fields null.
        /// </summary>
        public Evt_Medic_PrescriptionDetail()
        { }
        #region Model
        private int _id;
        private string _enterpriseno;
        /// <summary>
        /// Nullable while the parent's ID is a plain int. Null leaves the line unattached, and a
        /// value with no matching parent is still accepted.
        /// </summary>
        private int? _prescriptionid;
        private string _itemcode;
        private string _itemname;
        /// <summary>
        /// ItemCost and ItemNum are separate, and no line total is stored. A caller multiplying
        /// them gets, for example, 3 × 12.50m = 37.50m. If either is null, C# lifted multiplication
        /// yields null instead of a number. ItemNum also accepts 0 and negative counts.
        /// </summary>
        private decimal? _itemcost;
        private int? _itemnum;
        private string _recipeunit;
        private string _useway;
        private string _groupname;
        /// <summary>
        /// PaidStatus, Status and ItemCountStatus are three unrelated strings. Changing one never
        /// changes the others.
        /// </summary>
        private string _paidstatus;
        private string _status;
        private string _itemcountstatus;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Set independently of PaidStatus and of the parent's PaidTime. This line's date can
        /// differ from the header's.
        /// </summary>
        private DateTime? _paidtime;
        /// <summary>
        /// Starts at 0, and any int can be stored.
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
        /// 企业编码
        /// </summary>
        public string EnterpriseNo
        {
            set { _enterpriseno = value; }
            get { return _enterpriseno; }
        }
        /// <summary>
        /// 处方ID
        /// </summary>
        public int? PrescriptionID
        {
            set { _prescriptionid = value; }
            get { return _prescriptionid; }
        }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string ItemCode
        {
            set { _itemcode = value; }
            get { return _itemcode; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// 项目费用
        /// </summary>
        public decimal? ItemCost
        {
            set { _itemcost = value; }
            get { return _itemcost; }
        }
        /// <summary>
        /// 项目数量
        /// </summary>
        public int? ItemNum
        {
            set { _itemnum = value; }
            get { return _itemnum; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string RecipeUnit
        {
            set { _recipeunit = value; }
            get { return _recipeunit; }
        }
        /// <summary>
        /// 用法
        /// </summary>
        public string UseWay
        {
            set { _useway = value; }
            get { return _useway; }
        }
        /// <summary>
        /// 用药组
        /// </summary>
        public string GroupName
        {
            set { _groupname = value; }
            get { return _groupname; }
        }
        /// <summary>
        /// 付款状态
        /// </summary>
        public string PaidStatus
        {
            set { _paidstatus = value; }
            get { return _paidstatus; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            set { _status = value; }
            get { return _status; }
        }
        /// <summary>
        /// 处方状态
        /// </summary>
        public string ItemCountStatus
        {
            set { _itemcountstatus = value; }
            get { return _itemcountstatus; }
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
        /// 付款日期
        /// </summary>
        public DateTime? PaidTime
        {
            set { _paidtime = value; }
            get { return _paidtime; }
        }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int IsDeleted
        {
            set { _isdeleted = value; }
            get { return _isdeleted; }
        }
        #endregion Model

    }
}
