/*
 * Holds the header of one prescription: the visit it belongs to by code and nullable ID, its cost,
 * client and pet names, case code, doctor, payment state and audit fields. Its properties only
 * store and return values. Evt_Medic_PrescriptionDetail points back at this record through a
 * nullable PrescriptionID, but this class holds no list of those lines. Header and lines are kept
 * consistent only by whoever writes them.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Evt_Medic_Prescription:就诊处方记录主表
    /// </summary>
    [Serializable]
    public class Evt_Medic_Prescription
    {
        /// <summary>
        /// Leaves every field at its default: 0 for ID and IsDeleted, and null for the rest.
        /// </summary>
        public Evt_Medic_Prescription()
        { }
        #region Model
        private int _id;
        private string _enterpriseno;
        /// <summary>
        /// MedicRecordCode and MedicRecordID are set separately. A change to one does not update
        /// the other.
        /// </summary>
        private string _medicrecordcode;
        private int? _medicrecordid;
        private string _prescriptioncode;
        /// <summary>
        /// Not summed from any detail lines. If a line's ItemCost changes, this value stays as it
        /// was until a caller assigns it again. Null and 0m are distinct values.
        /// </summary>
        private decimal? _prescriptioncost;
        private string _gestname;
        private string _petname;
        /// <summary>
        /// Stored as given. No format or length is enforced here.
        /// </summary>
        private string _sickfilecode;
        private string _doctor;
        /// <summary>
        /// PaidStatus and PaidTime are independent. Setting one leaves the other untouched, so a
        /// record can carry a paid time with any status text, or the reverse.
        /// </summary>
        private string _paidstatus;
        private DateTime? _paidtime;
        private string _status;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// A non-nullable int, 0 after construction, with no range check on assignment.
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
        /// 处方编码
        /// </summary>
        public string PrescriptionCode
        {
            set { _prescriptioncode = value; }
            get { return _prescriptioncode; }
        }
        /// <summary>
        /// 处方费用
        /// </summary>
        public decimal? PrescriptionCost
        {
            set { _prescriptioncost = value; }
            get { return _prescriptioncost; }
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
        /// 宠物名称
        /// </summary>
        public string PetName
        {
            set { _petname = value; }
            get { return _petname; }
        }
        /// <summary>
        /// 病例名称
        /// </summary>
        public string SickFileCode
        {
            set { _sickfilecode = value; }
            get { return _sickfilecode; }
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
        /// 状态
        /// </summary>
        public string Status
        {
            set { _status = value; }
            get { return _status; }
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
