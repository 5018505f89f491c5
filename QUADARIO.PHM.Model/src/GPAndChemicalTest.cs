/*
 * Holds one flat record that puts guest, pet, treatment and chemical exam values together in a
 * single serializable object, and does nothing beyond storing them. Each public property reads and
 * writes its own private field directly, with no validation or conversion. No two properties share
 * state, so they can be set in any order. Because the class is marked Serializable, runtime
 * serializers copy the private fields by name, so renaming a field changes the serialized form.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class GPAndChemicalTest
	{
		/// <summary>
		/// The empty constructor sets nothing, so every string and nullable number starts as null
		/// and RelationID starts at 0.
		/// </summary>
		public GPAndChemicalTest()
		{}
		#region Model
		private int? _gestid;
		private string _gestcode;
		private string _gestname;
		private string _mobilephone;
		private string _petname;
		private string _sickfilecode;
		private string _medictreatmentcode;
		private string _medicstatus;
		private string _chemicalexamcode;
		private string _itemcode;
		private string _chetestname;
		private string _chepaidstatus;
		private decimal? _chemicalexamcost;
		/// <summary>
		/// RelationID is a plain int, unlike GestID and ChemicalExamCost, so it cannot hold null.
		/// An instance whose RelationID was never set reads 0, the same as one set to 0 on purpose.
		/// </summary>
		private int _relationid;
        /// <summary>
        /// IsSell, IsCount and IsVIPDiscount are strings rather than booleans, and the class does
        /// not read or restrict their text, so any value, including null, is stored as given.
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
		public string MedicStatus
		{
			set{ _medicstatus=value;}
			get{return _medicstatus;}
		}
		public string ChemicalExamCode
		{
			set{ _chemicalexamcode=value;}
			get{return _chemicalexamcode;}
		}
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
		}
		public string CheTestName
		{
			set{ _chetestname=value;}
			get{return _chetestname;}
		}
		public string ChePaidStatus
		{
			set{ _chepaidstatus=value;}
			get{return _chepaidstatus;}
		}
		public decimal? ChemicalExamCost
		{
			set{ _chemicalexamcost=value;}
			get{return _chemicalexamcost;}
		}
		public int RelationID
		{
			set{ _relationid=value;}
			get{return _relationid;}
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
