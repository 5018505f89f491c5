/*
 * Describes one item's stock and pricing in one warehouse as a serializable object; every property
 * is a direct get/set over its own private field. Quantities, prices and limits are stored
 * independently. No member checks that ItemCountNum falls between WareDownLimit and WareUpLimit,
 * or relates SellPrice, VIPSellPrice and InputPrice to each other. WarehouseName still travels
 * with the object when it is serialized, since serialization under [Serializable] reads the field.
 */
using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 项目库存表
	/// </summary>
	[Serializable]
	public class ItemCount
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
		private string _itemcode;
		/// <summary>
		/// 项目代码
		/// </summary>		
		public string ItemCode
		{
			get { return _itemcode; }
			set { _itemcode = value; }
		}
		private string _barcode;
		/// <summary>
		/// 系统条码
		/// </summary>		
		public string BarCode
		{
			get { return _barcode; }
			set { _barcode = value; }
		}
		private string _itemname;
		/// <summary>
		/// 项目名
		/// </summary>		
		public string ItemName
		{
			get { return _itemname; }
			set { _itemname = value; }
		}
		private string _packageunit;
		/// <summary>
		/// 包装单位
		/// </summary>		
		public string PackageUnit
		{
			get { return _packageunit; }
			set { _packageunit = value; }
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
		private string _drugform;
		/// <summary>
		/// 剂型
		/// </summary>		
		public string DrugForm
		{
			get { return _drugform; }
			set { _drugform = value; }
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
		/// <summary>
		/// Nullable int, so fractional volumes cannot be held, and null means unset.
		/// </summary>
		private int? _itembulk;
		/// <summary>
		/// 体积(移动端用到)
		/// </summary>		
		public int? ItemBulk
		{
			get { return _itembulk; }
			set { _itembulk = value; }
		}
		private decimal? _sellprice;
		/// <summary>
		/// 项目价格
		/// </summary>		
		public decimal? SellPrice
		{
			get { return _sellprice; }
			set { _sellprice = value; }
		}
		/// <summary>
		/// A string rather than a bool, so any text or null is accepted; the class does not tie it
		/// to VIPSellPrice.
		/// </summary>
		private string _isvipdiscount;
		/// <summary>
		/// 是否会员折扣
		/// </summary>		
		public string IsVIPDiscount
		{
			get { return _isvipdiscount; }
			set { _isvipdiscount = value; }
		}
		private decimal? _vipsellprice;
		/// <summary>
		/// 可作为会员价格
		/// </summary>		
		public decimal? VIPSellPrice
		{
			get { return _vipsellprice; }
			set { _vipsellprice = value; }
		}
		/// <summary>
		/// Two independent counters: changing ItemCountNum leaves ScatteredCountNum as it was, and
		/// no conversion between them happens here.
		/// </summary>
		private int? _itemcountnum;
		/// <summary>
		/// 项目数量
		/// </summary>		
		public int? ItemCountNum
		{
			get { return _itemcountnum; }
			set { _itemcountnum = value; }
		}
		private int? _scatteredcountnum;
		/// <summary>
		/// 散装数量
		/// </summary>		
		public int? ScatteredCountNum
		{
			get { return _scatteredcountnum; }
			set { _scatteredcountnum = value; }
		}
		/// <summary>
		/// Nullable decimal, so an unset input price (null) and a price of 0 stay distinct.
		/// </summary>
		private decimal? _inputprice;
		/// <summary>
		/// 入库价格
		/// </summary>		
		public decimal? InputPrice
		{
			get { return _inputprice; }
			set { _inputprice = value; }
		}
		/// <summary>
		/// The limits are plain values, and WareDownLimit may exceed WareUpLimit without error. For
		/// example, ItemCountNum 2 with WareDownLimit 5 is held as is, and no flag is raised.
		/// </summary>
		private int? _wareuplimit;
		/// <summary>
		/// 库房上限
		/// </summary>		
		public int? WareUpLimit
		{
			get { return _wareuplimit; }
			set { _wareuplimit = value; }
		}
		private int? _waredownlimit;
		/// <summary>
		/// 库房下限
		/// </summary>		
		public int? WareDownLimit
		{
			get { return _waredownlimit; }
			set { _waredownlimit = value; }
		}
		/// <summary>
		/// Not linked to WarehouseID: setting one leaves the other unchanged, so the name can
		/// disagree with the ID.
		/// </summary>
		private string _warehousename;
		/// <summary>
		/// 库房名称(冗余字段，不入库)
		/// </summary>		
		public string WarehouseName
		{
			get { return _warehousename; }
			set { _warehousename = value; }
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
		private string _status;
		/// <summary>
		/// 状态
		/// </summary>		
		public string Status
		{
			get { return _status; }
			set { _status = value; }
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
		/// Defaults to 0 and, like every other member, accepts any value of its type.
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
