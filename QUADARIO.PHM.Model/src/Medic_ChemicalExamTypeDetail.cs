/*
 * Holds reference upper and lower values with a name text, an int? from-to pair and an age word,
 * plus audit fields, as [Serializable] get/set properties over private fields. Nothing here
 * validates the pair or the bounds, or links the row to any other object.
 */
using System;

namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class Medic_ChemicalExamTypeDetail
    {

        private int _id;
        private Nullable<int> _chetesttypdid;
        private string _petracename;
        /// <summary>
        /// No check keeps PetAgeMothFrom at or below PetAgeMothTo, and either may be null, so a
        /// span of 12 to 6 or an open end is stored as given.
        /// </summary>
        private Nullable<int> _petagemothfrom;
        private Nullable<int> _petagemothto;
        /// <summary>
        /// These bounds are double?, while Medic_ChemicalExamDetail stores its limits as decimal?.
        /// C# has no implicit conversion between double and decimal, so comparing them needs an
        /// explicit cast, and a double such as 0.1 is not stored exactly.
        /// </summary>
        private Nullable<double> _referencevalueup;
        private Nullable<double> _referencevaluedonw;
        /// <summary>
        /// PetAgeWord is separate text and is not generated from the two int? age values, so it may
        /// disagree with them.
        /// </summary>
        private string _petageword;
        private string _createdby;
        private Nullable<DateTime> _createdon;
        private string _modifiedby;
        private Nullable<DateTime> _modifiedon;
        private int _isdeleted;


        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Nullable<int> CheTestTypdID
        {
            get { return _chetesttypdid; }
            set { _chetesttypdid = value; }
        }
        public string PetRaceName
        {
            get { return _petracename; }
            set { _petracename = value; }
        }
        public Nullable<int> PetAgeMothFrom
        {
            get { return _petagemothfrom; }
            set { _petagemothfrom = value; }
        }
        public Nullable<int> PetAgeMothTo
        {
            get { return _petagemothto; }
            set { _petagemothto = value; }
        }
        public Nullable<double> ReferenceValueUp
        {
            get { return _referencevalueup; }
            set { _referencevalueup = value; }
        }
        public Nullable<double> ReferenceValueDonw
        {
            get { return _referencevaluedonw; }
            set { _referencevaluedonw = value; }
        }
        public string PetAgeWord
        {
            get { return _petageword; }
            set { _petageword = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public Nullable<DateTime> CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }
        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }
        public Nullable<DateTime> ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }	
    }	
}
