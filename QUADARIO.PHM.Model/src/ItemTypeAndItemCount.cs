/*
 * Carries one row of item catalogue and stock values, covering counts, warehouse, units, prices,
 * dealer and limits, as a serializable object with no behavior. Each property reads and writes its
 * own private field with no validation, so related values, such as the two counts or the two
 * limits, are never reconciled here. Most fields are nullable, except ID, which defaults to 0.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class ItemTypeAndItemCount
	{
		public ItemTypeAndItemCount()
		{}
		#region Model
		/// <summary>
		/// ID is a plain int, so it reads 0 when never set and cannot be null.
		/// </summary>
		private int _id;
		private string _itemcode;
		/// <summary>
		/// ItemCountNum and ScatteredCountNum are kept as two separate counts. Nothing here
		/// converts between them, and ItemBulk does not affect either.
		/// </summary>
		private int? _itemcountnum;
		private int? _scatteredcountnum;
		private string _warehousename;
		private int? _warehouseid;
		private string _itemname;
		private string _packageunit;
		private string _recipeunit;
		private string _itemstandard;
		private string _itemstyle;
		private string _barcode;
		/// <summary>
		/// ItemBulk is a nullable int stored as given. No property multiplies or divides by it.
		/// </summary>
		private int? _itembulk;
		/// <summary>
		/// InputPrice, SellPrice and RecipePrice are independent decimal? fields, and none is
		/// derived from another.
		/// </summary>
		private decimal? _inputprice;
		private string _dealername;
		private string _dealercode;
		private decimal? _sellprice;
		private decimal? _recipeprice;
		private string _drugform;
		/// <summary>
		/// WareUpLimit and WareDownLimit are stored without being compared to each other or to
		/// ItemCountNum, so an out-of-order pair or a stock count beyond them is held unchanged.
		/// </summary>
		private int? _wareuplimit;
		private int? _waredownlimit;
		/// <summary>
		/// SafeDay is a nullable int, with no range applied.
		/// </summary>
		private int? _safeday;
		private string _useway;
		private string _groupname;
        /// <summary>
        /// BusiTypeID is nullable, so null stays distinct from 0.
        /// </summary>
        private int? _busitypeid;
		private string _cateno;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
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
		#endregion Model

	}
}
