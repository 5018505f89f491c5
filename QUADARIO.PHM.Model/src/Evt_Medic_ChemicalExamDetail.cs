/*
 * Holds one result line of a chemical exam: a decimal value with upper and lower limits, a unit,
 * an age band, a sign code, a text hint, and the usual status and audit fields. Every property
 * passes straight through to its private field with no checks. The link to the parent exam is the
 * nullable ChemicalExamID, which matches the int ID of Evt_Medic_ChemicalExam only by value.
 * Nothing here confirms that such an exam exists.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Evt_Medic_ChemicalExamDetail:就诊检查化验中项目信息
    /// </summary>
    [Serializable]
    public class Evt_Medic_ChemicalExamDetail
    {
        /// <summary>
        /// An empty constructor, so ID and IsDeleted start at 0 and all other members start as
        /// null.
        /// </summary>
        public Evt_Medic_ChemicalExamDetail()
        { }
        #region Model
        private int _id;
        private string _enterpriseno;
        /// <summary>
        /// ExamTypeID and ChemicalExamID are nullable ints. Null means no link, while 0 is a
        /// separate value the class also accepts without complaint.
        /// </summary>
        private int? _examtypeid;
        private int? _chemicalexamid;
        private string _chemicalexamname;
        private string _examname;
        /// <summary>
        /// ExamValue, ExamUpLimit and ExamDownlimit are independent. Nothing checks that the lower
        /// limit is at most the upper one, or that the value lies between them. A caller comparing
        /// them must handle null, because in C# both 5m &gt; null and 5m &lt;= null are false, so a
        /// null limit fails every test.
        /// </summary>
        private decimal? _examvalue;
        private decimal? _examuplimit;
        private decimal? _examdownlimit;
        private string _chetestword;
        private string _exampiece;
        /// <summary>
        /// The age band is text, so comparing it to a number requires parsing it first.
        /// </summary>
        private string _examage;
        /// <summary>
        /// Any int is stored, including negatives. Null stays distinct from 0.
        /// </summary>
        private int? _examsign;
        private string _status;
        private string _paidstatus;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Defaults to 0 on construction and takes any int given.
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
        /// 检查ID
        /// </summary>
        public int? ExamTypeID
        {
            set { _examtypeid = value; }
            get { return _examtypeid; }
        }
        /// <summary>
        /// 化验ID
        /// </summary>
        public int? ChemicalExamID
        {
            set { _chemicalexamid = value; }
            get { return _chemicalexamid; }
        }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ChemicalExamName
        {
            set { _chemicalexamname = value; }
            get { return _chemicalexamname; }
        }
        /// <summary>
        /// 结果名称
        /// </summary>
        public string ExamName
        {
            set { _examname = value; }
            get { return _examname; }
        }
        /// <summary>
        /// 参考值
        /// </summary>
        public decimal? ExamValue
        {
            set { _examvalue = value; }
            get { return _examvalue; }
        }
        /// <summary>
        /// 参考值上限
        /// </summary>
        public decimal? ExamUpLimit
        {
            set { _examuplimit = value; }
            get { return _examuplimit; }
        }
        /// <summary>
        /// 参考值下限
        /// </summary>
        public decimal? ExamDownlimit
        {
            set { _examdownlimit = value; }
            get { return _examdownlimit; }
        }
        /// <summary>
        ///结果提示
        /// </summary>
        public string  CheTestWord
        {
            // Not worked out from ExamValue and the limits. It keeps the last assigned text even
            // if those values change later.
            set { _chetestword = value; }
            get { return _chetestword; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string ExamPiece
        {
            set { _exampiece = value; }
            get { return _exampiece; }
        }
        /// <summary>
        /// 年龄段
        /// </summary>
        public string ExamAge
        {
            set { _examage = value; }
            get { return _examage; }
        }
        /// <summary>
        /// 比例符号
        /// </summary>
        public int? ExamSign
        {
            set { _examsign = value; }
            get { return _examsign; }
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
