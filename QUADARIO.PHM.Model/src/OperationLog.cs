using System;
namespace QUADARIO.PHM.Model
{
    //OperationLog
    [System.Serializable]
    public class OperationLog
    {
        #region Model
		private int _id;
		private string _fundesc;
		private string _mfmcode;
		/// <summary>
		/// Name-based mapping to storage must use the spelling TalbeName exactly.
		/// </summary>
		private string _talbename;
		/// <summary>
		/// This is a string, so the integer ID of a record in this namespace must be converted to
		/// text before it is stored here.
		/// </summary>
		private string _primkey;
		private short? _optype;
		private string _content;
		/// <summary>
		/// This is nullable here, but Persons.OrgID is an int. Assigning OrgID to this field is
		/// implicit. Going the other way needs .Value, which throws when the value is null.
		/// </summary>
		private int? _dealerorgid;
		private string _operationby;
		private short? _apptype;
		private DateTime? _operationon;
		private DateTime? _createdon;
		private int _isdeleted;
		/// <summary>
		/// 主鍵
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 功能描述
		/// </summary>
		public string FunDesc
		{
			set{ _fundesc=value;}
			get{return _fundesc;}
		}
		/// <summary>
		/// 功能模块编码
		/// </summary>
		public string MFMCode
		{
			set{ _mfmcode=value;}
			get{return _mfmcode;}
		}
		/// <summary>
		/// 操作表名
		/// </summary>
		public string TalbeName
		{
			set{ _talbename=value;}
			get{return _talbename;}
		}
		/// <summary>
		/// 主键Guid
		/// </summary>
		public string PrimKey
		{
			set{ _primkey=value;}
			get{return _primkey;}
		}
		/// <summary>
		/// 操作类型
		/// </summary>
		public short? OpType
		{
			set{ _optype=value;}
			get{return _optype;}
		}
		/// <summary>
		/// 操作内容
		/// </summary>
		public string Content
		{
			set{ _content=value;}
			get{return _content;}
		}
		/// <summary>
		/// 机构ID
		/// </summary>
		public int? DealerOrgID
		{
			set{ _dealerorgid=value;}
			get{return _dealerorgid;}
		}
		/// <summary>
		/// 操作者
		/// </summary>
		public string OperationBy
		{
			set{ _operationby=value;}
			get{return _operationby;}
		}
		/// <summary>
		/// 操作终端类型
		/// </summary>
		public short? AppType
		{
			set{ _apptype=value;}
			get{return _apptype;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime? OperationOn
		{
			set{ _operationon=value;}
			get{return _operationon;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime? CreatedOn
		{
			set{ _createdon=value;}
			get{return _createdon;}
		}
		/// <summary>
		/// 删除标识
		/// </summary>
		public int IsDeleted
		{
			set{ _isdeleted=value;}
			get{return _isdeleted;}
		}
		#endregion Model

    }
}
