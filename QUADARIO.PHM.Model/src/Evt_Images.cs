/*
 * Carries one image entry, including its raw bytes, as a serializable set of private fields, each
 * behind a public property whose getter returns the field and whose setter stores the value
 * unchanged. No member validates, loads or saves anything, so every rule about the values lives
 * with the callers that fill the object. The only shared state is the fields themselves, and the
 * properties may be set in any order.
 */
using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// The attribute lets runtime serializers copy the private fields by name, so renaming one
    /// breaks reading data written under the old name.
    /// </summary>
    [Serializable]
    public class Evt_Images
    {
        private Int32 _id;
        private string _enterpriseno;
        private string _petcode;
        /// <summary>
        /// Nullable, so an unknown pet id stays null rather than becoming 0.
        /// </summary>
        private Int32? _petid;
        private string _imagename;
        private byte[] _imagedata;
        private string _imageindex;
        private string _imageurl;
        private string _imagedescipt;
        private string _imagestyle;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        private Int32 _isdeleted;

        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string EnterpriseNo
        {
            get { return _enterpriseno; }
            set { _enterpriseno = value; }
        }

        public string PetCode
        {
            get { return _petcode; }
            set { _petcode = value; }
        }

        public Int32? PetID
        {
            get { return _petid; }
            set { _petid = value; }
        }

        public string ImageName
        {
            get { return _imagename; }
            set { _imagename = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself and the setter keeps the caller's array, so
        /// writing into either one changes this object's bytes.
        /// </summary>
        public byte[] ImageData
        {
            get { return _imagedata; }
            set { _imagedata = value; }
        }

        public string ImageIndex
        {
            get { return _imageindex; }
            set { _imageindex = value; }
        }

        public string ImageUrl
        {
            get { return _imageurl; }
            set { _imageurl = value; }
        }

        public string ImageDescipt
        {
            get { return _imagedescipt; }
            set { _imagedescipt = value; }
        }

        public string ImageStyle
        {
            get { return _imagestyle; }
            set { _imagestyle = value; }
        }

        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        public DateTime? CreatedOn
        {
            get { return _createdon; }
            set { _createdon = value; }
        }

        public string ModifiedBy
        {
            get { return _modifiedby; }
            set { _modifiedby = value; }
        }

        public DateTime? ModifiedOn
        {
            get { return _modifiedon; }
            set { _modifiedon = value; }
        }

        /// <summary>
        /// An Int32 rather than a bool, so any integer is accepted; a new instance starts at 0.
        /// </summary>
        public Int32 IsDeleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
    }
}
