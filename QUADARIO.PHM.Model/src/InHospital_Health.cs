using System;

namespace QUADARIO.PHM.Model
{
	/// <summary>
	/// 住院健康记录表
	/// </summary>
	[Serializable]
	public class InHospital_Health
	{
		/// <summary>
		/// A health note refers to its stay only through the InHospitalNo string. The text is kept
		/// exactly as set, with no trimming or case change.
		/// </summary>
		private int _id;
		/// <summary>
		/// 主键
		/// </summary>		
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _inhospitalno;
		/// <summary>
		/// 住院号
		/// 住院信息表主键
		/// </summary>		
		public string InHospitalNo
		{
			get { return _inhospitalno; }
			set { _inhospitalno = value; }
		}
		private string _remark;
		/// <summary>
		/// 备注
		/// </summary>		
		public string Remark
		{
			get { return _remark; }
			set { _remark = value; }
		}
		private string _createdby;
		/// <summary>
		/// 创建人
		/// </summary>		
		public string CreatedBy
		{
			get { return _createdby; }
			set { _createdby = value; }
		}
		private DateTime? _createdon;
		/// <summary>
		/// 创建时间
		/// </summary>		
		public DateTime? CreatedOn
		{
			get { return _createdon; }
			set { _createdon = value; }
		}
		private string _modifiedby;
		/// <summary>
		/// 修改人
		/// </summary>		
		public string ModifiedBy
		{
			get { return _modifiedby; }
			set { _modifiedby = value; }
		}
		private DateTime? _modifiedon;
		/// <summary>
		/// 修改时间
		/// </summary>		
		public DateTime? ModifiedOn
		{
			get { return _modifiedon; }
			set { _modifiedon = value; }
		}
		/// <summary>
		/// A new instance starts with IsDeleted 0. This type never changes it, so soft deletion
		/// depends on callers writing a value.
		/// </summary>
		private int _isdeleted;
		/// <summary>
		/// 删除标记
		/// </summary>		
		public int IsDeleted
		{
			get { return _isdeleted; }
			set { _isdeleted = value; }
		}
	}
}
