/*
 * Holds one t_Room record with lowercase property names; each property copies its value to or from
 * a private field without checks. Because the class is marked Serializable, serialization based on
 * that attribute stores the private fields, so renaming a field changes the serialized shape.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// t_Room:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class RoomModel
	{
		public RoomModel()
		{}
		#region Model
		private int _id;
		private int? _hid;
		private string _num;
		private string _picurl;
		private string _type;
		/// <summary>
		/// The three price fields start at 0M rather than null, so an unpriced room reads 0 until
		/// set. Assigning null is still accepted.
		/// </summary>
		private decimal? _price= 0M;
		private decimal? _memberprice= 0M;
        private decimal? _stageprice = 0M;
		private string _description;
		private string _status;
        private string _imgs;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int? hid
		{
			set{ _hid=value;}
			get{return _hid;}
		}
		public string num
		{
			set{ _num=value;}
			get{return _num;}
		}
        public string picurl
        {
            set { _picurl = value; }
            get { return _picurl; }
        }
		public string type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public decimal? price
		{
			set{ _price=value;}
			get{return _price;}
		}
		public decimal? memberprice
		{
			set{ _memberprice=value;}
			get{return _memberprice;}
		}
        public decimal? stageprice
        {
            set { _stageprice = value; }
            get { return _stageprice; }
        }
		public string description
		{
			set{ _description=value;}
			get{return _description;}
		}
		public string status
		{
			set{ _status=value;}
			get{return _status;}
		}
        public string imgs
        {
            set { _imgs = value; }
            get { return _imgs; }
        }
		#endregion Model

	}
}
