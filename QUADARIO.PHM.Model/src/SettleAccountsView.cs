/*
 * Holds one serializable settlement line for a guest, with item, cost, quantity, business type and
 * a relation key, and performs no calculation. Each property reads and writes its own field, so
 * ItemCost is never multiplied by ItemNum here.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class SettleAccountsView
	{
		public SettleAccountsView()
		{}
		#region Model
		private int? _gestid;
		private string _itemcode;
		private string _itemname;
		private decimal? _itemcost;
		private int? _itemnum;
		/// <summary>
		/// BusiTypeID and BusinessType are stored separately, and setting one does not update the
		/// other.
		/// </summary>
		private int? _busitypeid;
		private string _businesstype;
		/// <summary>
		/// RelationID is the only non-nullable number here, so it reads 0 when never set.
		/// </summary>
		private int _relationid;
		/// <summary>
		/// IsVIPDiscount is a raw string that the class never interprets.
		/// </summary>
		private string _isvipdiscount;
		private string _itemunit;
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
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
		public decimal? ItemCost
		{
			set{ _itemcost=value;}
			get{return _itemcost;}
		}
		public int? ItemNum
		{
			set{ _itemnum=value;}
			get{return _itemnum;}
		}
		public int? BusiTypeID
		{
			set{ _busitypeid=value;}
			get{return _busitypeid;}
		}
		public string BusinessType
		{
			set{ _businesstype=value;}
			get{return _businesstype;}
		}
		public int RelationID
		{
			set{ _relationid=value;}
			get{return _relationid;}
		}
		public string IsVIPDiscount
		{
			set{ _isvipdiscount=value;}
			get{return _isvipdiscount;}
		}
		public string ItemUnit
		{
			set{ _itemunit=value;}
			get{return _itemunit;}
		}
		#endregion Model
	}
}
