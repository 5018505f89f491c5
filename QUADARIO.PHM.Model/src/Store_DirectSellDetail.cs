using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
	/// 直接销售详细表
	/// <date>2013-03-27 00:00:00</date>
	/// </summary>
	[Serializable]
	public class Store_DirectSellDetail
	{
		///<summary>ID</summary>
		private int _id;
		///<summary>导购单ID</summary>
		private System.Nullable<int> _directsellid;
		///<summary>导购单编码</summary>
		private string _directsellcode;
		///<summary>条形码</summary>
		private string _barcode;
		///<summary>项目编码</summary>
		private string _itemcode;
		///<summary>项目名称</summary>
		private string _itemname;
		///<summary>项目类型ID</summary>
		private System.Nullable<int> _busitypeid;
		///<summary>销售价格</summary>
		private System.Nullable<decimal> _sellprice;
		///<summary>销售单位</summary>
		private string _sellunit;
		///<summary>销售件数</summary>
		private System.Nullable<int> _itemnum;
		///<summary>规格</summary>
		private string _itemstandard;
		///<summary>合计金额</summary>
		private System.Nullable<decimal> _totalcost;
		///<summary>销售详情</summary>
		private string _sellcontent;
		///<summary>是否散装:Y-是;N-否</summary>
		private string _isbulk;
		///<summary>付款状态:Y-已付款;N-未付款</summary>
		private string _paidstatus;
		///<summary>付款时间</summary>
		private System.Nullable<System.DateTime> _paidtime;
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
		/// 导购单ID
		///</summary>
		public System.Nullable<int> DirectSellID
		{
			// DirectSellID and DirectSellCode both refer to the parent sale. Nothing here keeps
			// them consistent.
			get{ return _directsellid;}
			set{ _directsellid = value;}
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
		/// 条形码
		///</summary>
		public string BarCode
		{
			get{ return _barcode;}
			set{ _barcode = value;}
		}		
		///<summary>
		/// 项目编码
		///</summary>
		public string ItemCode
		{
			get{ return _itemcode;}
			set{ _itemcode = value;}
		}		
		///<summary>
		/// 项目名称
		///</summary>
		public string ItemName
		{
			get{ return _itemname;}
			set{ _itemname = value;}
		}		
		///<summary>
		/// 项目类型ID
		///</summary>
		public System.Nullable<int> BusiTypeID
		{
			get{ return _busitypeid;}
			set{ _busitypeid = value;}
		}		
		///<summary>
		/// 销售价格
		///</summary>
		public System.Nullable<decimal> SellPrice
		{
			// SellPrice is nullable, and SellPrice * ItemNum yields null if either is null.
			get{ return _sellprice;}
			set{ _sellprice = value;}
		}		
		///<summary>
		/// 销售单位
		///</summary>
		public string SellUnit
		{
			get{ return _sellunit;}
			set{ _sellunit = value;}
		}		
		///<summary>
		/// 销售件数
		///</summary>
		public System.Nullable<int> ItemNum
		{
			get{ return _itemnum;}
			set{ _itemnum = value;}
		}		
		///<summary>
		/// 规格
		///</summary>
		public string ItemStandard
		{
			get{ return _itemstandard;}
			set{ _itemstandard = value;}
		}		
		///<summary>
		/// 合计金额
		///</summary>
		public System.Nullable<decimal> TotalCost
		{
			// TotalCost is stored as given and not recomputed. For example, SellPrice 12.50 with
			// ItemNum 4 shows 50.00 only if the caller writes that value.
			get{ return _totalcost;}
			set{ _totalcost = value;}
		}		
		///<summary>
		/// 销售详情
		///</summary>
		public string SellContent
		{
			get{ return _sellcontent;}
			set{ _sellcontent = value;}
		}		
		///<summary>
		/// 是否散装:Y-是;N-否
		///</summary>
		public string IsBulk
		{
			// IsBulk Y/N is not enforced, and a new instance holds null.
			get{ return _isbulk;}
			set{ _isbulk = value;}
		}		
		///<summary>
		/// 付款状态:Y-已付款;N-未付款
		///</summary>
		public string PaidStatus
		{
			// PaidStatus and PaidTime are independent of each other and of the parent sale's
			// PaidStatus.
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
			get{ return _isdeleted;}
			set{ _isdeleted = value;}
		}		
    }
}
