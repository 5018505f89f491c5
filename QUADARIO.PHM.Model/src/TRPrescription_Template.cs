/*
 * Holds the same template header fields as Prescription_Template plus a Suggest text, as a
 * separate serializable class with no shared base, so a field added to one class does not appear
 * in the other. Each property passes values straight to its private field.
 */
using System;

namespace QUADARIO.PHM.Model
{
	//TRPrescription_Template
	[System.Serializable]
	public class TRPrescription_Template
	{
		#region Model
		private int _id;
		private int? _typeid;
		private string _typeno;
		private string _templateno;
		private string _templatename;
		private string _barcode;
		private int? _gestid;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
		/// <summary>
		/// Suggest is the only field not found in Prescription_Template; it stays null until a
		/// caller sets it.
		/// </summary>
		private string _suggest;
		/// <summary>
		/// IsDeleted is an int, not a bool, so any integer can be stored; a new instance starts at
		/// 0.
		/// </summary>
		private int _isdeleted;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? TypeID
		{
			set{ _typeid=value;}
			get{return _typeid;}
		}
		public string TypeNo
		{
			set{ _typeno=value;}
			get{return _typeno;}
		}
		public string TemplateNo
		{
			set{ _templateno=value;}
			get{return _templateno;}
		}
		public string TemplateName
		{
			set{ _templatename=value;}
			get{return _templatename;}
		}
		public string BarCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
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
		/// 处方建议
		/// </summary>
		public string Suggest
		{
			set{ _suggest=value;}
			get{return _suggest;}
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
