/*
 * Carries one inpatient prescription header as a serializable object with one private field behind
 * each property; no property validates, computes or links to another. It stores both InHospitalNo
 * and InHospitalID, and nothing here keeps the two in step, so whoever fills the object must set
 * each one. PrescriptionCost is a plain stored amount, not a sum over any detail rows.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院入院处方单
	/// </summary>
	[Serializable]
	public class InHospital_Prescription
	{
		private int _id;
		/// <summary>
		/// 主键
		/// </summary>		
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _inhospitalno;
		/// <summary>
		/// 住院号
		/// </summary>		
		public string InHospitalNo
		{
			get { return _inhospitalno; }
			set { _inhospitalno = value; }
		}
		/// <summary>
		/// Null means no key was assigned; the class does not derive this value from InHospitalNo.
		/// </summary>
		private int? _inhospitalid;
		/// <summary>
		/// 住院表主键
		/// </summary>		
		public int? InHospitalID
		{
			get { return _inhospitalid; }
			set { _inhospitalid = value; }
		}
		private string _prescriptioncode;
		/// <summary>
		/// 处方编号
		/// </summary>		
		public string PrescriptionCode
		{
			get { return _prescriptioncode; }
			set { _prescriptioncode = value; }
		}
		/// <summary>
		/// Nullable decimal, so null and 0 stay distinct: 0 is a recorded amount, while null is
		/// unset.
		/// </summary>
		private decimal? _prescriptioncost;
		/// <summary>
		/// 处方花费金额
		/// </summary>		
		public decimal? PrescriptionCost
		{
			get { return _prescriptioncost; }
			set { _prescriptioncost = value; }
		}
		private string _gestname;
		/// <summary>
		/// 客户名称
		/// </summary>		
		public string GestName
		{
			get { return _gestname; }
			set { _gestname = value; }
		}
		private string _petname;
		/// <summary>
		/// 宠物名称
		/// </summary>		
		public string PetName
		{
			get { return _petname; }
			set { _petname = value; }
		}
		private string _sickfilecode;
		/// <summary>
		/// 病案号
		/// </summary>		
		public string SickFileCode
		{
			get { return _sickfilecode; }
			set { _sickfilecode = value; }
		}
		private string _doctor;
		/// <summary>
		/// 主治医师
		/// </summary>		
		public string Doctor
		{
			get { return _doctor; }
			set { _doctor = value; }
		}
		/// <summary>
		/// Any string, including null, is accepted; the listed values are not enforced here, and
		/// setting this does not touch PaidTime.
		/// </summary>
		private string _paidstatus;
		/// <summary>
		/// 支付状态
		/// 未支付，已支付
		/// </summary>		
		public string PaidStatus
		{
			get { return _paidstatus; }
			set { _paidstatus = value; }
		}
		private DateTime? _paidtime;
		/// <summary>
		/// 支付时间
		/// </summary>		
		public DateTime? PaidTime
		{
			get { return _paidtime; }
			set { _paidtime = value; }
		}
		/// <summary>
		/// Unlike PaidStatus, this has no documented values; it is a separate free string, and
		/// changing one does not change the other.
		/// </summary>
		private string _status;
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _createdby;
		/// <summary>
		/// 创建人
		/// </summary>		
		public string CreatedBy
		{
			get { return _createdby; }
			set { _createdby = value; }
		}
		private DateTime? _createdon;
		/// <summary>
		/// 创建时间
		/// </summary>		
		public DateTime? CreatedOn
		{
			get { return _createdon; }
			set { _createdon = value; }
		}
		private string _modifiedby;
		/// <summary>
		/// 修改人
		/// </summary>		
		public string ModifiedBy
		{
			get { return _modifiedby; }
			set { _modifiedby = value; }
		}
		private DateTime? _modifiedon;
		/// <summary>
		/// 修改时间
		/// </summary>		
		public DateTime? ModifiedOn
		{
			get { return _modifiedon; }
			set { _modifiedon = value; }
		}
		/// <summary>
		/// Non-nullable int, so a new instance reads 0 until set, and any other int is accepted
		/// without a check.
		/// </summary>
		private int _isdeleted;
		/// <summary>
		/// 删除标记
		/// </summary>		
		public int IsDeleted
		{
			get { return _isdeleted; }
			set { _isdeleted = value; }
		}
	}
}
