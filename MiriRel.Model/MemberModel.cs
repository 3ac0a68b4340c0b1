/*
 * Holds one t_Member record whose properties store and return private fields unchanged, with no
 * validation of Password, IDNumber, Phone or any other value. Fields without an initializer start
 * as null.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// t_Member:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class MemberModel
	{
		public MemberModel()
		{}
		#region Model
		private int _id;
		private int? _hid;
		private string _name;
		private string _password;
		private string _idnumber;
		private string _phone;
		private string _sex;
		private int? _age;
		/// <summary>
		/// Point and Money start at zero, so a newly built member reads 0 for both instead of null.
		/// </summary>
		private int? _point=0;
		private decimal? _money=0M;
		/// <summary>
		/// Lock starts with a fixed non-empty text, and Type, Source and Address start as empty
		/// strings, so callers reading them before assignment get text rather than null.
		/// </summary>
		private string _lock="解锁";
		private string _type="";
		private string _source="";
		private string _address="";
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
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string IDNumber
		{
			set{ _idnumber=value;}
			get{return _idnumber;}
		}
		public string Phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public int? Age
		{
			set{ _age=value;}
			get{return _age;}
		}
		public int? Point
		{
			set{ _point=value;}
			get{return _point;}
		}
		public decimal? Money
		{
			set{ _money=value;}
			get{return _money;}
		}
		public string Lock
		{
			set{ _lock=value;}
			get{return _lock;}
		}
		public string Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string Source
		{
			set{ _source=value;}
			get{return _source;}
		}
		public string Address
		{
			set{ _address=value;}
			get{return _address;}
		}
		#endregion Model

	}
}
