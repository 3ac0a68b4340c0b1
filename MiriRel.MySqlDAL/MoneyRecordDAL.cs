/*
 * Writes moneyrecord rows from MoneyRecordModel through DbHelperMySQL: Add inserts and Update
 * rewrites by Id, each reporting success only for a positive affected-row count. DataRowToModel
 * converts a row with id, mid, oppdate, oppnum and aid columns back into a model. Update and
 * DataRowToModel go beyond the single Add that IMoneyRecord declares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MiriRel.IDAL;
using MiriRel.DBHelper;
using MySql.Data.MySqlClient;
using MiriRel.Model;
namespace MiriRel.MySqlDAL
{
	/// <summary>
	/// 数据访问类:moneyrecord
	/// </summary>
	public class MoneyRecordDAL:IMoneyRecord
	{
		public MoneyRecordDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.MoneyRecordModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into moneyrecord(");
			// Id is left out of the insert, so any value already in model.Id is not stored.
			strSql.Append("mid,oppdate,oppnum,aid)");
			strSql.Append(" values (");
			strSql.Append("@mid,@oppdate,@oppnum,@aid)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@mid", MySqlDbType.Int32,11),
					new MySqlParameter("@oppdate", MySqlDbType.DateTime),
					new MySqlParameter("@oppnum", MySqlDbType.Decimal),
					new MySqlParameter("@aid", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Mid;
			parameters[1].Value = model.OppDate;
			parameters[2].Value = model.OppNum;
			parameters[3].Value = model.Aid;

			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(MiriRel.Model.MoneyRecordModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update moneyrecord set ");
			strSql.Append("mid=@mid,");
			strSql.Append("oppdate=@oppdate,");
			strSql.Append("oppnum=@oppnum,");
			strSql.Append("aid=@aid");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@mid", MySqlDbType.Int32,11),
					new MySqlParameter("@oppdate", MySqlDbType.DateTime),
					new MySqlParameter("@oppnum", MySqlDbType.Decimal),
					new MySqlParameter("@aid", MySqlDbType.Int32,11),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Mid;
			parameters[1].Value = model.OppDate;
			parameters[2].Value = model.OppNum;
			parameters[3].Value = model.Aid;
			// Id fills only the where clause; a record that does not exist yields false.
			parameters[4].Value = model.Id;

			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.MoneyRecordModel DataRowToModel(DataRow row)
		{
			MiriRel.Model.MoneyRecordModel model=new MiriRel.Model.MoneyRecordModel();
			if (row != null)
			{
				// Each numeric or date column is parsed only when its text is non-empty, so a NULL
				// (DBNull, text "") leaves that property at its default instead of throwing.
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.Id=int.Parse(row["id"].ToString());
				}
				if(row["mid"]!=null && row["mid"].ToString()!="")
				{
					model.Mid=int.Parse(row["mid"].ToString());
				}
				if(row["oppdate"]!=null && row["oppdate"].ToString()!="")
				{
					// oppdate is parsed from its string form with DateTime.Parse, so the round
					// trip goes through the current culture's date format.
					model.OppDate=DateTime.Parse(row["oppdate"].ToString());
				}
				if(row["oppnum"]!=null && row["oppnum"].ToString()!="")
				{
					// oppnum likewise goes through decimal.Parse of its text; for example, a
					// stored 12.50 becomes 12.50m.
					model.OppNum=decimal.Parse(row["oppnum"].ToString());
				}
				if(row["aid"]!=null && row["aid"].ToString()!="")
				{
					model.Aid=int.Parse(row["aid"].ToString());
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
