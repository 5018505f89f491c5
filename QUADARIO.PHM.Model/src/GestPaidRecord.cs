/*
 * Holds one customer's paid-activity entry as a plain serializable data object. Each property
 * reads and writes its own private field, with no checks, conversion or defaults beyond the
 * language's. Runtime serialization under [Serializable] works on fields, so the private field
 * names are part of the serialized shape, and renaming them changes it. Members declared nullable
 * may hold null, while ID and IsDeleted always hold an int and start at 0.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 客户消费记录
	/// </summary>
	[Serializable]
	public class GestPaidRecord
	{
		private int _id;
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// Nullable, so an entry can exist without a customer key; GestName is stored on its own
		/// and is not looked up from this value.
		/// </summary>
		private int? _gestid;
		public int? GestID
		{
			get { return _gestid; }
			set { _gestid = value; }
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
		private string _operateaction;
		/// <summary>
		/// 操作类型
		/// </summary>		
		public string OperateAction
		{
			get { return _operateaction; }
			set { _operateaction = value; }
		}
		private string _operatecontent;
		/// <summary>
		/// 操作内容
		/// </summary>		
		public string OperateContent
		{
			get { return _operatecontent; }
			set { _operatecontent = value; }
		}
		private int? _settleaccountsid;
		/// <summary>
		/// 结账单编号
		/// </summary>		
		public int? SettleAccountsID
		{
			get { return _settleaccountsid; }
			set { _settleaccountsid = value; }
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
