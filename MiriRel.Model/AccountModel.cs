/*
 * Serializable holder for one account row that AccountDAL reads from and writes to the account
 * table; each property only wraps its backing field.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// account:实体类
	/// </summary>
	[Serializable]
	public class AccountModel
	{
		public AccountModel()
		{}
		#region Model
		private int _id;
		private int? _hid;
		private string _account;
		private string _password;
		private string _type;
		/// <summary>
		/// Defaults to the literal "解锁", so an Add with Lock unset stores it; DataRowToModel
		/// replaces it with the column text.
		/// </summary>
		private string _lock="解锁";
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
		public string Account
		{
			set{ _account=value;}
			get{return _account;}
		}
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string Lock
		{
			set{ _lock=value;}
			get{return _lock;}
		}
		#endregion Model

	}
}
