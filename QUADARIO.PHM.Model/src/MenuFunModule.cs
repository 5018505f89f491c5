using System;

namespace QUADARIO.PHM.Model
{
	//MenuFunModule
	[System.Serializable]
	public class MenuFunModule
	{
		#region Model
		/// <summary>
		/// This record has no numeric ID. MFMCode is its key, and both ParentCode and
		/// MenuButton.MFMCode refer to a module by this string.
		/// </summary>
		private string _mfmcode;
		private string _mfmname;
		private string _parentcode;
		private string _mfmlocation;
		/// <summary>
		/// This field is not nullable, so a new instance has level 0, which is not one of the
		/// listed levels, until it is set.
		/// </summary>
		private int _mfmlevel;
		private short? _mfmtype;
		private string _mfmdesc;
		private short? _mfmstatus;
		/// <summary>
		/// Test with IsModalWindow == true so that null counts as no. Reading .Value throws when
		/// the value is null.
		/// </summary>
		private bool? _ismodalwindow;
		/// <summary>
		/// When LINQ OrderBy sorts on this int?, modules whose Sort is null come before all
		/// numbered modules.
		/// </summary>
		private int? _sort;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		private int _isdeleted;
		/// <summary>
		/// 功能模块编号（简短且唯一的名称）
		/// </summary>
		public string MFMCode
		{
			set{ _mfmcode=value;}
			get{return _mfmcode;}
		}
		/// <summary>
		/// 功能模块名称
		/// </summary>
		public string MFMName
		{
			set{ _mfmname=value;}
			get{return _mfmname;}
		}
		/// <summary>
		/// 父级的编号
		/// </summary>
		public string ParentCode
		{
			set{ _parentcode=value;}
			get{return _parentcode;}
		}
		/// <summary>
		/// 菜单功能模块的URL ，路由
		/// </summary>
		public string MFMLocation
		{
			set{ _mfmlocation=value;}
			get{return _mfmlocation;}
		}
		/// <summary>
		/// 菜单层级， 父级层级为1，其子级 层级为2，其自级的子级层级为3
		/// </summary>
		public int MFMLevel
		{
			set{ _mfmlevel=value;}
			get{return _mfmlevel;}
		}
		/// <summary>
		/// 菜单功能模块的类型 菜单类型： 0为菜单，1为功能模块
		/// </summary>
		public short? MFMType
		{
			set{ _mfmtype=value;}
			get{return _mfmtype;}
		}
		/// <summary>
		/// 菜单功能模块描述
		/// </summary>
		public string MFMDesc
		{
			set{ _mfmdesc=value;}
			get{return _mfmdesc;}
		}
		/// <summary>
		/// 菜单功能模块的状态  0为禁用，1正常
		/// </summary>
		public short? MFMStatus
		{
			set{ _mfmstatus=value;}
			get{return _mfmstatus;}
		}
		/// <summary>
		/// 是否模态窗口，true:是,false或null:否
		/// </summary>
		public bool? IsModalWindow
		{
			set{ _ismodalwindow=value;}
			get{return _ismodalwindow;}
		}
		/// <summary>
		/// 排序号
		/// </summary>
		public int? Sort
		{
			set{ _sort=value;}
			get{return _sort;}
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
