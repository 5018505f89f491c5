/*
 * Represents one charged item line under an inpatient stay as a serializable object whose
 * properties each read and write a private field directly. It repeats the stay's identity twice,
 * as InHospitalID and InHospitalNo. It also copies item facts such as name, unit and standard
 * rather than referencing an item object. No member computes, validates or cross-checks another,
 * so totals, statuses and times stay exactly as the caller assigned them.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院登记帐目记录
	/// </summary>
	[Serializable]
	public class InHospital_RecordDetail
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
		/// Nullable key to the parent stay; as far as this class is concerned, null leaves the line
		/// unattached.
		/// </summary>
		private int? _inhospitalid;
		/// <summary>
		/// 住院登记主键
		/// </summary>		
		public int? InHospitalID
		{
			get { return _inhospitalid; }
			set { _inhospitalid = value; }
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
		/// Stored, not derived: with ItemNum 3 and SellPrice 12.50, nothing here produces 37.50.
		/// TotalCost keeps whatever was last assigned, including null.
		/// </summary>
		private decimal? _totalcost;
		/// <summary>
		/// 金额小计
		/// </summary>		
		public decimal? TotalCost
		{
			get { return _totalcost; }
			set { _totalcost = value; }
		}
		private int? _itemnum;
		/// <summary>
		/// 帐目数量
		/// </summary>		
		public int? ItemNum
		{
			get { return _itemnum; }
			set { _itemnum = value; }
		}
		private decimal? _sellprice;
		/// <summary>
		/// 帐目单价
		/// </summary>		
		public decimal? SellPrice
		{
			get { return _sellprice; }
			set { _sellprice = value; }
		}
		private string _itemstyle;
		/// <summary>
		/// 项目类型
		/// </summary>		
		public string ItemStyle
		{
			get { return _itemstyle; }
			set { _itemstyle = value; }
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
		private string _itemstandard;
		/// <summary>
		/// 规格
		/// </summary>		
		public string ItemStandard
		{
			get { return _itemstandard; }
			set { _itemstandard = value; }
		}
		/// <summary>
		/// The class does not enforce the requirement above: any ItemStyle can be paired with a
		/// null UseWay.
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
		/// <summary>
		/// ItemCountStatus and PaidStatus are independent free strings; updating one never changes
		/// the other or PaidTime.
		/// </summary>
		private string _itemcountstatus;
		/// <summary>
		/// 项目扣账状态
		/// </summary>		
		public string ItemCountStatus
		{
			get { return _itemcountstatus; }
			set { _itemcountstatus = value; }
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
		private DateTime? _paidtime;
		/// <summary>
		/// 支付时间
		/// 获取操作搜索时的时间,有的项目需要完成项目后才支付
		/// </summary>		
		public DateTime? PaidTime
		{
			get { return _paidtime; }
			set { _paidtime = value; }
		}
		/// <summary>
		/// Nullable, so a line may carry no warehouse, and nothing here checks the value against
		/// any warehouse list.
		/// </summary>
		private int? _warehouseid;
		/// <summary>
		/// 仓库编号
		/// </summary>		
		public int? WarehouseID
		{
			get { return _warehouseid; }
			set { _warehouseid = value; }
		}
		private string _status;
		/// <summary>
		/// 状态
		/// </summary>		
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// RecordTime, CreatedOn and ModifiedOn are separate nullable stamps; none is filled
		/// automatically on construction or on set.
		/// </summary>
		private DateTime? _recordtime;
		/// <summary>
		/// 记录时间
		/// </summary>		
		public DateTime? RecordTime
		{
			get { return _recordtime; }
			set { _recordtime = value; }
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
		/// Starts at 0 on a new instance because int defaults to 0.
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
