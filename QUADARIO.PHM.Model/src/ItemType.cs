using System;

namespace QUADARIO.PHM.Model
{
	//ItemType
	[System.Serializable]
	public class ItemType
	{
		#region Model
		/// <summary>
		/// The class is Serializable with private backing fields. Formatters that write fields,
		/// such as BinaryFormatter, store them under these names, so renaming a field breaks
		/// reading data that was saved before.
		/// </summary>
		private int _id;
		private string _itemcode;
		private string _itemname;
		private string _cateno;
		private string _packageunit;
		private string _recipeunit;
		private string _itemstandard;
		private string _itemstyle;
		private string _barcode;
		/// <summary>
		/// BusiTypeID and ItemBulk are nullable ints, but IsVIPDiscount, IsSell and IsCount are
		/// strings. A test must match the field's own type: IsSell == 1 does not compile, so
		/// compare IsSell with text.
		/// </summary>
		private int? _busitypeid;
		private int? _itembulk;
		/// <summary>
		/// Nothing here relates the four prices to each other. Lifted decimal arithmetic gives null
		/// when either side is null: SellPrice 12.00 minus InputPrice 8.50 is 3.50, but with
		/// InputPrice null the difference is null, not 12.00.
		/// </summary>
		private decimal? _inputprice;
		/// <summary>
		/// DealerCode and DealerName are stored separately, and changing one does not update the
		/// other.
		/// </summary>
		private string _dealercode;
		private string _dealername;
		private decimal? _sellprice;
		private string _isvipdiscount;
		private string _issell;
		private string _iscount;
		private decimal? _vipsellprice;
		private decimal? _recipeprice;
		private string _drugform;
		/// <summary>
		/// Neither limit is required or checked against the other, so WareDownLimit may be larger
		/// than WareUpLimit. Comparing against a null limit gives false instead of throwing: stock
		/// &lt; WareDownLimit is false when the limit is null.
		/// </summary>
		private int? _wareuplimit;
		private int? _waredownlimit;
		private int? _safeday;
		private string _useway;
		private string _groupname;
		private string _remark;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		/// <summary>
		/// This field is not nullable, so a new instance starts at 0, and an unset value looks the
		/// same as an explicit 0.
		/// </summary>
		private int _isdeleted;
		private string _inputcode;
		/// <summary>
		/// 主键
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 药品编码
		/// </summary>
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
		}
		/// <summary>
		/// 商品名称
		/// </summary>
		public string ItemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		/// <summary>
		/// 物品分类编号
		/// </summary>
		public string CateNo
		{
			set{ _cateno=value;}
			get{return _cateno;}
		}
		/// <summary>
		/// 包装单位
		/// </summary>
		public string PackageUnit
		{
			set{ _packageunit=value;}
			get{return _packageunit;}
		}
		/// <summary>
		/// 发票单位
		/// </summary>
		public string RecipeUnit
		{
			set{ _recipeunit=value;}
			get{return _recipeunit;}
		}
		/// <summary>
		/// 规格
		/// </summary>
		public string ItemStandard
		{
			set{ _itemstandard=value;}
			get{return _itemstandard;}
		}
		/// <summary>
		/// 剂型
		/// </summary>
		public string ItemStyle
		{
			set{ _itemstyle=value;}
			get{return _itemstyle;}
		}
		/// <summary>
		/// 条形码
		/// </summary>
		public string BarCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		/// <summary>
		/// 项目类型0:药品;1:物品
		/// </summary>
		public int? BusiTypeID
		{
			set{ _busitypeid=value;}
			get{return _busitypeid;}
		}
		/// <summary>
		/// 是否为散装商品：0:不是,1:是
		/// </summary>
		public int? ItemBulk
		{
			set{ _itembulk=value;}
			get{return _itembulk;}
		}
		/// <summary>
		/// 进价
		/// </summary>
		public decimal? InputPrice
		{
			set{ _inputprice=value;}
			get{return _inputprice;}
		}
		/// <summary>
		/// 供应商编号
		/// </summary>
		public string DealerCode
		{
			set{ _dealercode=value;}
			get{return _dealercode;}
		}
		/// <summary>
		/// 供应商名称
		/// </summary>
		public string DealerName
		{
			set{ _dealername=value;}
			get{return _dealername;}
		}
		/// <summary>
		/// 销售价
		/// </summary>
		public decimal? SellPrice
		{
			set{ _sellprice=value;}
			get{return _sellprice;}
		}
		/// <summary>
		/// 打折
		/// </summary>
		public string IsVIPDiscount
		{
			set{ _isvipdiscount=value;}
			get{return _isvipdiscount;}
		}
		/// <summary>
		/// 是否为药品 1 :为药品、0 :不是
		/// </summary>
		public string IsSell
		{
			set{ _issell=value;}
			get{return _issell;}
		}
		/// <summary>
		/// 是否按数量开药 1:按量开药、0:不按量开药
		/// </summary>
		public string IsCount
		{
			set{ _iscount=value;}
			get{return _iscount;}
		}
		/// <summary>
		/// VIP离院单价
		/// </summary>
		public decimal? VIPSellPrice
		{
			set{ _vipsellprice=value;}
			get{return _vipsellprice;}
		}
		/// <summary>
		/// 处方单价
		/// </summary>
		public decimal? RecipePrice
		{
			set{ _recipeprice=value;}
			get{return _recipeprice;}
		}
		/// <summary>
		/// 药品剂型
		/// </summary>
		public string DrugForm
		{
			set{ _drugform=value;}
			get{return _drugform;}
		}
		/// <summary>
		/// 仓库上限
		/// </summary>
		public int? WareUpLimit
		{
			set{ _wareuplimit=value;}
			get{return _wareuplimit;}
		}
		/// <summary>
		/// 仓库下限
		/// </summary>
		public int? WareDownLimit
		{
			set{ _waredownlimit=value;}
			get{return _waredownlimit;}
		}
		/// <summary>
		/// 保质期
		/// </summary>
		public int? SafeDay
		{
			set{ _safeday=value;}
			get{return _safeday;}
		}
		/// <summary>
		/// 用药方式
		/// </summary>
		public string UseWay
		{
			set{ _useway=value;}
			get{return _useway;}
		}
		/// <summary>
		/// 药品组名
		/// </summary>
		public string GroupName
		{
			set{ _groupname=value;}
			get{return _groupname;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 创建者姓名
		/// </summary>
		public string CreatedBy
		{
			set{ _createdby=value;}
			get{return _createdby;}
		}
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime? CreatedOn
		{
			set{ _createdon=value;}
			get{return _createdon;}
		}
		/// <summary>
		/// 修改者姓名
		/// </summary>
		public string ModifiedBy
		{
			set{ _modifiedby=value;}
			get{return _modifiedby;}
		}
		/// <summary>
		/// 修改日期
		/// </summary>
		public DateTime? ModifiedOn
		{
			set{ _modifiedon=value;}
			get{return _modifiedon;}
		}
		/// <summary>
		/// 删除标识
		/// </summary>
		public int IsDeleted
		{
			set{ _isdeleted=value;}
			get{return _isdeleted;}
		}
		/// <summary>
		/// 输入码
		/// </summary>
		public string InputCode
		{
			set{ _inputcode=value;}
			get{return _inputcode;}
		}
		#endregion Model

	}
}
