using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// The fields cover birthdays, money, vaccines and stock levels. None is required, and every
    /// setter stores its value as given. Renaming private fields breaks previously serialized
    /// copies.
    /// </summary>
    [Serializable]
    public class Prompt
    {
        ///<summary>主键</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>配置ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _configid;
		///<summary>关键字编码</summary>
		///<remarks>public</remarks>
		private string _keycode;
		///<summary>关键字ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _relationid;
		///<summary>客户ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _gestid;
		///<summary>客户姓名</summary>
		///<remarks>public</remarks>
		private string _gestname;
		///<summary>性别</summary>
		///<remarks>public</remarks>
		private string _sex;
		///<summary>宠物编码</summary>
		///<remarks>public</remarks>
		private string _petid;
		///<summary>宠物名称</summary>
		///<remarks>public</remarks>
		private string _petname;
		///<summary>生日</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _birthday;
		///<summary>阳历生日</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _birthdate;
		///<summary>距离天数</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _days;
		///<summary>余款</summary>
		///<remarks>public</remarks>
		private string _cageno;
		///<summary>单位</summary>
		///<remarks>public</remarks>
		private string _packageunit;
		///<summary>项目名称</summary>
		///<remarks>public</remarks>
		private string _itemname;
		///<summary>总金额</summary>
		///<remarks>public</remarks>
		private System.Nullable<decimal> _totalmoney;
		///<summary>已金额</summary>
		///<remarks>public</remarks>
		private System.Nullable<decimal> _inputmoney;
		///<summary>开始时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _starttime;
		///<summary>结束时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _endtime;
		///<summary>疫苗程序</summary>
		///<remarks>public</remarks>
		private string _shootprocess;
		///<summary>手机号</summary>
		///<remarks>public</remarks>
		private string _mobilephone;
		///<summary>"发送状态,Y-已发送;N-未发送</summary>
		///<remarks>public</remarks>
		private string _sendstatus;
		///<summary>提示类型</summary>
		///<remarks>public</remarks>
		private string _prompttype;
		///<summary>状态,A-已发送,B-接种中,C-已接种</summary>
		///<remarks>public</remarks>
		private string _status;
		///<summary>数量</summary>
		///<remarks>public</remarks>
		private string _itemcount;
		///<summary>仓库</summary>
		///<remarks>public</remarks>
		private string _warehouse;
		///<summary>女密度上限</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _uplimit;
		///<summary>女密度下限</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _downlimit;
		///<summary>接种状态,Y-已接种</summary>
		///<remarks>public</remarks>
		private string _shootstatus;
		///<summary>"创建人</summary>
		///<remarks>public</remarks>
		private string _createdby;
		///<summary>创建时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _createdon;
		///<summary>修改人</summary>
		///<remarks>public</remarks>
		private string _modifiedby;
		///<summary>修改时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _modifiedon;
		///<summary>删除标记</summary>
		///<remarks>public</remarks>
		private int _isdeleted;
		/// <summary>
		/// 主键
		/// </summary>
		public int ID
		{
			get { return _id; }
			set { _id=value;  }
		}

		/// <summary>
		/// 配置ID
		/// </summary>
		public System.Nullable<int> ConfigID
		{
			get { return _configid; }
			set { _configid=value;  }
		}

		/// <summary>
		/// 关键字编码
		/// </summary>
		public string KeyCode
		{
			get { return _keycode; }
			set { _keycode=value;  }
		}

		/// <summary>
		/// 关键字ID
		/// </summary>
		public System.Nullable<int> RelationID
		{
			get { return _relationid; }
			set { _relationid=value;  }
		}

		/// <summary>
		/// 客户ID
		/// </summary>
		public System.Nullable<int> GestID
		{
			get { return _gestid; }
			set { _gestid=value;  }
		}

		/// <summary>
		/// 客户姓名
		/// </summary>
		public string GestName
		{
			get { return _gestname; }
			set { _gestname=value;  }
		}

		/// <summary>
		/// 性别
		/// </summary>
		public string Sex
		{
			get { return _sex; }
			set { _sex=value;  }
		}

		/// <summary>
		/// 宠物编码
		/// </summary>
		public string PetID
		{
			// PetID here is a string, unlike the nullable int PetID on Medic_Vaccine and
			// Store_DirectSell, so matching them needs a conversion.
			get { return _petid; }
			set { _petid=value;  }
		}

		/// <summary>
		/// 宠物名称
		/// </summary>
		public string PetName
		{
			get { return _petname; }
			set { _petname=value;  }
		}

		/// <summary>
		/// 生日
		/// </summary>
		public System.Nullable<System.DateTime> Birthday
		{
			// Birthday and Birthdate are separate values. Nothing here derives one from the other.
			get { return _birthday; }
			set { _birthday=value;  }
		}

		/// <summary>
		/// 阳历生日
		/// </summary>
		public System.Nullable<System.DateTime> Birthdate
		{
			get { return _birthdate; }
			set { _birthdate=value;  }
		}

		/// <summary>
		/// 距离天数
		/// </summary>
		public System.Nullable<int> Days
		{
			// Days is nullable and unchecked, so it can hold null or a negative number.
			get { return _days; }
			set { _days=value;  }
		}

		/// <summary>
		/// 余款
		/// </summary>
		public string CageNo
		{
			get { return _cageno; }
			set { _cageno=value;  }
		}

		/// <summary>
		/// 单位
		/// </summary>
		public string PackageUnit
		{
			get { return _packageunit; }
			set { _packageunit=value;  }
		}

		/// <summary>
		/// 项目名称
		/// </summary>
		public string ItemName
		{
			get { return _itemname; }
			set { _itemname=value;  }
		}

		/// <summary>
		/// 总金额
		/// </summary>
		public System.Nullable<decimal> TotalMoney
		{
			// No balance is computed here. TotalMoney minus InputMoney, for example 300.00 minus
			// 120.00 giving 180.00, yields null if either side is null.
			get { return _totalmoney; }
			set { _totalmoney=value;  }
		}

		/// <summary>
		/// 已金额
		/// </summary>
		public System.Nullable<decimal> InputMoney
		{
			get { return _inputmoney; }
			set { _inputmoney=value;  }
		}

		/// <summary>
		/// 开始时间
		/// </summary>
		public System.Nullable<System.DateTime> StartTime
		{
			// StartTime and EndTime are not checked for order, so EndTime may precede StartTime.
			get { return _starttime; }
			set { _starttime=value;  }
		}

		/// <summary>
		/// 结束时间
		/// </summary>
		public System.Nullable<System.DateTime> EndTime
		{
			get { return _endtime; }
			set { _endtime=value;  }
		}

		/// <summary>
		/// 疫苗程序
		/// </summary>
		public string ShootProcess
		{
			get { return _shootprocess; }
			set { _shootprocess=value;  }
		}

		/// <summary>
		/// 手机号
		/// </summary>
		public string MobilePhone
		{
			get { return _mobilephone; }
			set { _mobilephone=value;  }
		}

		/// <summary>
		/// "发送状态,Y-已发送;N-未发送
		/// </summary>
		public string SendStatus
		{
			// SendStatus (Y/N), Status (A/B/C) and ShootStatus (Y) are unenforced strings, and
			// each holds null on a new instance.
			get { return _sendstatus; }
			set { _sendstatus=value;  }
		}

		/// <summary>
		/// 提示类型
		/// </summary>
		public string PromptType
		{
			get { return _prompttype; }
			set { _prompttype=value;  }
		}

		/// <summary>
		/// 状态,A-已发送,B-接种中,C-已接种
		/// </summary>
		public string Status
		{
			get { return _status; }
			set { _status=value;  }
		}

		/// <summary>
		/// 数量
		/// </summary>
		public string ItemCount
		{
			// ItemCount is a string, so it must be parsed before arithmetic and may hold
			// non-numeric text.
			get { return _itemcount; }
			set { _itemcount=value;  }
		}

		/// <summary>
		/// 仓库
		/// </summary>
		public string WareHouse
		{
			get { return _warehouse; }
			set { _warehouse=value;  }
		}

		/// <summary>
		/// 女密度上限
		/// </summary>
		public System.Nullable<int> UpLimit
		{
			// UpLimit and DownLimit are not checked against each other, and either may be null. A
			// comparison such as x < DownLimit is false when DownLimit is null.
			get { return _uplimit; }
			set { _uplimit=value;  }
		}

		/// <summary>
		/// 女密度下限
		/// </summary>
		public System.Nullable<int> DownLimit
		{
			get { return _downlimit; }
			set { _downlimit=value;  }
		}

		/// <summary>
		/// 接种状态,Y-已接种
		/// </summary>
		public string ShootStatus
		{
			get { return _shootstatus; }
			set { _shootstatus=value;  }
		}

		/// <summary>
		/// "创建人
		/// </summary>
		public string CreatedBy
		{
			get { return _createdby; }
			set { _createdby=value;  }
		}

		/// <summary>
		/// 创建时间
		/// </summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get { return _createdon; }
			set { _createdon=value;  }
		}

		/// <summary>
		/// 修改人
		/// </summary>
		public string ModifiedBy
		{
			get { return _modifiedby; }
			set { _modifiedby=value;  }
		}

		/// <summary>
		/// 修改时间
		/// </summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get { return _modifiedon; }
			set { _modifiedon=value;  }
		}

		/// <summary>
		/// 删除标记
		/// </summary>
		public int IsDeleted
		{
			// IsDeleted is non-nullable and reads 0 until set.
			get { return _isdeleted; }
			set { _isdeleted=value;  }
		}
    }
}
