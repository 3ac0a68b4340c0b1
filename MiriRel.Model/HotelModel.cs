/*
 * Serializable holder for one hotel row that HotelDAL reads from and writes to the hotel table;
 * properties simply wrap their backing fields, with no validation.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// hotel:实体类
	/// </summary>
	[Serializable]
	public class HotelModel
	{
		public HotelModel()
		{}
		#region Model
		private int _id;
		private string _name;
		private string _type;
		private string _contract;
		private string _tel;
		/// <summary>
		/// Id stays 0 until set, and HotelDAL.Update uses it to pick the row.
		/// </summary>
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string Type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public string Contract
		{
			set{ _contract=value;}
			get{return _contract;}
		}
		public string Tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		#endregion Model

	}
}
