/*
 * Describes one pet: owner link, identity, body measurements, photo, status and audit stamps,
 * stored as serializable private fields behind pass-through get/set pairs. Nullable decimals and
 * dates stay null until set, so a missing measurement is null rather than 0, while ID and
 * IsDeleted are plain ints starting at 0. The class computes nothing, so related fields such as
 * birthday and age, or owner ID and owner code, stay in step only through the code that fills
 * them.
 */
using System;

namespace QUADARIO.PHM.Model
{
	//Pet
	[System.Serializable]
	public class Pet
	{
		#region Model
		private int _id;
		private string _petcode;
		/// <summary>
		/// GestID, GestCode and GestName each hold part of the owner's identity; changing one does
		/// not touch the others.
		/// </summary>
		private int? _gestid;
		private string _gestcode;
		private string _gestname;
		private string _petname;
		private string _petsex;
		private DateTime? _petbirthday;
		/// <summary>
		/// Age is free text and is never derived from PetBirthday here, so the two can disagree.
		/// </summary>
		private string _age;
		private string _petskincolor;
		private string _petrace;
		private string _petbreed;
		private decimal? _petweight;
		private decimal? _petheight;
		private decimal? _petswidth;
		private decimal? _petbodylong;
		private string _sickfilecode;
		private string _birthstatus;
		private string _status;
		/// <summary>
		/// A byte array is a reference type and neither accessor copies it, so a caller who changes
		/// the returned array changes this pet's photo bytes too, and two pets given the same array
		/// share it.
		/// </summary>
		private byte[] _pethead;
		/// <summary>
		/// PetHeadID is a separate nullable int; nothing in this class ties it to the PetHead
		/// bytes, so either can be set without the other.
		/// </summary>
		private int? _petheadid;
		private string _dogbandid;
		/// <summary>
		/// Although the summary lists numbered departments, the property is a string, so it accepts
		/// any text, whether a number or a name.
		/// </summary>
		private string _mdictypename;
		private string _remark;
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
		/// 宠物编码
		/// </summary>
		public string PetCode
		{
			set{ _petcode=value;}
			get{return _petcode;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int? GestID
		{
			set{ _gestid=value;}
			get{return _gestid;}
		}
		/// <summary>
		/// 用户编号
		/// </summary>
		public string GestCode
		{
			set{ _gestcode=value;}
			get{return _gestcode;}
		}
		/// <summary>
		/// 用户姓名
		/// </summary>
		public string GestName
		{
			set{ _gestname=value;}
			get{return _gestname;}
		}
		/// <summary>
		/// 宠物名
		/// </summary>
		public string PetName
		{
			set{ _petname=value;}
			get{return _petname;}
		}
		/// <summary>
		/// 宠物性别
		/// </summary>
		public string PetSex
		{
			set{ _petsex=value;}
			get{return _petsex;}
		}
		/// <summary>
		/// 宠物出生年月
		/// </summary>
		public DateTime? PetBirthday
		{
			set{ _petbirthday=value;}
			get{return _petbirthday;}
		}
		/// <summary>
		/// 宠物年龄
		/// </summary>
		public string Age
		{
			set{ _age=value;}
			get{return _age;}
		}
		/// <summary>
		/// 宠物皮肤颜色
		/// </summary>
		public string PetSkinColor
		{
			set{ _petskincolor=value;}
			get{return _petskincolor;}
		}
		/// <summary>
		/// 种族
		/// </summary>
		public string PetRace
		{
			set{ _petrace=value;}
			get{return _petrace;}
		}
		/// <summary>
		/// 宠物品种
		/// </summary>
		public string PetBreed
		{
			set{ _petbreed=value;}
			get{return _petbreed;}
		}
		/// <summary>
		/// 宠物体重
		/// </summary>
		public decimal? PetWeight
		{
			set{ _petweight=value;}
			get{return _petweight;}
		}
		/// <summary>
		/// 宠物身高
		/// </summary>
		public decimal? PetHeight
		{
			set{ _petheight=value;}
			get{return _petheight;}
		}
		/// <summary>
		/// 宠物胸围
		/// </summary>
		public decimal? PetSWidth
		{
			set{ _petswidth=value;}
			get{return _petswidth;}
		}
		/// <summary>
		/// 宠物身长
		/// </summary>
		public decimal? PetBodyLong
		{
			set{ _petbodylong=value;}
			get{return _petbodylong;}
		}
		/// <summary>
		/// 病历号
		/// </summary>
		public string SickFileCode
		{
			set{ _sickfilecode=value;}
			get{return _sickfilecode;}
		}
		/// <summary>
		/// 出生状态
		/// </summary>
		public string BirthStatus
		{
			set{ _birthstatus=value;}
			get{return _birthstatus;}
		}
		/// <summary>
		/// 领养状态
		/// </summary>
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		public byte[] PetHead
		{
			set{ _pethead=value;}
			get{return _pethead;}
		}
		public int? PetHeadID
		{
			set{ _petheadid=value;}
			get{return _petheadid;}
		}
		/// <summary>
		/// 宠物身上狗牌编号
		/// </summary>
		public string DogBandID
		{
			set{ _dogbandid=value;}
			get{return _dogbandid;}
		}
		/// <summary>
		/// 科室类型：1门诊，2住院治疗,3接种治疗,4四维彩超,5小动物医保,6美容
		/// </summary>
		public string MdicTypeName
		{
			set{ _mdictypename=value;}
			get{return _mdictypename;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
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
