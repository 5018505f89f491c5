/*
 * Carries a staff account record: login identity, password, organization, contact details, role
 * flags and audit stamps, all as serializable fields behind get/set pairs with no validation or
 * derived values. Non-nullable ints (ID, LoginAppType, LoginAccountType, OrgID, IsSyncEAS,
 * IsDeleted) start at 0 on a new instance, while the nullable ones start at null, so only the
 * nullable ones can tell "unset" apart from zero. Because the type is marked Serializable, runtime
 * serialization writes the private fields by name, so renaming one changes the serialized shape.
 */
using System;

namespace QUADARIO.PHM.Model
{
	//Persons
	[System.Serializable]
	public class Persons
	{
		#region Model
		private int _id;
		private string _personcode;
		private string _personname;
		/// <summary>
		/// The setter stores the string exactly as given, with no transformation in this class, so
		/// whatever form callers put in is what comes back out and what gets serialized.
		/// </summary>
		private string _password;
		private int _loginapptype;
		/// <summary>
		/// A new instance holds 0 here, which is neither of the two values named in the summary, so
		/// it matches neither option until a caller sets it.
		/// </summary>
		private int _loginaccounttype;
		/// <summary>
		/// Null and 0 are distinct here: null means no count was ever stored, 0 means a stored
		/// count of zero; the class has no increment or reset of its own.
		/// </summary>
		private int? _pwdfailedcount;
		private string _changestartreason;
		private int _orgid;
		private string _idcardtype;
		private string _sex;
		private string _idcardnumber;
		private string _mobilephone;
		private string _emergencyphone;
		private string _officeemail;
		private string _address;
		private string _officeaddress;
		private int? _personstatus;
		/// <summary>
		/// IsDoctor, IsNurse and IsSeller are strings rather than bools, so the class accepts any
		/// text and leaves the meaning of each value to the code that reads it.
		/// </summary>
		private string _isdoctor;
		private string _isnurse;
		private string _isseller;
		/// <summary>
		/// RoleID is text while the ID of the Role class is an int, so matching a person to a role
		/// needs a conversion between the two types.
		/// </summary>
		private string _roleid;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		private string _authorizationcode;
		private int _issynceas;
		private string _status;
		private DateTime? _birthday;
		/// <summary>
		/// PersonRight and the Role class's RoleRight are both free strings; nothing here merges
		/// them or checks one against the other.
		/// </summary>
		private string _personright;
		private int _isdeleted;
		/// <summary>
		/// 主键
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 人员编码（登录账号）
		/// </summary>
		public string PersonCode
		{
			set{ _personcode=value;}
			get{return _personcode;}
		}
		/// <summary>
		/// 人员姓名
		/// </summary>
		public string PersonName
		{
			set{ _personname=value;}
			get{return _personname;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		/// <summary>
		/// 用户登录的终端类型
		/// </summary>
		public int LoginAppType
		{
			set{ _loginapptype=value;}
			get{return _loginapptype;}
		}
		/// <summary>
		/// 用户登录账号，账号类型，1账号可登录、2身份证号可登录
		/// </summary>
		public int LoginAccountType
		{
			set{ _loginaccounttype=value;}
			get{return _loginaccounttype;}
		}
		/// <summary>
		/// 用户密码错误次数
		/// </summary>
		public int? PWDFailedCount
		{
			set{ _pwdfailedcount=value;}
			get{return _pwdfailedcount;}
		}
		/// <summary>
		/// 修改开始日期原因
		/// </summary>
		public string ChangeStartReason
		{
			set{ _changestartreason=value;}
			get{return _changestartreason;}
		}
		/// <summary>
		/// 机构ID
		/// </summary>
		public int OrgID
		{
			set{ _orgid=value;}
			get{return _orgid;}
		}
		/// <summary>
		/// 证件类型
		/// </summary>
		public string IDCardType
		{
			set{ _idcardtype=value;}
			get{return _idcardtype;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		/// <summary>
		/// 身份证号
		/// </summary>
		public string IDCardNumber
		{
			set{ _idcardnumber=value;}
			get{return _idcardnumber;}
		}
		/// <summary>
		/// 手机号码
		/// </summary>
		public string MobilePhone
		{
			set{ _mobilephone=value;}
			get{return _mobilephone;}
		}
		/// <summary>
		/// 紧急联系人
		/// </summary>
		public string EmergencyPhone
		{
			set{ _emergencyphone=value;}
			get{return _emergencyphone;}
		}
		/// <summary>
		/// 邮箱地址
		/// </summary>
		public string OfficeEmail
		{
			set{ _officeemail=value;}
			get{return _officeemail;}
		}
		/// <summary>
		/// 家庭地址
		/// </summary>
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		/// <summary>
		/// 办公地址
		/// </summary>
		public string OfficeAddress
		{
			set{ _officeaddress=value;}
			get{return _officeaddress;}
		}
		/// <summary>
		/// 在职状态
		/// </summary>
		public int? PersonStatus
		{
			set{ _personstatus=value;}
			get{return _personstatus;}
		}
		/// <summary>
		/// 是否是医生
		/// </summary>
		public string IsDoctor
		{
			set{ _isdoctor=value;}
			get{return _isdoctor;}
		}
		/// <summary>
		/// 是否是护士
		/// </summary>
		public string IsNurse
		{
			set{ _isnurse=value;}
			get{return _isnurse;}
		}
		/// <summary>
		/// 是否是销售员
		/// </summary>
		public string IsSeller
		{
			set{ _isseller=value;}
			get{return _isseller;}
		}
		/// <summary>
		/// 角色ID
		/// </summary>
		public string RoleID
		{
			set{ _roleid=value;}
			get{return _roleid;}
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
		/// 授权码
		/// </summary>
		public string AuthorizationCode
		{
			set{ _authorizationcode=value;}
			get{return _authorizationcode;}
		}
		/// <summary>
		/// 是否同步到EAS
		/// </summary>
		public int IsSyncEAS
		{
			set{ _issynceas=value;}
			get{return _issynceas;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		/// <summary>
		/// 出生日期
		/// </summary>
		public DateTime? Birthday
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		/// <summary>
		/// 工作人权限（用于存放菜单权限）
		/// </summary>
		public string PersonRight
		{
			set{ _personright=value;}
			get{return _personright;}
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
