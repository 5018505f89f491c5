/*
 * Represents one prescription template header as a serializable set of pass-through properties:
 * its type, number, name, barcode and customer, plus audit stamps. The class holds no item lines;
 * Prescription_TemplateDetail carries its own TemplateID and TemplateNo fields, so rows are linked
 * by matching these values rather than through a collection here.
 */
using System;

namespace QUADARIO.PHM.Model
{
	//Prescription_Template
	[System.Serializable]
	public class Prescription_Template
	{
		#region Model
		private int _id;
		/// <summary>
		/// TypeID and TypeNo both point at a template type, one by number and one by code, matching
		/// the ID and TypeNo of Prescription_TemplateType; nothing here keeps the two consistent.
		/// </summary>
		private int? _typeid;
		private string _typeno;
		private string _templateno;
		private string _templatename;
		private string _barcode;
		/// <summary>
		/// A null GestID simply means no customer ID was set; the class gives null no other
		/// meaning.
		/// </summary>
		private int? _gestid;
		private string _createdby;
		private DateTime? _createdon;
		private string _modifiedby;
		private DateTime? _modifiedon;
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
		/// 模板类型ID（表ID）
		/// </summary>
		public int? TypeID
		{
			set{ _typeid=value;}
			get{return _typeid;}
		}
		/// <summary>
		/// 模板类型编号
		/// </summary>
		public string TypeNo
		{
			set{ _typeno=value;}
			get{return _typeno;}
		}
		/// <summary>
		/// 模板编号
		/// </summary>
		public string TemplateNo
		{
			set{ _templateno=value;}
			get{return _templateno;}
		}
		/// <summary>
		/// 模板名称
		/// </summary>
		public string TemplateName
		{
			set{ _templatename=value;}
			get{return _templatename;}
		}
		/// <summary>
		/// 模板条形码
		/// </summary>
		public string BarCode
		{
			set{ _barcode=value;}
			get{return _barcode;}
		}
		/// <summary>
		/// 客户ID
		/// </summary>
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
