/*
 * Holds one t_OrderList record as a serializable entity whose properties pass values straight
 * through to private fields.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// t_OrderList:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OrderListModel
	{
		public OrderListModel()
		{}
		#region Model
		private int _id;
		private int? _mid;
		/// <summary>
		/// Hid is a non-nullable int, so it reads 0 when never set. Mid, Rid and the two times stay
		/// null until assigned, and Status starts null too.
		/// </summary>
		private int _hid;
		private int? _rid;
		private DateTime? _intotime;
		private DateTime? _leavetime;
		private string _status;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? Mid
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		public int Hid
		{
			set{ _hid=value;}
			get{return _hid;}
		}
		public int? Rid
		{
			set{ _rid=value;}
			get{return _rid;}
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
		public string Status
		{
			set{ _status=value;}
			get{return _status;}
		}
		#endregion Model

	}
}
