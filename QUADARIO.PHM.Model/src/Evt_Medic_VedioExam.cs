/*
 * Holds one Vedio exam record for a visit: item code, cost, test name, result text, doctor, check
 * time, status, payment fields and audit fields. Each property is a direct read and write of one
 * private field. Nothing is derived or validated. The visit is referenced both by string code and
 * by nullable ID, and the class keeps no rule tying them together.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Evt_Medic_VedioExam:就诊超声检查表
    /// </summary>
    [Serializable]
    public class Evt_Medic_VedioExam
    {
        /// <summary>
        /// An empty constructor: ints start at 0, everything else at null.
        /// </summary>
        public Evt_Medic_VedioExam()
        { }
        #region Model
        private int _id;
        private string _enterpriseno;
        private string _medicrecordcode;
        /// <summary>
        /// Null means no linked visit ID. The code string above may still hold a value, since the
        /// two are stored separately.
        /// </summary>
        private int? _medicrecordid;
        private string _itemcode;
        /// <summary>
        /// Null and 0m differ. Adding it to a running total with lifted arithmetic turns the whole
        /// sum null, so treat null explicitly when summing.
        /// </summary>
        private decimal? _vedioexamcost;
        private string _vediotestname;
        private string _vedioresult;
        private string _doctor;
        /// <summary>
        /// CheckTime, PaidTime, CreatedOn and ModifiedOn are independent nullable dates. None is
        /// set or updated automatically.
        /// </summary>
        private DateTime? _checktime;
        /// <summary>
        /// Status and PaidStatus accept any text, including null and empty, and no allowed values
        /// are defined here.
        /// </summary>
        private string _status;
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// A plain int that reads 0 until assigned and takes any value.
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
        /// 企业编号
        /// </summary>
        public string EnterpriseNo
        {
            set { _enterpriseno = value; }
            get { return _enterpriseno; }
        }
        /// <summary>
        /// 就诊编码
        /// </summary>
        public string MedicRecordCode
        {
            set { _medicrecordcode = value; }
            get { return _medicrecordcode; }
        }
        /// <summary>
        /// 就诊ID
        /// </summary>
        public int? MedicRecordID
        {
            set { _medicrecordid = value; }
            get { return _medicrecordid; }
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
        /// 费用
        /// </summary>
        public decimal? VedioExamCost
        {
            set { _vedioexamcost = value; }
            get { return _vedioexamcost; }
        }
        /// <summary>
        /// 检查名称
        /// </summary>
        public string VedioTestName
        {
            set { _vediotestname = value; }
            get { return _vediotestname; }
        }
        /// <summary>
        /// 检察结果
        /// </summary>
        public string VedioResult
        {
            set { _vedioresult = value; }
            get { return _vedioresult; }
        }
        /// <summary>
        /// 医生
        /// </summary>
        public string Doctor
        {
            set { _doctor = value; }
            get { return _doctor; }
        }
        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime? CheckTime
        {
            set { _checktime = value; }
            get { return _checktime; }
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
        /// 付款状态
        /// </summary>
        public string PaidStatus
        {
            set { _paidstatus = value; }
            get { return _paidstatus; }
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
