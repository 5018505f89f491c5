/*
 * Records one stock change for an item in a warehouse as a serializable object. It keeps the
 * before and after values for both the count and the scattered count side by side. Each property
 * only stores and returns its private field, so the pairs are not compared or validated here.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 项目库房变更记录
	/// 只要管理人手工改动库房，都会被记录，不限制接口还是页面
	/// </summary>
	[Serializable]
	public class ItemCountChangeReason
	{
		private int _id;
		public int ID
		{
			get { return _id; }
			set { _id = value; }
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
		private int? _warehouseid;
		/// <summary>
		/// 库房编号
		/// </summary>		
		public int? WarehouseID
		{
			get { return _warehouseid; }
			set { _warehouseid = value; }
		}
		/// <summary>
		/// Name copied alongside WarehouseID; the two are not kept in step here.
		/// </summary>
		private string _warehousename;
		/// <summary>
		/// 库房名称
		/// </summary>		
		public string WarehouseName
		{
			get { return _warehousename; }
			set { _warehousename = value; }
		}
		/// <summary>
		/// Both old and new values are kept rather than a difference. A change from 10 to 7 is
		/// stored as SourceCount 10 and NewCount 7, and the -3 is left for the reader to compute.
		/// </summary>
		private int? _sourcecount;
		/// <summary>
		/// 原数量
		/// </summary>		
		public int? SourceCount
		{
			get { return _sourcecount; }
			set { _sourcecount = value; }
		}
		private int? _newcount;
		/// <summary>
		/// 新数量
		/// </summary>		
		public int? NewCount
		{
			get { return _newcount; }
			set { _newcount = value; }
		}
		/// <summary>
		/// The scattered pair is independent of the count pair; either pair may be null while the
		/// other is set.
		/// </summary>
		private int? _sourcescatteredcount;
		/// <summary>
		/// 原散装数量
		/// </summary>		
		public int? SourceScatteredCount
		{
			get { return _sourcescatteredcount; }
			set { _sourcescatteredcount = value; }
		}
		private int? _newscatteredcount;
		/// <summary>
		/// 新散装数量
		/// </summary>		
		public int? NewScatteredCount
		{
			get { return _newscatteredcount; }
			set { _newscatteredcount = value; }
		}
		/// <summary>
		/// Free text with no length or null check in this class.
		/// </summary>
		private string _changereason;
		/// <summary>
		/// 变更原因
		/// </summary>		
		public string ChangeReason
		{
			get { return _changereason; }
			set { _changereason = value; }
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
