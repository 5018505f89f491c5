/*
 * Holds settlement totals together with per-item price and quantity values in one serializable
 * object that does no computation. Every property reads and writes its own private field with no
 * validation. All numbers are nullable, so null stays distinct from 0.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class HasPaidTotal
	{
		public HasPaidTotal()
		{}
		#region Model
		private string _settlecode;
		private int? _gestid;
		private string _gestname;
		/// <summary>
		/// TotalMoney, DisCountMoney, ShouldPaidMoney, FactPaidMoney and BackMoney are stored
		/// exactly as set. Nothing here subtracts one from another or checks that they agree.
		/// </summary>
		private decimal? _totalmoney;
		private decimal? _discountmoney;
		private decimal? _shouldpaidmoney;
		private decimal? _factpaidmoney;
		private decimal? _backmoney;
		/// <summary>
		/// PaidTime is a DateTime?, so an instance can carry no time at all instead of
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? _paidtime;
		private string _itemname;
		private string _packageunit;
		/// <summary>
		/// SellPrice, InfactPrice, InputPrice, TotalNum and TotalCost are independent fields, and
		/// TotalCost is never derived from a price times TotalNum.
		/// </summary>
		private decimal? _sellprice;
		private int? _totalnum;
		private decimal? _totalcost;
		private decimal? _infactprice;
		private string _itemdescript;
		private decimal? _inputprice;
		/// <summary>
		/// ItemBulk is a nullable int and is not used to scale any other value in this class.
		/// </summary>
		private int? _itembulk;
		public string SettleCode
		{
			set{ _settlecode=value;}
			get{return _settlecode;}
		}
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
		}
		public string GestName
		{
			set{ _gestname=value;}
			get{return _gestname;}
		}
		public decimal? TotalMoney
		{
			set{ _totalmoney=value;}
			get{return _totalmoney;}
		}
		public decimal? DisCountMoney
		{
			set{ _discountmoney=value;}
			get{return _discountmoney;}
		}
		public decimal? ShouldPaidMoney
		{
			set{ _shouldpaidmoney=value;}
			get{return _shouldpaidmoney;}
		}
		public decimal? FactPaidMoney
		{
			set{ _factpaidmoney=value;}
			get{return _factpaidmoney;}
		}
		public decimal? BackMoney
		{
			set{ _backmoney=value;}
			get{return _backmoney;}
		}
		public DateTime? PaidTime
		{
			set{ _paidtime=value;}
			get{return _paidtime;}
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
		public decimal? SellPrice
		{
			set{ _sellprice=value;}
			get{return _sellprice;}
		}
		public int? TotalNum
		{
			set{ _totalnum=value;}
			get{return _totalnum;}
		}
		public decimal? TotalCost
		{
			set{ _totalcost=value;}
			get{return _totalcost;}
		}
		public decimal? InfactPrice
		{
			set{ _infactprice=value;}
			get{return _infactprice;}
		}
		public string ItemDescript
		{
			set{ _itemdescript=value;}
			get{return _itemdescript;}
		}
		public decimal? InputPrice
		{
			set{ _inputprice=value;}
			get{return _inputprice;}
		}
		public int? ItemBulk
		{
			set{ _itembulk=value;}
			get{return _itembulk;}
		}
		#endregion Model

	}
}
