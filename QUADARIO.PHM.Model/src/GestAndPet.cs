/*
 * Flattens one Gest and one pet into a single row: contact and status text for the Gest, and
 * identity, description, measurements and status for the pet. Unlike most classes here it has no
 * ID of its own, so PetID and GestID are its only integer keys. Every value is a plain
 * field-backed property with no checks, so the object only mirrors what a caller or data reader
 * puts into it.
 */
namespace QUADARIO.PHM.Model
{
    using System;

    /// <summary>
    /// The type is marked Serializable, so runtime binary serialization writes the private fields
    /// by name, and renaming one of them breaks reading data saved under the old name.
    /// </summary>
    [Serializable]
    public class GestAndPet
    {
        private string _gestcode;
        private string _gestname;
        private DateTime? _gestbirthday;
        private string _mobilephone;
        private string _geststyle;
        private string _petcode;
        private string _petname;
        private string _petsex;
        private string _petrace;
        private string _petbreed;
        private string _sickfilecode;
        private string _birthstatus;
        private string _mdictypename;
        private string _geststatus;
        private string _petstatus;
        private DateTime? _petbirthday;
        /// <summary>
        /// The measurements are nullable decimals, so null (not measured) stays distinct from 0,
        /// and decimal keeps entered decimal digits exactly rather than rounding as double would.
        /// </summary>
        private decimal? _petbodylong;
        private string _petskincolor;
        private decimal? _petswidth;
        private decimal? _petweight;
        private decimal? _petheight;
        /// <summary>
        /// PetID is a plain int while GestID is nullable. A new instance has PetID 0 and GestID
        /// null, so a caller testing for a missing Gest must check for null, but a missing pet
        /// shows only as 0.
        /// </summary>
        private int _petid;
        private int? _gestid;
        private string _regstatus;
        private DateTime? _createdon;
        private string _dogbandid;

        public string GestCode { get { return _gestcode; } set { _gestcode = value; } }
        public string GestName { get { return _gestname; } set { _gestname = value; } }
        public DateTime? GestBirthday { get { return _gestbirthday; } set { _gestbirthday = value; } }
        public string MobilePhone { get { return _mobilephone; } set { _mobilephone = value; } }
        public string GestStyle { get { return _geststyle; } set { _geststyle = value; } }
        public string PetCode { get { return _petcode; } set { _petcode = value; } }
        public string PetName { get { return _petname; } set { _petname = value; } }
        public string PetSex { get { return _petsex; } set { _petsex = value; } }
        public string PetRace { get { return _petrace; } set { _petrace = value; } }
        public string PetBreed { get { return _petbreed; } set { _petbreed = value; } }
        public string SickFileCode { get { return _sickfilecode; } set { _sickfilecode = value; } }
        public string BirthStatus { get { return _birthstatus; } set { _birthstatus = value; } }
        public string MdicTypeName { get { return _mdictypename; } set { _mdictypename = value; } }
        public string GestStatus { get { return _geststatus; } set { _geststatus = value; } }
        public string PetStatus { get { return _petstatus; } set { _petstatus = value; } }
        public DateTime? PetBirthday { get { return _petbirthday; } set { _petbirthday = value; } }
        public decimal? PetBodyLong { get { return _petbodylong; } set { _petbodylong = value; } }
        public string PetSkinColor { get { return _petskincolor; } set { _petskincolor = value; } }
        public decimal? PetSWidth { get { return _petswidth; } set { _petswidth = value; } }
        public decimal? PetWeight { get { return _petweight; } set { _petweight = value; } }
        public decimal? PetHeight { get { return _petheight; } set { _petheight = value; } }
        public int PetID { get { return _petid; } set { _petid = value; } }
        public int? GestID { get { return _gestid; } set { _gestid = value; } }
        public string RegStatus { get { return _regstatus; } set { _regstatus = value; } }
        public DateTime? CreatedOn { get { return _createdon; } set { _createdon = value; } }
        public string DogBandID { get { return _dogbandid; } set { _dogbandid = value; } }
    }
}
