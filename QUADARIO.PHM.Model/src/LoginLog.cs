/*
 * Holds one login attempt as a serializable set of fields. Each property reads and writes its own
 * private field with no checks, so values pass through exactly as callers set them. Nullable types
 * let a record leave organization, success flag, terminal type and times unset, while ID and
 * IsDeleted are plain ints that start at 0.
 */
using System;
namespace QUADARIO.PHM.Model
{
    //LoginLog
    [System.Serializable]
    public class LoginLog
    {
        #region Model
		private int _id;
		private string _useraccount;
		private string _cputoken;
		private int? _dealerorgid;
		private string _hostip;
		/// <summary>
		/// IsSucceed has three states: true, false, and null when no outcome was stored, so a test
		/// such as "== false" does not catch null.
		/// </summary>
		private bool? _issucceed;
		private short? _apptype;
		private string _browser;
		private DateTime? _logintime;
		/// <summary>
		/// CreateOn is separate from LoginTime, and the class fills neither itself, so both stay
		/// null until a caller sets them.
		/// </summary>
		private DateTime? _createon;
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
		/// 登录用户名 
		/// </summary>
		public string UserAccount
		{
			set{ _useraccount=value;}
			get{return _useraccount;}
		}
		/// <summary>
		/// CPU串码
		/// </summary>
		public string CPUToken
		{
			set{ _cputoken=value;}
			get{return _cputoken;}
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
		/// 访问IP
		/// </summary>
		public string HostIP
		{
			set{ _hostip=value;}
			get{return _hostip;}
		}
		/// <summary>
		/// 是否登录成功
		/// </summary>
		public bool? IsSucceed
		{
			set{ _issucceed=value;}
			get{return _issucceed;}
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
		/// 浏览器类型
		/// </summary>
		public string Browser
		{
			set{ _browser=value;}
			get{return _browser;}
		}
		/// <summary>
		/// 登录时间
		/// </summary>
		public DateTime? LoginTime
		{
			set{ _logintime=value;}
			get{return _logintime;}
		}
		/// <summary>
		/// 数据创建日期
		/// </summary>
		public DateTime? CreateOn
		{
			set{ _createon=value;}
			get{return _createon;}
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
