using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Name/value settings row with no creator fields, only ModifiedOn. Renaming private fields
    /// breaks previously binary-serialized copies.
    /// </summary>
    [Serializable]
    public class MicroSMSConfig
    {
        ///<summary>主键</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>配置名称</summary>
		///<remarks>public</remarks>
		private string _configname;
		///<summary>配置值</summary>
		///<remarks>public</remarks>
		private string _configvalue;
		///<summary>描述</summary>
		///<remarks>public</remarks>
		private string _description;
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
		/// 配置名称
		/// </summary>
		public string ConfigName
		{
			get { return _configname; }
			set { _configname=value;  }
		}

		/// <summary>
		/// 配置值
		/// </summary>
		public string ConfigValue
		{
			// ConfigValue is always a string and may be null. Callers parse any number or flag out
			// of it themselves.
			get { return _configvalue; }
			set { _configvalue=value;  }
		}

		/// <summary>
		/// 描述
		/// </summary>
		public string Description
		{
			get { return _description; }
			set { _description=value;  }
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
