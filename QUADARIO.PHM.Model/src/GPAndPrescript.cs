/*
 * Holds one flat row of guest, pet, treatment, prescription and item values in a serializable
 * object that only stores data. Every property reads and writes its own private field with no
 * validation, so values can be assigned in any order and nothing is recalculated.
 * PrescriptionCost, ItemCost and ItemNum sit side by side, but no property derives any of them
 * from the others.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class GPAndPrescript
	{
		public GPAndPrescript()
		{}
		#region Model
		private int? _gestid;
		private string _gestcode;
		private string _gestname;
		private string _mobilephone;
		private string _petname;
		private string _sickfilecode;
		private string _medictreatmentcode;
		private string _prescriptioncode;
		/// <summary>
		/// RelationID cannot be null, so when it is never set it reads 0.
		/// </summary>
		private int _relationid;
		/// <summary>
		/// PrescriptionCost is a decimal?, so null means "not set" and stays distinct from a cost
		/// of 0.
		/// </summary>
		private decimal? _prescriptioncost;
		private string _prescriptstatus;
		private string _itemcode;
		private string _itemname;
		private decimal? _itemcost;
		private int? _itemnum;
		/// <summary>
		/// RecipeUnit is free text with no link to ItemNum, so the unit is never checked against
		/// the quantity.
		/// </summary>
		private string _recipeunit;
        /// <summary>
        /// BusiTypeID is nullable here, while RelationID above is not.
        /// </summary>
        private int? _busitypeid;

        /// <summary>
        /// IsSell, IsCount and IsVIPDiscount are kept as raw strings, with no parsing or allowed
        /// set of values.
        /// </summary>
        private string _issell;
        private string _iscount;
        private string _isvipdiscount;
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
		}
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
		public string PetName
		{
			set{ _petname=value;}
			get{return _petname;}
		}
		public string SickFileCode
		{
			set{ _sickfilecode=value;}
			get{return _sickfilecode;}
		}
		public string MedicTreatmentCode
		{
			set{ _medictreatmentcode=value;}
			get{return _medictreatmentcode;}
		}
		public string PrescriptionCode
		{
			set{ _prescriptioncode=value;}
			get{return _prescriptioncode;}
		}
		public int RelationID
		{
			set{ _relationid=value;}
			get{return _relationid;}
		}
		public decimal? PrescriptionCost
		{
			set{ _prescriptioncost=value;}
			get{return _prescriptioncost;}
		}
		public string PrescriptStatus
		{
			set{ _prescriptstatus=value;}
			get{return _prescriptstatus;}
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
		public string RecipeUnit
		{
			set{ _recipeunit=value;}
			get{return _recipeunit;}
        }
        public int? BusiTypeID
        {
            set { _busitypeid = value; }
            get { return _busitypeid; }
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
