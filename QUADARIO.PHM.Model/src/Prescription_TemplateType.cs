using System;

namespace QUADARIO.PHM.Model
{
	//Prescription_TemplateType
	[System.Serializable]
	public class Prescription_TemplateType
	{
		#region Model
		/// <summary>
		/// Prescription_Template.TypeID holds this ID, and Prescription_Template.TypeNo holds this
		/// TypeNo.
		/// </summary>
		private int _id;
		/// <summary>
		/// Types form a tree through PNo, which holds the parent's TypeNo. Nothing here stops a
		/// type from naming itself as its parent, so a walk up the tree needs a visited check.
		/// </summary>
		private string _typeno;
		private string _pno;
		private string _typename;
		private int? _gestid;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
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
		/// 模板类型编号
		/// </summary>
		public string TypeNo
		{
			set{ _typeno=value;}
			get{return _typeno;}
		}
		/// <summary>
		/// 模板类型父类
		/// </summary>
		public string PNo
		{
			set{ _pno=value;}
			get{return _pno;}
		}
		/// <summary>
		/// 模板类型名称
		/// </summary>
		public string TypeName
		{
			set{ _typename=value;}
			get{return _typename;}
		}
		/// <summary>
		/// 客户ID
		/// </summary>
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
		}
		/// <summary>
		/// 创建者姓名
		/// </summary>
		public string CreatedBy
		{
			set{ _createdby=value;}
			get{return _createdby;}
		}
		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime? CreatedOn
		{
			set{ _createdon=value;}
			get{return _createdon;}
		}
		/// <summary>
		/// 修改者姓名
		/// </summary>
		public string ModifiedBy
		{
			set{ _modifiedby=value;}
			get{return _modifiedby;}
		}
		/// <summary>
		/// 修改日期
		/// </summary>
		public DateTime? ModifiedOn
		{
			set{ _modifiedon=value;}
			get{return _modifiedon;}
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
