using System;

namespace QUADARIO.PHM.Model
{
    /// <summary>
    /// Plain data holder. Setters store values unchecked, and renaming a private field breaks
    /// loading of previously binary-serialized copies.
    /// </summary>
    [Serializable]
    public class Medic_VedioExam
    {
        ///<summary>主键</summary>
		///<remarks>public</remarks>
		private int _id;
		///<summary>病例编码</summary>
		///<remarks>public</remarks>
		private string _medicrecordcode;
		///<summary>病例ID</summary>
		///<remarks>public</remarks>
		private System.Nullable<int> _medicrecordid;
		///<summary>项目编码</summary>
		///<remarks>public</remarks>
		private string _itemcode;
		///<summary>费用</summary>
		///<remarks>public</remarks>
		private System.Nullable<decimal> _vedioexamcost;
		///<summary>检查名称</summary>
		///<remarks>public</remarks>
		private string _vediotestname;
		///<summary>检查结果</summary>
		///<remarks>public</remarks>
		private string _vedioresult;
		///<summary>操作医生</summary>
		///<remarks>public</remarks>
		private string _doctor;
		///<summary>检查时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _checktime;
		///<summary>"状态Y-已收费;N-未收费</summary>
		///<remarks>public</remarks>
		private string _status;
		///<summary>付费状态Y-已付款;N-未付款</summary>
		///<remarks>public</remarks>
		private string _paidstatus;
		///<summary>付款时间</summary>
		///<remarks>public</remarks>
		private System.Nullable<System.DateTime> _paidtime;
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
			// ID reads 0 on a new instance until a key is assigned.
			get { return _id; }
			set { _id=value;  }
		}

		/// <summary>
		/// 病例编码
		/// </summary>
		public string MedicRecordCode
		{
			get { return _medicrecordcode; }
			set { _medicrecordcode=value;  }
		}

		/// <summary>
		/// 病例ID
		/// </summary>
		public System.Nullable<int> MedicRecordID
		{
			// MedicRecordID and MedicRecordCode both identify the case record. Nothing here keeps
			// them consistent with each other.
			get { return _medicrecordid; }
			set { _medicrecordid=value;  }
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
		/// 费用
		/// </summary>
		public System.Nullable<decimal> VedioExamCost
		{
			// VedioExamCost is nullable, so a null cost is distinct from a cost of 0.
			get { return _vedioexamcost; }
			set { _vedioexamcost=value;  }
		}

		/// <summary>
		/// 检查名称
		/// </summary>
		public string VedioTestName
		{
			get { return _vediotestname; }
			set { _vediotestname=value;  }
		}

		/// <summary>
		/// 检查结果
		/// </summary>
		public string VedioResult
		{
			get { return _vedioresult; }
			set { _vedioresult=value;  }
		}

		/// <summary>
		/// 操作医生
		/// </summary>
		public string Doctor
		{
			get { return _doctor; }
			set { _doctor=value;  }
		}

		/// <summary>
		/// 检查时间
		/// </summary>
		public System.Nullable<System.DateTime> CheckTime
		{
			get { return _checktime; }
			set { _checktime=value;  }
		}

		/// <summary>
		/// "状态Y-已收费;N-未收费
		/// </summary>
		public string Status
		{
			// Status and PaidStatus are separate strings with similar Y/N meanings. Setting one
			// leaves the other unchanged, and neither checks that its value is Y or N.
			get { return _status; }
			set { _status=value;  }
		}

		/// <summary>
		/// "付费状态Y-已付款;N-未付款
		/// </summary>
		public string PaidStatus
		{
			get { return _paidstatus; }
			set { _paidstatus=value;  }
		}

		/// <summary>
		/// 付款时间
		/// </summary>
		public System.Nullable<System.DateTime> PaidTime
		{
			// PaidTime is independent of PaidStatus and stays null until written.
			get { return _paidtime; }
			set { _paidtime=value;  }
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
			get { return _isdeleted; }
			set { _isdeleted=value;  }
		}
    }
}
