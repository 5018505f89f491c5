using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院入院处方单详情
	/// </summary>
	[Serializable]
	public class InHospital_PrescriptionDetail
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
		/// <summary>
		/// Nullable link to InHospital_Prescription.ID; a null value leaves the line attached to no
		/// prescription.
		/// </summary>
		private int? _prescriptionid;
		/// <summary>
		/// 处方单主键
		/// </summary>		
		public int? PrescriptionID
		{
			get { return _prescriptionid; }
			set { _prescriptionid = value; }
		}
		private string _itemcode;
		/// <summary>
		/// 项目编号
		/// </summary>		
		public string ItemCode
		{
			get { return _itemcode; }
			set { _itemcode = value; }
		}
		private string _itemname;
		/// <summary>
		/// 项目名称
		/// </summary>		
		public string ItemName
		{
			get { return _itemname; }
			set { _itemname = value; }
		}
		/// <summary>
		/// ItemCost is not derived from ItemNum here; setting ItemNum to 3 leaves ItemCost
		/// unchanged.
		/// </summary>
		private decimal? _itemcost;
		/// <summary>
		/// 帐目花费金额
		/// </summary>		
		public decimal? ItemCost
		{
			get { return _itemcost; }
			set { _itemcost = value; }
		}
		/// <summary>
		/// Null means no quantity was given, which differs from 0.
		/// </summary>
		private int? _itemnum;
		/// <summary>
		/// 帐目数量
		/// </summary>		
		public int? ItemNum
		{
			get { return _itemnum; }
			set { _itemnum = value; }
		}
		private string _recipeunit;
		/// <summary>
		/// 开方单位
		/// </summary>		
		public string RecipeUnit
		{
			get { return _recipeunit; }
			set { _recipeunit = value; }
		}
		/// <summary>
		/// The required-for-drugs rule above is not applied by this setter; null or empty is stored
		/// as given.
		/// </summary>
		private string _useway;
		/// <summary>
		/// 用药方式
		/// 如有项目类型为药类,此项为必填项具体用药方式配置在基础数据字典UserWay中
		/// </summary>		
		public string UseWay
		{
			get { return _useway; }
			set { _useway = value; }
		}
		private string _groupname;
		/// <summary>
		/// 所属项目组
		/// </summary>		
		public string GroupName
		{
			get { return _groupname; }
			set { _groupname = value; }
		}
		private string _paidstatus;
		/// <summary>
		/// 支付状态
		/// </summary>		
		public string PaidStatus
		{
			get { return _paidstatus; }
			set { _paidstatus = value; }
		}
		/// <summary>
		/// Status, PaidStatus and ItemCountStatus are free strings, each set independently of the
		/// others.
		/// </summary>
		private string _status;
		/// <summary>
		/// 处方状态
		/// 未开具，已开具，
		/// </summary>		
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		private string _itemcountstatus;
		/// <summary>
		/// 项目扣账情况
		/// </summary>		
		public string ItemCountStatus
		{
			get { return _itemcountstatus; }
			set { _itemcountstatus = value; }
		}
		private string _remark;
		/// <summary>
		/// 备注
		/// </summary>		
		public string Remark
		{
			get { return _remark; }
			set { _remark = value; }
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
		/// PaidTime can be null whatever PaidStatus holds.
		/// </summary>
		private DateTime? _paidtime;
		/// <summary>
		/// 支付时间
		/// </summary>		
		public DateTime? PaidTime
		{
			get { return _paidtime; }
			set { _paidtime = value; }
		}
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
