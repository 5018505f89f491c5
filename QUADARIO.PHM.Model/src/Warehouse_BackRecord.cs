using System;
using System.Linq;

namespace QUADARIO.PHM.Model
{
    /// <summary>
	/// 入库处理明细表实体类
	/// <date from="2013/3/6">2013-03-24 15:48:09</date>
	/// </summary>
	[Serializable]
	public class Warehouse_BackRecord
	{
		///<summary>入库记录主表ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _warehouseid;
		///<summary>主键ID</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>返库编码</summary>
		private string _backwarehousecode;
		///<summary>返库人</summary>
		private string _backwarehouseman;
		///<summary>返库总金额</summary>
		private System.Nullable<decimal> _backwarehousetotalcost;
		///<summary>供应商名称</summary>
		private string _dealername;
		///<summary>供应商编码</summary>
		private string _dealercode;
		///<summary>返库理由</summary>
		private string _backreason;
		///<summary>返库内容</summary>
		private string _backcontent;
		///<summary>返库总件数</summary>
		private System.Nullable<int> _totalcount;
		///<summary>审核时间</summary>
		private System.Nullable<System.DateTime> _checkdate;
		///<summary>审核人</summary>
		private string _checkman;
		///<summary>状态,Y-已审核,N-未审核</summary>
		private string _status;
		///<summary>返库时间</summary>
		private System.Nullable<System.DateTime> _backwarehousedate;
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
		///<summary>删除标记</summary>
		///<remarks>public</remarks>
		private int _isdeleted;
		/// <summary>
		/// 入库记录主表ID
		/// </summary>
		public System.Nullable<int> WarehouseID
		{
			// WarehouseID is nullable, so a return can exist with no linked record. Null is
			// distinct from 0.
			get { return _warehouseid; }
			set { _warehouseid=value;  }
		}

		/// <summary>
		/// 主键ID
		/// </summary>
		public int ID
		{
			// ID reads 0 until assigned. Private field names are part of the binary-serialized
			// form, so renaming one breaks older copies.
			get { return _id; }
			set { _id=value;  }
		}

		/// <summary>
		/// 返库编码
		/// </summary>
		public string BackWarehouseCode
		{
			get{ return _backwarehousecode;}
			set{ _backwarehousecode = value;}
		}		
		/// <summary>
		/// 返库人
		/// </summary>
		public string BackWarehouseMan
		{
			get{ return _backwarehouseman;}
			set{ _backwarehouseman = value;}
		}		
		/// <summary>
		/// 返库总金额
		/// </summary>
		public System.Nullable<decimal> BackWarehouseTotalCost
		{
			// BackWarehouseTotalCost and TotalCount are stored as given and never recomputed from
			// BackContent.
			get{ return _backwarehousetotalcost;}
			set{ _backwarehousetotalcost = value;}
		}		
		/// <summary>
		/// 供应商名称
		/// </summary>
		public string DealerName
		{
			get{ return _dealername;}
			set{ _dealername = value;}
		}		
		/// <summary>
		/// 供应商编码
		/// </summary>
		public string DealerCode
		{
			get{ return _dealercode;}
			set{ _dealercode = value;}
		}		
		/// <summary>
		/// 返库理由
		/// </summary>
		public string BackReason
		{
			get{ return _backreason;}
			set{ _backreason = value;}
		}		
		/// <summary>
		/// 返库内容
		/// </summary>
		public string BackContent
		{
			get{ return _backcontent;}
			set{ _backcontent = value;}
		}		
		/// <summary>
		/// 返库总件数
		/// </summary>
		public System.Nullable<int> TotalCount
		{
			get{ return _totalcount;}
			set{ _totalcount = value;}
		}		
		/// <summary>
		/// 审核时间
		/// </summary>
		public System.Nullable<System.DateTime> CheckDate
		{
			// CheckDate and CheckMan are independent of Status, so setting Status to "Y" does not
			// fill them.
			get{ return _checkdate;}
			set{ _checkdate = value;}
		}		
		/// <summary>
		/// 审核人
		/// </summary>
		public string CheckMan
		{
			get{ return _checkman;}
			set{ _checkman = value;}
		}		
		/// <summary>
		/// 状态,Y-已审核,N-未审核
		/// </summary>
		public string Status
		{
			// Status Y/N is an unenforced string and holds null on a new instance.
			get{ return _status;}
			set{ _status = value;}
		}		
		/// <summary>
		/// 返库时间
		/// </summary>
		public System.Nullable<System.DateTime> BackWarehouseDate
		{
			get{ return _backwarehousedate;}
			set{ _backwarehousedate = value;}
		}		
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get{ return _remark;}
			set{ _remark = value;}
		}		
		/// <summary>
		/// 创建人
		/// </summary>
		public string CreatedBy
		{
			get{ return _createdby;}
			set{ _createdby = value;}
		}		
		/// <summary>
		/// 创建时间
		/// </summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get{ return _createdon;}
			set{ _createdon = value;}
		}		
		/// <summary>
		/// 修改人
		/// </summary>
		public string ModifiedBy
		{
			get{ return _modifiedby;}
			set{ _modifiedby = value;}
		}		
		/// <summary>
		/// 修改时间
		/// </summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get{ return _modifiedon;}
			set{ _modifiedon = value;}
		}

		/// <summary>
		/// 删除标记
		/// </summary>
		public int IsDeleted
		{
			// IsDeleted is non-nullable and reads 0 until set.
			get { return _isdeleted; }
			set { _isdeleted=value;  }
		}
    }
}
