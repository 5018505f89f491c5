using System;

namespace QUADARIO.PHM.Model
{
	//Prescription_TemplateDetail
	[System.Serializable]
	public class Prescription_TemplateDetail
	{
		#region Model
		private int _id;
		/// <summary>
		/// TemplateID and TemplateNo both identify the parent template and are stored separately.
		/// They must refer to the same Prescription_Template.
		/// </summary>
		private int? _templateid;
		private string _templateno;
		/// <summary>
		/// ItemCode, ItemName, SellPrice, RecipeUnit, UseWay and ItemStyle are stored on this row
		/// itself, so changing the ItemType record does not change them.
		/// </summary>
		private string _itemcode;
		private string _itemname;
		/// <summary>
		/// For a line total with lifted arithmetic, ItemNum 3 times SellPrice 12.50 is 37.50. If
		/// either value is null, the product is null, not 0.
		/// </summary>
		private int? _itemnum;
		private decimal? _sellprice;
		private string _recipeunit;
		private string _useway;
		private int? _gestid;
		private string _itemstyle;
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
		/// 模板ID
		/// </summary>
		public int? TemplateID
		{
			set{ _templateid=value;}
			get{return _templateid;}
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
		/// 药品编码
		/// </summary>
		public string ItemCode
		{
			set{ _itemcode=value;}
			get{return _itemcode;}
		}
		/// <summary>
		/// 药品名称
		/// </summary>
		public string ItemName
		{
			set{ _itemname=value;}
			get{return _itemname;}
		}
		/// <summary>
		/// 药品数量
		/// </summary>
		public int? ItemNum
		{
			set{ _itemnum=value;}
			get{return _itemnum;}
		}
		/// <summary>
		/// 药品价格
		/// </summary>
		public decimal? SellPrice
		{
			set{ _sellprice=value;}
			get{return _sellprice;}
		}
		/// <summary>
		/// 药品单位
		/// </summary>
		public string RecipeUnit
		{
			set{ _recipeunit=value;}
			get{return _recipeunit;}
		}
		/// <summary>
		/// 药品使用方式
		/// </summary>
		public string UseWay
		{
			set{ _useway=value;}
			get{return _useway;}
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
		/// 剂型
		/// </summary>
		public string ItemStyle
		{
			set{ _itemstyle=value;}
			get{return _itemstyle;}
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
