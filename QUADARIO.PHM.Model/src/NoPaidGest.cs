/*
 * Holds one serializable row of guest contact values, a last paid time, a paid status and a total
 * sum, and does no computation. Each property maps directly onto its private field.
 */
using System;
	
namespace QUADARIO.PHM.Model
{
	[Serializable]
	public class NoPaidGest
	{
		public NoPaidGest()
		{}
		#region Model
		private int _id;
		private string _gestcode;
		private string _gestname;
		private string _mobilephone;
		/// <summary>
		/// LastPaidTime and TotalSum are nullable, so a guest row can carry neither and still
		/// differ from a zero sum.
		/// </summary>
		private DateTime? _lastpaidtime;
		private string _paidstatus;
		private decimal? _totalsum;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string GestCode
		{
			set{ _gestcode=value;}
			get{return _gestcode;}
		}
		public string GestName
		{
			set{ _gestname=value;}
			get{return _gestname;}
		}
		public string MobilePhone
		{
			set{ _mobilephone=value;}
			get{return _mobilephone;}
		}
		public DateTime? LastPaidTime
		{
			set{ _lastpaidtime=value;}
			get{return _lastpaidtime;}
		}
		public string PaidStatus
		{
			set{ _paidstatus=value;}
			get{return _paidstatus;}
		}
		public decimal? TotalSum
		{
			set{ _totalsum=value;}
			get{return _totalsum;}
		}
		#endregion Model

	}
}
