using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 直接销售表实体类
	/// <date>2013-03-27 00:00:00</date>
	/// </summary>
	[Serializable]
	public class Store_DirectSell
	{
		///<summary>ID</summary>
		private int _id;
		///<summary>导购单编码</summary>
		private string _directsellcode;
		///<summary>销售总件数</summary>
		private System.Nullable<int> _totalnum;
		///<summary>销售总额</summary>
		private System.Nullable<decimal> _totalcost;
		///<summary>客户ID</summary>
		private System.Nullable<int> _gestid;
		///<summary>客户姓名</summary>
		private string _gestname;
		///<summary>宠物ID</summary>
		private System.Nullable<int> _petid;
		///<summary>宠物姓名</summary>
		private string _petname;
		///<summary>客户编号</summary>
		private string _gestcode;
		///<summary>客户手机号码</summary>
		private string _mobilephone;
		///<summary>折扣</summary>
		private System.Nullable<decimal> _discount;
		///<summary>付费状态：Y-已付费;N-未付费</summary>
		private string _paidstatus;
		///<summary>付款时间</summary>
		private System.Nullable<System.DateTime> _paidtime;
		///<summary>备注</summary>
		private string _remark;
		///<summary>创建人</summary>
		private string _createdby;
		///<summary>创建时间</summary>
		private System.Nullable<System.DateTime> _createdon;
		///<summary>修改人</summary>
		private string _modifiedby;
		///<summary>修改时间</summary>
		private System.Nullable<System.DateTime> _modifiedon;
		///<summary>是否删除</summary>
		private int _isdeleted;
		///<summary>
		/// ID
		///</summary>
		public int ID
		{
			// Plain serializable data holder, and ID reads 0 until assigned. Renaming private
			// fields breaks previously serialized copies.
			get{ return _id;}
			set{ _id = value;}
		}		
		///<summary>
		/// 导购单编码
		///</summary>
		public string DirectSellCode
		{
			get{ return _directsellcode;}
			set{ _directsellcode = value;}
		}		
		///<summary>
		/// 销售总件数
		///</summary>
		public System.Nullable<int> TotalNum
		{
			// TotalNum and TotalCost are stored as given and never recomputed from
			// Store_DirectSellDetail rows, so they change only when set.
			get{ return _totalnum;}
			set{ _totalnum = value;}
		}		
		///<summary>
		/// 销售总额
		///</summary>
		public System.Nullable<decimal> TotalCost
		{
			get{ return _totalcost;}
			set{ _totalcost = value;}
		}		
		///<summary>
		/// 客户ID
		///</summary>
		public System.Nullable<int> GestID
		{
			get{ return _gestid;}
			set{ _gestid = value;}
		}		
		///<summary>
		/// 客户姓名
		///</summary>
		public string GestName
		{
			get{ return _gestname;}
			set{ _gestname = value;}
		}		
		///<summary>
		/// 宠物ID
		///</summary>
		public System.Nullable<int> PetID
		{
			get{ return _petid;}
			set{ _petid = value;}
		}		
		///<summary>
		/// 宠物姓名
		///</summary>
		public string PetName
		{
			get{ return _petname;}
			set{ _petname = value;}
		}		
		///<summary>
		/// 客户编号
		///</summary>
		public string GestCode
		{
			get{ return _gestcode;}
			set{ _gestcode = value;}
		}		
		///<summary>
		/// 客户手机号码
		///</summary>
		public string MobilePhone
		{
			get{ return _mobilephone;}
			set{ _mobilephone = value;}
		}		
		///<summary>
		/// 折扣
		///</summary>
		public System.Nullable<decimal> Discount
		{
			// Discount is nullable and its range is not checked. How it applies to TotalCost is
			// not defined here.
			get{ return _discount;}
			set{ _discount = value;}
		}		
		///<summary>
		/// 付费状态：Y-已付费;N-未付费
		///</summary>
		public string PaidStatus
		{
			// PaidStatus Y/N is not enforced. PaidTime is independent and stays null until
			// written.
			get{ return _paidstatus;}
			set{ _paidstatus = value;}
		}		
		///<summary>
		/// 付款时间
		///</summary>
		public System.Nullable<System.DateTime> PaidTime
		{
			get{ return _paidtime;}
			set{ _paidtime = value;}
		}		
		///<summary>
		/// 备注
		///</summary>
		public string remark
		{
			// This property is spelled lowercase remark, unlike Remark on the other models. C#
			// member names are case-sensitive, so Remark does not resolve here.
			get{ return _remark;}
			set{ _remark = value;}
		}		
		///<summary>
		/// 创建人
		///</summary>
		public string CreatedBy
		{
			get{ return _createdby;}
			set{ _createdby = value;}
		}		
		///<summary>
		/// 创建时间
		///</summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get{ return _createdon;}
			set{ _createdon = value;}
		}		
		///<summary>
		/// 修改人
		///</summary>
		public string ModifiedBy
		{
			get{ return _modifiedby;}
			set{ _modifiedby = value;}
		}		
		///<summary>
		/// 修改时间
		///</summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get{ return _modifiedon;}
			set{ _modifiedon = value;}
		}		
		///<summary>
		/// 是否删除
		///</summary>
		public int IsDeleted
		{
			// IsDeleted is non-nullable and reads 0 on a new instance.
			get{ return _isdeleted;}
			set{ _isdeleted = value;}
		}		
    }
}
