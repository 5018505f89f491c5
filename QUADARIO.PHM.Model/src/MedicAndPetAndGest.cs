/*
 * Holds one small serializable row of a status together with guest and pet identifiers, and has no
 * logic. Each property passes straight through to a private field. ID is a plain int that defaults
 * to 0, while the strings default to null.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class MedicAndPetAndGest
	{
		public MedicAndPetAndGest()
		{}
		#region Model
		private int _id;
		private string _status;
		private string _gestcode;
		private string _gestname;
		private string _sickfilecode;
		private string _petname;
		private string _mobilephone;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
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
		public string SickFileCode
		{
			set{ _sickfilecode=value;}
			get{return _sickfilecode;}
		}
		public string PetName
		{
			set{ _petname=value;}
			get{return _petname;}
		}
		public string MobilePhone
		{
			set{ _mobilephone=value;}
			get{return _mobilephone;}
		}
		#endregion Model

	}
}
