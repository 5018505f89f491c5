using System;

namespace QUADARIO.PHM.Model
{
	//Role
	[System.Serializable]
	public class Role
	{
		#region Model
		/// <summary>
		/// Persons.RoleID is a string, so matching it to this int ID needs a conversion.
		/// </summary>
		private int _id;
		private string _rolecode;
		private string _rolename;
		private string _roledesc;
		/// <summary>
		/// This is free text, and no format is enforced here. Persons.PersonRight is a separate
		/// string.
		/// </summary>
		private string _roleright;
		/// <summary>
		/// This is nullable, and null is neither enabled nor disabled. Test with Status == true,
		/// because Status.Value throws when the value is null.
		/// </summary>
		private bool? _status;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		private int _isdeleted;
		/// <summary>
		/// 主建
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 角色编号
		/// </summary>
		public string RoleCode
		{
			set{ _rolecode=value;}
			get{return _rolecode;}
		}
		/// <summary>
		/// 角色名称
		/// </summary>
		public string RoleName
		{
			set{ _rolename=value;}
			get{return _rolename;}
		}
		/// <summary>
		/// 角色描述
		/// </summary>
		public string RoleDesc
		{
			set{ _roledesc=value;}
			get{return _roledesc;}
		}
		/// <summary>
		/// 角色权限集合
		/// </summary>
		public string RoleRight
		{
			set{ _roleright=value;}
			get{return _roleright;}
		}
		/// <summary>
		/// 状态，true为启用，false为禁用
		/// </summary>
		public bool? Status
		{
			set{ _status=value;}
			get{return _status;}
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
