/*
 * Carries one flat row of guest, pet and direct-sale item values as a serializable object with no
 * behavior of its own. Each property maps one-to-one onto a private field, with no checks and no
 * shared state. TotalNum, TotalCost, SellPrice and ItemNum are stored independently, so a total
 * holds whatever the caller assigned and is never computed from price times quantity.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class GPAndDirectSell
	{
		public GPAndDirectSell()
		{}
		#region Model
		private string _gestcode;
		private string _gestname;
		private string _mobilephone;
		private int? _gestid;
		private string _petname;
		private int? _totalnum;
		private decimal? _totalcost;
		/// <summary>
		/// RelationID is a non-nullable int, so an unset value reads 0 and cannot be told apart
		/// from an explicit 0.
		/// </summary>
		private int _relationid;
		private string _itemcode;
		private string _itemname;
        /// <summary>
        /// BusiTypeID is int?, so null stays distinct from 0 here, unlike RelationID.
        /// </summary>
        private int? _busitypeid;
		private decimal? _sellprice;
		private string _sellunit;
		private int? _itemnum;
		/// <summary>
		/// IsBulk is plain text that the class never interprets, so any string or null is accepted.
		/// </summary>
		private string _isbulk;
		/// <summary>
		/// PaidStatus and DirectDetialPaidStatus are separate fields, and setting one leaves the
		/// other unchanged.
		/// </summary>
		private string _paidstatus;
		private string _directdetialpaidstatus;
        /// <summary>
        /// The three flag-like strings here are stored as given, with no conversion to bool.
        /// </summary>
        private string _issell;
        private string _iscount;
        private string _isvipdiscount;
		public string GestCode
		{
			set{ _gestcode=value;}
			get{return _gestcode;}
		}
		public string GestName
		{
			set{ _gestname=value;}
			get{return _gestname;}
		}
		public string MobilePhone
		{
			set{ _mobilephone=value;}
			get{return _mobilephone;}
		}
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
		}
		public string PetName
		{
			set{ _petname=value;}
			get{return _petname;}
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
		public int RelationID
		{
			set{ _relationid=value;}
			get{return _relationid;}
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
		public int? BusiTypeID
		{
			set{ _busitypeid=value;}
			get{return _busitypeid;}
		}
		public decimal? SellPrice
		{
			set{ _sellprice=value;}
			get{return _sellprice;}
		}
		public string SellUnit
		{
			set{ _sellunit=value;}
			get{return _sellunit;}
		}
		public int? ItemNum
		{
			set{ _itemnum=value;}
			get{return _itemnum;}
		}
		public string IsBulk
		{
			set{ _isbulk=value;}
			get{return _isbulk;}
		}
		public string PaidStatus
		{
			set{ _paidstatus=value;}
			get{return _paidstatus;}
		}
		public string DirectDetialPaidStatus
		{
			set{ _directdetialpaidstatus=value;}
			get{return _directdetialpaidstatus;}
        }

        public string IsSell
        {
            set { _issell = value; }
            get { return _issell; }
        }
        public string IsCount
        {
            set { _iscount = value; }
            get { return _iscount; }
        }
        public string IsVIPDiscount
        {
            set { _isvipdiscount = value; }
            get { return _isvipdiscount; }
        }
		#endregion Model

	}
}
