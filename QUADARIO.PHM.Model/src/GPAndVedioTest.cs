/*
 * Stores one flat row of guest, pet, treatment and vedio test values as a serializable object with
 * no logic. Each property passes straight through to a private field, so whatever is assigned,
 * including null, is returned unchanged. None of the properties depends on another.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class GPAndVedioTest
	{
		public GPAndVedioTest()
		{}
		#region Model
		private int? _gestid;
		private string _gestcode;
		private string _gestname;
		private string _mobilephone;
		/// <summary>
		/// PaidStatus and VedioPaidStatus are two independent strings, and setting one never
		/// updates the other.
		/// </summary>
		private string _paidstatus;
		private string _petname;
		private string _sickfilecode;
		private string _medictreatmentcode;
		private string _itemcode;
		private string _vediotestname;
		/// <summary>
		/// VedioExamCost is a decimal?, so an unset cost reads null rather than 0.
		/// </summary>
		private decimal? _vedioexamcost;
		private string _vediopaidstatus;
		/// <summary>
		/// RelationID is a plain int, so it defaults to 0 and cannot express a missing value.
		/// </summary>
		private int _relationid;
        /// <summary>
        /// BusiTypeID is nullable, unlike RelationID.
        /// </summary>
        private int? _busitypeid;

        /// <summary>
        /// These three flag-like strings are stored verbatim and never turned into booleans.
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
		public string PaidStatus
		{
			set{ _paidstatus=value;}
			get{return _paidstatus;}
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
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
		}
		public string VedioTestName
		{
			set{ _vediotestname=value;}
			get{return _vediotestname;}
		}
		public decimal? VedioExamCost
		{
			set{ _vedioexamcost=value;}
			get{return _vedioexamcost;}
		}
		public string VedioPaidStatus
		{
			set{ _vediopaidstatus=value;}
			get{return _vediopaidstatus;}
		}
		public int RelationID
		{
			set{ _relationid=value;}
			get{return _relationid;}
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
