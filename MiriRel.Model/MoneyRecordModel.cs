/*
 * Holds one money record whose members are all non-nullable, so unset ones read 0 and OppDate
 * reads DateTime.MinValue instead of null.
 */
using System;
namespace MiriRel.Model
{
	public class MoneyRecordModel
	{

		#region Model
		private int _id;
		private int _mid;
        private DateTime _oppdate;
		private decimal _oppnum;
		private int _aid;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int Mid
		{
			set{ _mid=value;}
			get{return _mid;}
		}
		public DateTime OppDate
		{
			set{ _oppdate=value;}
			get{return _oppdate;}
		}
		public decimal OppNum
		{
			set{ _oppnum=value;}
			get{return _oppnum;}
		}
		public int Aid
		{
			set{ _aid=value;}
			get{return _aid;}
		}
		#endregion Model
	}
}
