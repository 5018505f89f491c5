/*
 * Holds one chemical exam record as a plain serializable set of fields. Each property's setter
 * stores the value unchanged and its getter returns it. No member reads one field to work out
 * another, so links to the visit, costs, payment state and audit stamps are all set by callers. A
 * new instance starts with every string and nullable field null and the two int fields at 0.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Evt_Medic_ChemicalExam:就诊化验检查表
    /// </summary>
    [Serializable]
    public class Evt_Medic_ChemicalExam
    {
        /// <summary>
        /// The constructor assigns nothing. ID and IsDeleted read 0, and every other property reads
        /// null until a caller sets it.
        /// </summary>
        public Evt_Medic_ChemicalExam()
        { }

        #region Model
        /// <summary>
        /// The class is marked Serializable, so field-based formatters write these private fields
        /// by name. Renaming one changes the serialized shape even when the public property keeps
        /// its name.
        /// </summary>
        private int _id;
        private string _enterpriseno;
        private string _medicrecordcode;
        /// <summary>
        /// Nullable, so null means no linked ID. It is stored beside the string code above, and
        /// nothing here keeps the two in step. Setting one leaves the other as it was.
        /// </summary>
        private int? _medicrecordid;
        private string _chemicalexamcode;
        /// <summary>
        /// Null and zero differ here. With C# lifted arithmetic, adding a null cost to 20m gives
        /// null rather than 20m. A caller that sums costs must handle null itself, for example with
        /// GetValueOrDefault().
        /// </summary>
        private decimal? _chemicalexamcost;
        private string _chetestname;
        private string _chetestunit;
        private string _chemicalresult;
        private string _itemcode;
        /// <summary>
        /// Status and PaidStatus are free text. The class defines no allowed values and takes null
        /// or empty strings as readily as any other.
        /// </summary>
        private string _status;
        private string _paidstatus;
        private string _gestname;
        private string _doctor;
        /// <summary>
        /// ExamTime, PaidTime, CreatedOn and ModifiedOn are all nullable and independent. Null
        /// means not set, and no setter fills in or updates another date.
        /// </summary>
        private DateTime? _examtime;
        private string _petname;
        private DateTime? _paidtime;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// A plain int with no range check. It reads 0 after construction and keeps whatever int a
        /// caller assigns, negatives included.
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
        /// 化验编码
        /// </summary>
        public string ChemicalExamCode
        {
            set { _chemicalexamcode = value; }
            get { return _chemicalexamcode; }
        }
        /// <summary>
        /// 化验费用
        /// </summary>
        public decimal? ChemicalExamCost
        {
            set { _chemicalexamcost = value; }
            get { return _chemicalexamcost; }
        }
        /// <summary>
        /// 化验名称
        /// </summary>
        public string CheTestName
        {
            set { _chetestname = value; }
            get { return _chetestname; }
        }
        /// <summary>
        /// 化验单位
        /// </summary>
        public string CheTestUnit
        {
            set { _chetestunit = value; }
            get { return _chetestunit; }
        }
        /// <summary>
        /// 化验结果
        /// </summary>
        public string ChemicalResult
        {
            set { _chemicalresult = value; }
            get { return _chemicalresult; }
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
        /// 客户姓名
        /// </summary>
        public string GestName
        {
            set { _gestname = value; }
            get { return _gestname; }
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
        /// 化验日期
        /// </summary>
        public DateTime? ExamTime
        {
            set { _examtime = value; }
            get { return _examtime; }
        }
        /// <summary>
        /// 宠物名称
        /// </summary>
        public string PetName
        {
            set { _petname = value; }
            get { return _petname; }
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
