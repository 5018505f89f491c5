using System;

namespace QUADARIO.PHM.Model
{
	//MenuButton
	[System.Serializable]
	public class MenuButton
	{
		#region Model
		private int _id;
		/// <summary>
		/// MFMCode links the button to MenuFunModule. MFMName is a separate copy and does not
		/// follow changes to the module's name.
		/// </summary>
		private string _mfmcode;
		private string _mfmname;
		private string _buttonname;
		private string _buttoncode;
		private string _buttondesc;
		/// <summary>
		/// This is a nullable short, unlike the bool? Status in Role. Null is neither of the two
		/// listed states.
		/// </summary>
		private short? _status;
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
		/// 功能模块编码
		/// </summary>
		public string MFMCode
		{
			set{ _mfmcode=value;}
			get{return _mfmcode;}
		}
		/// <summary>
		/// 功能模块名称
		/// </summary>
		public string MFMName
		{
			set{ _mfmname=value;}
			get{return _mfmname;}
		}
		/// <summary>
		/// 按钮名称
		/// </summary>
		public string ButtonName
		{
			set{ _buttonname=value;}
			get{return _buttonname;}
		}
		/// <summary>
		/// 按钮编号
		/// </summary>
		public string ButtonCode
		{
			set{ _buttoncode=value;}
			get{return _buttoncode;}
		}
		/// <summary>
		/// 按钮描述
		/// </summary>
		public string ButtonDesc
		{
			set{ _buttondesc=value;}
			get{return _buttondesc;}
		}
		/// <summary>
		/// 状态 0：禁用 1：启用
		/// </summary>
		public short? Status
		{
			set{ _status=value;}
			get{return _status;}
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
