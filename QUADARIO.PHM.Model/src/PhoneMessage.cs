using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Plain serializable data holder. Setters store values unchecked, and private field names are
    /// part of the serialized form.
    /// </summary>
    [Serializable]
    public class PhoneMessage
    {
        ///<summary>主键</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>主人ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _gestid;
		///<summary>主人姓名</summary>
		///<remarks>public</remarks>
		private string _gestname;
		///<summary>联系电话</summary>
		///<remarks>public</remarks>
		private string _mobilephone;
		///<summary>发送内容</summary>
		///<remarks>public</remarks>
		private string _content;
		///<summary>类型:1-生日,2-医院通知,3-疫苗,4-购物,5-拱手礼,6-停产通知</summary>
		///<remarks>public</remarks>
		private string _prompttype;
		///<summary>关联ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _relationid;
		///<summary>发送状态</summary>
		///<remarks>public</remarks>
		private string _sendstatus;
		///<summary>生日</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _birthday;
		///<summary>发送时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _sendtime;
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
		/// 主人ID
		/// </summary>
		public System.Nullable<int> GestID
		{
			get { return _gestid; }
			set { _gestid=value;  }
		}

		/// <summary>
		/// 主人姓名
		/// </summary>
		public string GestName
		{
			get { return _gestname; }
			set { _gestname=value;  }
		}

		/// <summary>
		/// 联系电话
		/// </summary>
		public string MobilePhone
		{
			get { return _mobilephone; }
			set { _mobilephone=value;  }
		}

		/// <summary>
		/// 发送内容
		/// </summary>
		public string Content
		{
			get { return _content; }
			set { _content=value;  }
		}

		/// <summary>
		/// 类型:1-生日,2-医院通知,3-疫苗,4-购物,5-拱手礼,6-停产通知
		/// </summary>
		public string PromptType
		{
			// PromptType holds the codes 1 to 6 as strings, so comparisons must use "3", not the
			// integer 3. Any other string is also accepted.
			get { return _prompttype; }
			set { _prompttype=value;  }
		}

		/// <summary>
		/// 关联ID
		/// </summary>
		public System.Nullable<int> RelationID
		{
			// RelationID is nullable and is not checked against any record here.
			get { return _relationid; }
			set { _relationid=value;  }
		}

		/// <summary>
		/// 发送状态
		/// </summary>
		public string SendStatus
		{
			// SendStatus is a free string. SendTime is not set when it changes.
			get { return _sendstatus; }
			set { _sendstatus=value;  }
		}

		/// <summary>
		/// 生日
		/// </summary>
		public System.Nullable<System.DateTime> Birthday
		{
			get { return _birthday; }
			set { _birthday=value;  }
		}

		/// <summary>
		/// 发送时间
		/// </summary>
		public System.Nullable<System.DateTime> SendTime
		{
			get { return _sendtime; }
			set { _sendtime=value;  }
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
			get { return _isdeleted; }
			set { _isdeleted=value;  }
		}
    }
}
