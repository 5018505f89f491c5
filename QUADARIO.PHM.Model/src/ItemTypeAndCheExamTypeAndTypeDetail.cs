/*
 * Holds one row that joins item, chemical test name and type detail values, including reference
 * bounds and audit fields, as a serializable object. Each property maps straight onto a private
 * field, with no checks between related values.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class ItemTypeAndCheExamTypeAndTypeDetail
	{
		public ItemTypeAndCheExamTypeAndTypeDetail()
		{}
		#region Model
		private string _itemcode;
		private string _chetestname;
		/// <summary>
		/// ID is a non-nullable int, so a new instance reads 0 until it is set.
		/// </summary>
		private int _id;
		private int? _chetesttypdid;
		private string _petracename;
		/// <summary>
		/// PetAgeMothFrom and PetAgeMothTo are stored independently. Neither setter compares them,
		/// so any pair, including nulls, is kept as given.
		/// </summary>
		private int? _petagemothfrom;
		private int? _petagemothto;
		/// <summary>
		/// ReferenceValueUp and ReferenceValueDonw are double?, not decimal, and no code here
		/// checks that one is greater than the other.
		/// </summary>
		private double? _referencevalueup;
		private double? _referencevaluedonw;
		private string _petageword;
		private string _createdby;
		/// <summary>
		/// CreatedOn and ModifiedOn are nullable, so either may be absent. The class never fills
		/// them in itself.
		/// </summary>
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		/// <summary>
		/// IsDeleted is an int, not a bool. It defaults to 0 and accepts any integer.
		/// </summary>
		private int _isdeleted;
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
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? CheTestTypdID
		{
			set{ _chetesttypdid=value;}
			get{return _chetesttypdid;}
		}
		public string PetRaceName
		{
			set{ _petracename=value;}
			get{return _petracename;}
		}
		public int? PetAgeMothFrom
		{
			set{ _petagemothfrom=value;}
			get{return _petagemothfrom;}
		}
		public int? PetAgeMothTo
		{
			set{ _petagemothto=value;}
			get{return _petagemothto;}
		}
		public double? ReferenceValueUp
		{
			set{ _referencevalueup=value;}
			get{return _referencevalueup;}
		}
		public double? ReferenceValueDonw
		{
			set{ _referencevaluedonw=value;}
			get{return _referencevaluedonw;}
		}
		public string PetAgeWord
		{
			set{ _petageword=value;}
			get{return _petageword;}
		}
		public string CreatedBy
		{
			set{ _createdby=value;}
			get{return _createdby;}
		}
		public DateTime? CreatedOn
		{
			set{ _createdon=value;}
			get{return _createdon;}
		}
		public string ModifiedBy
		{
			set{ _modifiedby=value;}
			get{return _modifiedby;}
		}
		public DateTime? ModifiedOn
		{
			set{ _modifiedon=value;}
			get{return _modifiedon;}
		}
		public int IsDeleted
		{
			set{ _isdeleted=value;}
			get{return _isdeleted;}
		}
		#endregion Model
	}
}
