/*
 * Holds one t_HotelType record; each property wraps a private field without checks, and the
 * non-nullable Hid reads 0 when never set.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// t_HotelType:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class HotelTypeModel
	{
		public HotelTypeModel()
		{}
		#region Model
		private int _id;
		private int _hid;
		private string _name;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int Hid
		{
			set{ _hid=value;}
			get{return _hid;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		#endregion Model

	}
}
