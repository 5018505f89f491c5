/*
 * Holds one row of item and stock values that closely mirrors ItemTypeAndItemCount, and adds two
 * deleted flags and InputCode. The two classes share no base type, so a field added to one must be
 * added to the other by hand to keep them alike. Every property reads and writes its own private
 * field with no validation.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class ItemTypeLeftJoinItemCount
	{
		public ItemTypeLeftJoinItemCount()
		{}
		#region Model
		/// <summary>
		/// ID is an int? here but a plain int in ItemTypeAndItemCount, so this class can hold a row
		/// with no ID, which reads null instead of 0.
		/// </summary>
		private int? _id;
		/// <summary>
		/// Both counts are nullable, so a row with no count data keeps null rather than 0.
		/// </summary>
		private int? _itemcountnum;
		private int? _scatteredcountnum;
		private string _warehousename;
		private int? _warehouseid;
		private string _itemcode;
		private string _itemname;
		private string _packageunit;
		private string _recipeunit;
		private string _itemstandard;
		private string _itemstyle;
		private string _barcode;
		private int? _itembulk;
		private decimal? _inputprice;
		private string _dealername;
		private string _dealercode;
		private decimal? _sellprice;
		private decimal? _recipeprice;
		private string _drugform;
		/// <summary>
		/// WareUpLimit and WareDownLimit are stored without being compared to each other.
		/// </summary>
		private int? _wareuplimit;
		private int? _waredownlimit;
		private int? _safeday;
		private string _useway;
		private string _groupname;
        private int? _busitypeid;
		private string _cateno;
		/// <summary>
		/// ItemTypeIsDeleted and ItemCountIsDeleted are separate non-nullable ints. Each defaults
		/// to 0 and can differ from the other on the same row.
		/// </summary>
		private int _itemtypeisdeleted;
		private int _itemcountisdeleted;
		/// <summary>
		/// InputCode is a string stored as given, with no format check.
		/// </summary>
		private string _inputcode;
		public int? ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? ItemCountNum
		{
			set{ _itemcountnum=value;}
			get{return _itemcountnum;}
		}
		public int? ScatteredCountNum
		{
			set{ _scatteredcountnum=value;}
			get{return _scatteredcountnum;}
		}
		public string WarehouseName
		{
			set{ _warehousename=value;}
			get{return _warehousename;}
		}
		public int? WarehouseID
		{
			set{ _warehouseid=value;}
			get{return _warehouseid;}
		}
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
		}
		public string ItemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		public string PackageUnit
		{
			set{ _packageunit=value;}
			get{return _packageunit;}
		}
		public string RecipeUnit
		{
			set{ _recipeunit=value;}
			get{return _recipeunit;}
		}
		public string ItemStandard
		{
			set{ _itemstandard=value;}
			get{return _itemstandard;}
		}
		public string ItemStyle
		{
			set{ _itemstyle=value;}
			get{return _itemstyle;}
		}
		public string BarCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		public int? ItemBulk
		{
			set{ _itembulk=value;}
			get{return _itembulk;}
		}
		public decimal? InputPrice
		{
			set{ _inputprice=value;}
			get{return _inputprice;}
		}
		public string DealerName
		{
			set{ _dealername=value;}
			get{return _dealername;}
		}
		public string DealerCode
		{
			set{ _dealercode=value;}
			get{return _dealercode;}
		}
		public decimal? SellPrice
		{
			set{ _sellprice=value;}
			get{return _sellprice;}
		}
		public decimal? RecipePrice
		{
			set{ _recipeprice=value;}
			get{return _recipeprice;}
		}
		public string DrugForm
		{
			set{ _drugform=value;}
			get{return _drugform;}
		}
		public int? WareUpLimit
		{
			set{ _wareuplimit=value;}
			get{return _wareuplimit;}
		}
		public int? WareDownLimit
		{
			set{ _waredownlimit=value;}
			get{return _waredownlimit;}
		}
		public int? SafeDay
		{
			set{ _safeday=value;}
			get{return _safeday;}
		}
		public string UseWay
		{
			set{ _useway=value;}
			get{return _useway;}
		}
		public string GroupName
		{
			set{ _groupname=value;}
			get{return _groupname;}
		}
        public int? BusiTypeID
        {
            set { _busitypeid = value; }
            get { return _busitypeid; }
        }
		public string CateNo
		{
			set{ _cateno=value;}
			get{return _cateno;}
		}
		public int ItemTypeIsDeleted
		{
			set{ _itemtypeisdeleted=value;}
			get{return _itemtypeisdeleted;}
		}
		public int ItemCountIsDeleted
		{
			set{ _itemcountisdeleted=value;}
			get{return _itemcountisdeleted;}
		}
		public string InputCode
		{
			set{ _inputcode=value;}
			get{return _inputcode;}
		}


		#endregion Model

	}
}
