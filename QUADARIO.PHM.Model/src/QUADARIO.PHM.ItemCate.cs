/*
 * Holds one ItemCate record: its number, a parent number, a name, a business type ID, a profit
 * figure and audit fields. Properties only store and return values. Any tree of categories exists
 * only through matching PNo to CateNo strings, and this class holds no parent or child references.
 */
using System;

namespace QUADARIO.PHM.Model
{
    ///<summary>
    ///实体类ItemCate
    ///</summary>
    [Serializable]
    public class ItemCate
    {
        /// <summary>
        /// An empty constructor: ID and IsDeleted read 0, and everything else reads null.
        /// </summary>
        public ItemCate()
        { }
        #region Model
        private int _id;
        private string _cateno;
        /// <summary>
        /// A plain string, not a reference. Nothing here checks that a matching CateNo exists, or
        /// that a category is not its own ancestor.
        /// </summary>
        private string _pno;
        private string _catename;
        /// <summary>
        /// Null means no business type set. Any int is otherwise accepted.
        /// </summary>
        private int? _busitypeid;
        /// <summary>
        /// Nullable and unchecked, and the class never applies it in a calculation.
        /// </summary>
        private decimal? _singleprofit;
        private string _createdby;
        private DateTime? _createdon;
        private string _modifiedby;
        private DateTime? _modifiedon;
        /// <summary>
        /// Starts at 0, and no range is enforced on assignment.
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
        /// 分类编号
        /// </summary>
        public string CateNo
        {
            set { _cateno = value; }
            get { return _cateno; }
        }
        /// <summary>
        /// 父分类编号
        /// </summary>
        public string PNo
        {
            set { _pno = value; }
            get { return _pno; }
        }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string CateName
        {
            set { _catename = value; }
            get { return _catename; }
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        public int? BusiTypeID
        {
            set { _busitypeid = value; }
            get { return _busitypeid; }
        }
        /// <summary>
        /// 提点比例
        /// </summary>
        public decimal? SingleProfit
        {
            set { _singleprofit = value; }
            get { return _singleprofit; }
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
