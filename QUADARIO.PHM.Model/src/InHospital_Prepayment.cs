using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院预交金记录
	/// </summary>
	[Serializable]
	public class InHospital_Prepayment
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
		/// Nullable decimal: null means no amount was set, which is not the same as 0. Decimal
		/// keeps amounts such as 0.10 exact, unlike double.
		/// </summary>
		private decimal? _inputmoney;
		/// <summary>
		/// 充值金额
		/// </summary>		
		public decimal? InputMoney
		{
			get { return _inputmoney; }
			set { _inputmoney = value; }
		}
		/// <summary>
		/// The listed states are documentation only; any string, including null or empty, is stored
		/// as given.
		/// </summary>
		private string _status;
		/// <summary>
		/// 状态
		/// 欠费，已结账
		/// </summary>		
		public string Status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// RecordTime and CreatedOn are separate values; setting one never changes the other.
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
