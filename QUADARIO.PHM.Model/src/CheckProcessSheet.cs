/*
 * Holds one sheet's text, date and id values in a serializable class whose properties only store
 * and return their backing fields. Nothing validates, converts or derives a value, so any rule
 * about which fields must be filled, or which strings are valid statuses, lives with the callers.
 * Because of [Serializable], runtime formatters write the private fields by name, so renaming or
 * removing a field changes the serialized shape.
 */
using System;
namespace QUADARIO.PHM.Model
{
    [Serializable]
    public class CheckProcessSheet
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Stored as free text; the class neither checks it for null nor compares it with
        /// ResourceSheetNo or LastSheetNo, which are separate strings.
        /// </summary>
        private string _sheetno;
        public string SheetNo
        {
            get { return _sheetno; }
            set { _sheetno = value; }
        }

        private string _resourcesheetno;
        public string ResourceSheetNo
        {
            get { return _resourcesheetno; }
            set { _resourcesheetno = value; }
        }

        private string _libcenterrequestid;
        public string LibCenterRequestID
        {
            get { return _libcenterrequestid; }
            set { _libcenterrequestid = value; }
        }

        private string _hospitalno;
        public string HospitalNo
        {
            get { return _hospitalno; }
            set { _hospitalno = value; }
        }

        private string _hospitalname;
        public string HospitalName
        {
            get { return _hospitalname; }
            set { _hospitalname = value; }
        }

        private string _doctorno;
        public string DoctorNo
        {
            get { return _doctorno; }
            set { _doctorno = value; }
        }

        private string _doctorname;
        public string DoctorName
        {
            get { return _doctorname; }
            set { _doctorname = value; }
        }

        /// <summary>
        /// Nullable, unlike CreatedOn and ModifiedOn further down, so a sheet can be held before
        /// any sampling date is known.
        /// </summary>
        private DateTime? _samplingdate;
        public DateTime? SamplingDate
        {
            get { return _samplingdate; }
            set { _samplingdate = value; }
        }

        private string _guestname;
        public string GuestName
        {
            get { return _guestname; }
            set { _guestname = value; }
        }

        private string _guestphone;
        public string GuestPhone
        {
            get { return _guestphone; }
            set { _guestphone = value; }
        }

        private string _petmode;
        public string PetMode
        {
            get { return _petmode; }
            set { _petmode = value; }
        }

        private string _petname;
        public string PetName
        {
            get { return _petname; }
            set { _petname = value; }
        }

        private string _petpz;
        public string PetPZ
        {
            get { return _petpz; }
            set { _petpz = value; }
        }

        /// <summary>
        /// Kept as a string rather than a number, so no arithmetic or range check applies; whatever
        /// text a caller assigns comes back unchanged.
        /// </summary>
        private string _petage;
        public string PetAge
        {
            get { return _petage; }
            set { _petage = value; }
        }

        private string _petsex;
        public string PetSex
        {
            get { return _petsex; }
            set { _petsex = value; }
        }

        private string _petjy;
        public string PetJY
        {
            get { return _petjy; }
            set { _petjy = value; }
        }

        private string _samplingpart;
        public string SamplingPart
        {
            get { return _samplingpart; }
            set { _samplingpart = value; }
        }

        private string _sampleitem;
        public string SampleItem
        {
            get { return _sampleitem; }
            set { _sampleitem = value; }
        }

        private string _checkitem;
        public string CheckItem
        {
            get { return _checkitem; }
            set { _checkitem = value; }
        }

        private string _medicinalhistory;
        public string MedicinalHistory
        {
            get { return _medicinalhistory; }
            set { _medicinalhistory = value; }
        }

        /// <summary>
        /// Any string is accepted; this class defines no set of allowed status values and does not
        /// relate Status to QueryStatus.
        /// </summary>
        private string _status;
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Independent of SentToLibrary below; setting one leaves the other as it was.
        /// </summary>
        private string _sendtolibraryaddress;
        public string SendToLibraryAddress
        {
            get { return _sendtolibraryaddress; }
            set { _sendtolibraryaddress = value; }
        }

        /// <summary>
        /// Nullable so that a missing pet id is null rather than 0; PetID == 5 yields false when it
        /// is null, by C#'s lifted comparison.
        /// </summary>
        private int? _petid;
        public int? PetID
        {
            get { return _petid; }
            set { _petid = value; }
        }

        /// <summary>
        /// Each ...Str field in this group is stored separately from its matching ...Value field;
        /// the class keeps no pairing or length agreement between them.
        /// </summary>
        private string _samplestr;
        public string SampleStr
        {
            get { return _samplestr; }
            set { _samplestr = value; }
        }

        private string _samplevalue;
        public string SampleValue
        {
            get { return _samplevalue; }
            set { _samplevalue = value; }
        }

        private string _normalcheckstr;
        public string NormalCheckStr
        {
            get { return _normalcheckstr; }
            set { _normalcheckstr = value; }
        }

        private string _normalcheckvalue;
        public string NormalCheckValue
        {
            get { return _normalcheckvalue; }
            set { _normalcheckvalue = value; }
        }

        private string _advcheckstr;
        public string AdvCheckStr
        {
            get { return _advcheckstr; }
            set { _advcheckstr = value; }
        }

        private string _advcheckvalue;
        public string AdvCheckValue
        {
            get { return _advcheckvalue; }
            set { _advcheckvalue = value; }
        }

        private string _medictreatmentcode;
        public string MedicTreatmentCode
        {
            get { return _medictreatmentcode; }
            set { _medictreatmentcode = value; }
        }

        private string _lastsheetno;
        public string LastSheetNo
        {
            get { return _lastsheetno; }
            set { _lastsheetno = value; }
        }

        /// <summary>
        /// Plain DateTime, so an instance whose creator never sets it reads back DateTime.MinValue
        /// rather than null; the same holds for ModifiedOn.
        /// </summary>
        private DateTime _createdon;
        public DateTime CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }

        private string _createdby;
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        private DateTime _modifiedon;
        public DateTime ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        private string _modifiedby;
        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }

        /// <summary>
        /// Separate from Status; both are free strings with no shared rule in this class.
        /// </summary>
        private string _querystatus;
        public string QueryStatus
        {
            get { return _querystatus; }
            set { _querystatus = value; }
        }

        /// <summary>
        /// Nullable int, held alongside the string GestCode below; the two are stored independently
        /// and nothing here keeps them consistent.
        /// </summary>
        private int? _guestid;
        public int? GuestID
        {
            get { return _guestid; }
            set { _guestid = value; }
        }
        private string _senttolibrary;
        public string SentToLibrary
        {
            get { return _senttolibrary; }
            set { _senttolibrary = value; }
        }


        private string _gestcode;
        public string GestCode
        {
            get { return _gestcode; }
            set { _gestcode = value; }
        }

        /// <summary>
        /// An int that defaults to 0 on a new instance; the setter takes any int, so nothing limits
        /// it to a two-state flag.
        /// </summary>
        private int _isdeleted;
        public int IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
