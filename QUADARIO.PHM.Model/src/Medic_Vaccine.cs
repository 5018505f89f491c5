using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Plain data holder with no validation: every setter stores its value as given. Binary
    /// serialization under [Serializable] records the private field names, so renaming a field
    /// stops previously serialized copies from loading.
    /// </summary>
    [Serializable]
    public class Medic_Vaccine
    {
        ///<summary>主键</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>疫苗分组码</summary>
		///<remarks>public</remarks>
		private string _vaccinegroupcode;
		///<summary>宠物名</summary>
		///<remarks>public</remarks>
		private string _petname;
		///<summary>主人ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _gestid;
		///<summary>主人姓名</summary>
		///<remarks>public</remarks>
		private string _gestname;
		///<summary>主人编号</summary>
		///<remarks>public</remarks>
		private string _gestcode;
		///<summary>宠物ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _petid;
		///<summary>手机号码</summary>
		///<remarks>public</remarks>
		private string _mobilephone;
		///<summary>疫苗名称</summary>
		///<remarks>public</remarks>
		private string _itemname;
		///<summary>项目编码</summary>
		///<remarks>public</remarks>
		private string _itemcode;
		///<summary>价格</summary>
		///<remarks>public</remarks>
		private System.Nullable<decimal> _itemcost;
		///<summary>规格</summary>
		///<remarks>public</remarks>
		private string _itemstandard;
		///<summary>预计接种时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _estimatetime;
		///<summary>实际接种时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _factshoottime;
		///<summary>接种级别</summary>
		///<remarks>public</remarks>
		private string _shootlevelnum;
		///<summary>接种级别</summary>
		///<remarks>public</remarks>
		private string _shootprocess;
		///<summary>间距天数</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _intervalday;
		///<summary>"追加方式:N-未追加;Y-已追加</summary>
		///<remarks>public</remarks>
		private string _addtype;
		///<summary>备注</summary>
		///<remarks>public</remarks>
		private string _remark;
		///<summary>"付款状态:Y-已收费;N-未收费</summary>
		///<remarks>public</remarks>
		private string _paidstatus;
		///<summary>"提示状态:Y-已发;N-未发</summary>
		///<remarks>public</remarks>
		private string _warnstatus;
		///<summary>"接种状态:Y-已接种;N-未接种</summary>
		///<remarks>public</remarks>
		private string _shootstatus;
		///<summary>付款时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _paidtime;
		///<summary>创建人</summary>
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
			// ID is a non-nullable int, so a new instance reads 0 until a key is assigned.
			get { return _id; }
			set { _id=value;  }
		}

		/// <summary>
		/// 疫苗分组码
		/// </summary>
		public string VaccineGroupCode
		{
			get { return _vaccinegroupcode; }
			set { _vaccinegroupcode=value;  }
		}

		/// <summary>
		/// 宠物名
		/// </summary>
		public string PetName
		{
			get { return _petname; }
			set { _petname=value;  }
		}

		/// <summary>
		/// 主人ID
		/// </summary>
		public System.Nullable<int> GestID
		{
			// GestID, GestName, GestCode and MobilePhone are independent fields. Changing one
			// never updates the others.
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
		/// 主人编号
		/// </summary>
		public string GestCode
		{
			get { return _gestcode; }
			set { _gestcode=value;  }
		}

		/// <summary>
		/// 宠物ID
		/// </summary>
		public System.Nullable<int> PetID
		{
			get { return _petid; }
			set { _petid=value;  }
		}

		/// <summary>
		/// 手机号码
		/// </summary>
		public string MobilePhone
		{
			get { return _mobilephone; }
			set { _mobilephone=value;  }
		}

		/// <summary>
		/// 疫苗名称
		/// </summary>
		public string ItemName
		{
			get { return _itemname; }
			set { _itemname=value;  }
		}

		/// <summary>
		/// 项目编码
		/// </summary>
		public string ItemCode
		{
			get { return _itemcode; }
			set { _itemcode=value;  }
		}

		/// <summary>
		/// 价格
		/// </summary>
		public System.Nullable<decimal> ItemCost
		{
			// ItemCost is nullable, so null (no price recorded) is distinct from a price of 0.
			get { return _itemcost; }
			set { _itemcost=value;  }
		}

		/// <summary>
		/// 规格
		/// </summary>
		public string ItemStandard
		{
			get { return _itemstandard; }
			set { _itemstandard=value;  }
		}

		/// <summary>
		/// 预计接种时间
		/// </summary>
		public System.Nullable<System.DateTime> EstimateTime
		{
			// EstimateTime and IntervalDay are stored separately. No date is computed from the
			// interval in this class.
			get { return _estimatetime; }
			set { _estimatetime=value;  }
		}

		/// <summary>
		/// 实际接种时间
		/// </summary>
		public System.Nullable<System.DateTime> FactShootTime
		{
			// FactShootTime stays null until set. Nothing here ties it to ShootStatus becoming
			// "Y".
			get { return _factshoottime; }
			set { _factshoottime=value;  }
		}

		/// <summary>
		/// 接种级别
		/// </summary>
		public string ShootLevelNum
		{
			get { return _shootlevelnum; }
			set { _shootlevelnum=value;  }
		}

		/// <summary>
		/// 接种级别
		/// </summary>
		public string ShootProcess
		{
			get { return _shootprocess; }
			set { _shootprocess=value;  }
		}

		/// <summary>
		/// 间距天数
		/// </summary>
		public System.Nullable<int> IntervalDay
		{
			get { return _intervalday; }
			set { _intervalday=value;  }
		}

		/// <summary>
		/// "追加方式:N-未追加;Y-已追加"
		/// </summary>
		public string AddType
		{
			// AddType, PaidStatus, WarnStatus and ShootStatus are free strings. The Y/N codes in
			// their summaries are not enforced, and a new instance holds null rather than "N".
			// String == is case-sensitive, so "y" does not match "Y".
			get { return _addtype; }
			set { _addtype=value;  }
		}

		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get { return _remark; }
			set { _remark=value;  }
		}

		/// <summary>
		/// "付款状态:Y-已收费;N-未收费"
		/// </summary>
		public string PaidStatus
		{
			get { return _paidstatus; }
			set { _paidstatus=value;  }
		}

		/// <summary>
		/// "提示状态:Y-已发;N-未发"
		/// </summary>
		public string WarnStatus
		{
			get { return _warnstatus; }
			set { _warnstatus=value;  }
		}

		/// <summary>
		/// "接种状态:Y-已接种;N-未接种"
		/// </summary>
		public string ShootStatus
		{
			get { return _shootstatus; }
			set { _shootstatus=value;  }
		}

		/// <summary>
		/// 付款时间
		/// </summary>
		public System.Nullable<System.DateTime> PaidTime
		{
			// PaidTime is not set when PaidStatus changes, so the caller must write both.
			get { return _paidtime; }
			set { _paidtime=value;  }
		}

		/// <summary>
		/// 创建人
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
			// IsDeleted is non-nullable, so a freshly built record reads 0 here until set.
			get { return _isdeleted; }
			set { _isdeleted=value;  }
		}
    }
}
