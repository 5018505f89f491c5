/*
 * Holds one customer top-up entry as a serializable object with a private field behind each
 * property and no logic of its own. It keeps InputMoney and VIPAccount as two separate stored
 * amounts, and assigning one does not adjust the other.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 客户消费记录记录
	/// </summary>
	[Serializable]
	public class InputMoneyRecord
	{
		private int _id;
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Separate from CreatedOn; neither is set automatically, so both stay null until assigned.
		/// </summary>
		private DateTime? _inputmoneydate;
		/// <summary>
		/// 充值时间
		/// </summary>		
		public DateTime? InputMoneyDate
		{
			get { return _inputmoneydate; }
			set { _inputmoneydate = value; }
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
		private int? _gestid;
		/// <summary>
		/// 客户编号
		/// </summary>		
		public int? GestID
		{
			get { return _gestid; }
			set { _gestid = value; }
		}
		/// <summary>
		/// Nullable decimal with no sign or range check, so negative, zero and null amounts are all
		/// accepted.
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
		/// Stored as given: if InputMoney is set to 100 and VIPAccount was 50, nothing here changes
		/// VIPAccount to 150.
		/// </summary>
		private decimal? _vipaccount;
		/// <summary>
		/// 会员账户
		/// </summary>		
		public decimal? VIPAccount
		{
			get { return _vipaccount; }
			set { _vipaccount = value; }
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
