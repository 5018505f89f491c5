/*
 * Holds one Images record for a pet, referenced by both code and nullable ID. It carries the image
 * bytes, a URL, a name, an index, a description, a style and audit fields. Properties store and
 * return values unchanged. Nothing here loads data from the URL or builds one from the other.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类Images
    ///</summary>
    [Serializable]
    public class Images
    {
        /// <summary>
        /// The constructor sets nothing, so ImageData and every other reference member start null,
        /// and ID and IsDeleted start at 0.
        /// </summary>
        public Images()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// PetCode and PetID are separate, and setting one leaves the other untouched.
        /// </summary>
        private string _petcode;
        private int? _petid;
        private string _imagename;
        /// <summary>
        /// The setter keeps the caller's array and the getter hands back that same array without
        /// copying. Writing into the returned array therefore changes this object's image data.
        /// Serialization writes the whole array.
        /// </summary>
        private byte[] _imagedata;
        /// <summary>
        /// Held as text, so ordinal string ordering differs from numeric ordering: "10" sorts
        /// before "9".
        /// </summary>
        private string _imageindex;
        /// <summary>
        /// ImageUrl and ImageData can both be set or both be null. The class requires neither.
        /// </summary>
        private string _imageurl;
        private string _imagedescipt;
        private string _imagestyle;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Non-nullable, so it reads 0 after construction and takes any int assigned.
        /// </summary>
        private int _isdeleted;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 宠物编码
        /// </summary>
        public string PetCode
        {
            set { _petcode = value; }
            get { return _petcode; }
        }
        /// <summary>
        /// 宠物ID
        /// </summary>
        public int? PetID
        {
            set { _petid = value; }
            get { return _petid; }
        }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName
        {
            set { _imagename = value; }
            get { return _imagename; }
        }
        /// <summary>
        /// 图片数据
        /// </summary>
        public byte[] ImageData
        {
            set { _imagedata = value; }
            get { return _imagedata; }
        }
        /// <summary>
        /// 图片索引
        /// </summary>
        public string ImageIndex
        {
            set { _imageindex = value; }
            get { return _imageindex; }
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImageUrl
        {
            set { _imageurl = value; }
            get { return _imageurl; }
        }
        /// <summary>
        /// 图片说明
        /// </summary>
        public string ImageDescipt
        {
            set { _imagedescipt = value; }
            get { return _imagedescipt; }
        }
        /// <summary>
        /// 图片类型
        /// </summary>
        public string ImageStyle
        {
            set { _imagestyle = value; }
            get { return _imagestyle; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreatedOn
        {
            set { _createdon = value; }
            get { return _createdon; }
        }
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string ModifiedBy
        {
            set { _modifiedby = value; }
            get { return _modifiedby; }
        }
        /// <summary>
        /// 最后修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            set { _modifiedon = value; }
            get { return _modifiedon; }
        }
        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDeleted
        {
            set { _isdeleted = value; }
            get { return _isdeleted; }
        }
        #endregion Model
    }
}
