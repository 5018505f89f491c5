using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院登记表
	/// </summary>
	[Serializable]
	public class InHospital_Record
	{
		/// <summary>
		/// One row per stay. Money, day counts and times are nullable, so any of them can be
		/// absent, and no property here is computed from another.
		/// </summary>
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
		/// InHospitalNo is the text key that health notes, prepayments, prescriptions and detail
		/// lines carry to refer to a stay, alongside the numeric ID.
		/// </summary>
		private string _inhospitalno;
		/// <summary>
		/// 住院号
		/// </summary>		
		public string InHospitalNo
		{
			get { return _inhospitalno; }
			set { _inhospitalno = value; }
		}
		private int? _gestid;
		/// <summary>
		/// 客户编号
		/// </summary>		
		public int? GestID
		{
			get { return _gestid; }
			set { _gestid = value; }
		}
		private string _gestcode;
		/// <summary>
		/// 客户代码
		/// </summary>		
		public string GestCode
		{
			get { return _gestcode; }
			set { _gestcode = value; }
		}
		private string _gestname;
		/// <summary>
		/// 客户姓名
		/// </summary>		
		public string GestName
		{
			get { return _gestname; }
			set { _gestname = value; }
		}
		private string _vipno;
		/// <summary>
		/// VIP卡号
		/// </summary>		
		public string VIPNo
		{
			get { return _vipno; }
			set { _vipno = value; }
		}
		private string _mobilephone;
		/// <summary>
		/// 手机号码
		/// </summary>		
		public string MobilePhone
		{
			get { return _mobilephone; }
			set { _mobilephone = value; }
		}
		private int? _petid;
		/// <summary>
		/// 宠物编号
		/// </summary>		
		public int? PetID
		{
			get { return _petid; }
			set { _petid = value; }
		}
		private string _petname;
		/// <summary>
		/// 宠物名
		/// </summary>		
		public string PetName
		{
			get { return _petname; }
			set { _petname = value; }
		}
		/// <summary>
		/// StartTime and EndTime are stored as given; the setters do not compare them, and EndTime
		/// may stay null.
		/// </summary>
		private DateTime? _starttime;
		/// <summary>
		/// 入院时间
		/// </summary>		
		public DateTime? StartTime
		{
			get { return _starttime; }
			set { _starttime = value; }
		}
		private DateTime? _endtime;
		/// <summary>
		/// 出院时间
		/// </summary>		
		public DateTime? EndTime
		{
			get { return _endtime; }
			set { _endtime = value; }
		}
		/// <summary>
		/// This is a single amount. Individual deposit rows are kept in InHospital_Prepayment, and
		/// this value is not summed from them in this type.
		/// </summary>
		private decimal? _inputmoney;
		/// <summary>
		/// 预付金充值
		/// </summary>		
		public decimal? InputMoney
		{
			get { return _inputmoney; }
			set { _inputmoney = value; }
		}
		private int? _predays;
		/// <summary>
		/// 预住院天数
		/// </summary>		
		public int? PreDays
		{
			get { return _predays; }
			set { _predays = value; }
		}
		/// <summary>
		/// RealDays is not derived from StartTime and EndTime; a stay from the 1st to the 4th still
		/// shows whatever RealDays was last set.
		/// </summary>
		private int? _realdays;
		/// <summary>
		/// 实际住院天数
		/// </summary>		
		public int? RealDays
		{
			get { return _realdays; }
			set { _realdays = value; }
		}
		private string _cageno;
		/// <summary>
		/// 笼位号
		/// </summary>		
		public string CageNo
		{
			get { return _cageno; }
			set { _cageno = value; }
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
		private decimal? _price;
		/// <summary>
		/// 单价
		/// </summary>		
		public decimal? Price
		{
			get { return _price; }
			set { _price = value; }
		}
		/// <summary>
		/// Price, RealPrice and TotalMoney are each set separately. For example, RealPrice 80 with
		/// RealDays 3 does not make TotalMoney 240 unless a caller stores it.
		/// </summary>
		private decimal? _realprice;
		/// <summary>
		/// 每日实际金额
		/// </summary>		
		public decimal? RealPrice
		{
			get { return _realprice; }
			set { _realprice = value; }
		}
		private decimal? _totalmoney;
		/// <summary>
		/// 金额小计
		/// </summary>		
		public decimal? TotalMoney
		{
			get { return _totalmoney; }
			set { _totalmoney = value; }
		}
		private string _status;
		/// <summary>
		/// 状态
		/// 住院，已结账
		/// </summary>		
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		private DateTime? _recordtime;
		/// <summary>
		/// 记录时间
		/// </summary>		
		public DateTime? RecordTime
		{
			get { return _recordtime; }
			set { _recordtime = value; }
		}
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
		private string _managerby;
		/// <summary>
		/// 客服人
		/// </summary>		
		public string ManagerBy
		{
			get { return _managerby; }
			set { _managerby = value; }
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
		/// UpdateTime is separate from ModifiedOn; updating one leaves the other as it was.
		/// </summary>
		private DateTime? _updatetime;
		/// <summary>
		/// 更新时间
		/// </summary>		
		public DateTime? UpdateTime
		{
			get { return _updatetime; }
			set { _updatetime = value; }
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
