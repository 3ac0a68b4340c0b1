/*
 * Holds one SysConfig record whose properties copy values to and from private fields without
 * checks.
 */
using System;
namespace MiriRel.Model
{
	/// <summary>
	/// SysConfig:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SysConfigModel
	{
		public SysConfigModel()
		{}
		#region Model
		private int _id;
		private int? _hid;
		/// <summary>
		/// moneytopoint starts at 1M and pointtoservice at 999999M, so a new instance carries these
		/// values until they are overwritten. Null can still be assigned to either.
		/// </summary>
		private decimal? _moneytopoint=1M;
		private decimal? _pointtoservice=999999M;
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
		public decimal? moneytopoint
		{
			set{ _moneytopoint=value;}
			get{return _moneytopoint;}
		}
		public decimal? pointtoservice
		{
			set{ _pointtoservice=value;}
			get{return _pointtoservice;}
		}
		#endregion Model

	}
}
