/*
 * Holds one t_HotelInto record as a serializable entity. Each property reads and writes one
 * private field with no checks, so any value, including null, is stored exactly as given. Most
 * value members are nullable, so an unset column can stay null.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// t_HotelInto:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class HotelIntoModel
	{
		public HotelIntoModel()
		{}
		#region Model
		private int _id;
		private int? _hid;
		private string _mid;
		private string _roomnum;
		private DateTime? _intotime;
		private DateTime? _leavetime;
		private string _paytype;
		private decimal? _price;
		private decimal? _totalprice;
		/// <summary>
		/// Point, Foregift and PointID start at 0 rather than null, so a new instance reports 0
		/// until a value is assigned. Assigning null still clears them.
		/// </summary>
		private int? _point=0;
		private int? _foregift=0;
		private int? _pointID=0;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? Hid
		{
			set{ _hid=value;}
			get{return _hid;}
		}
		public string Mid
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		public string RoomNum
		{
			set{ _roomnum=value;}
			get{return _roomnum;}
		}
		public DateTime? IntoTime
		{
			set{ _intotime=value;}
			get{return _intotime;}
		}
		public DateTime? LeaveTime
		{
			set{ _leavetime=value;}
			get{return _leavetime;}
		}
		public string PayType
		{
			set{ _paytype=value;}
			get{return _paytype;}
		}
		public decimal? Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal? TotalPrice
		{
			set{ _totalprice=value;}
			get{return _totalprice;}
		}
		public int? Point
		{
			set{ _point=value;}
			get{return _point;}
		}
		public int? Foregift
		{
			set{ _foregift=value;}
			get{return _foregift;}
		}
		public int? PointID
		{
			set{ _pointID=value;}
			get{return _pointID;}
		}
		#endregion Model

	}
}
