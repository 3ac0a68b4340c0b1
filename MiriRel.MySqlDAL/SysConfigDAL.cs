/*
 * Stores each hotel's points settings (hid, moneytopoint, pointtoservice) in sysconfig and maps
 * them to SysConfigModel through DbHelperMySQL. Add and Update return true when a row is affected.
 * GetModel looks up a config by hotel id, not by row id, and converts the first matching row with
 * DataRowToModel. Because Update matches on id, the normal order is Add, then GetModel, then
 * Update.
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
	/// 数据访问类:sysconfig
	/// </summary>
	public class SysConfigDAL:ISysConfig
	{
		public SysConfigDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.SysConfigModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into sysconfig(");
			// id is not inserted. Update needs the id that GetModel reads back, not the object
			// that was passed to Add.
			strSql.Append("hid,moneytopoint,pointtoservice)");
			strSql.Append(" values (");
			strSql.Append("@hid,@moneytopoint,@pointtoservice)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@moneytopoint", MySqlDbType.Decimal),
					new MySqlParameter("@pointtoservice", MySqlDbType.Decimal)};
			parameters[0].Value = model.hid;
			parameters[1].Value = model.moneytopoint;
			parameters[2].Value = model.pointtoservice;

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
		public bool Update(MiriRel.Model.SysConfigModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update sysconfig set ");
			strSql.Append("hid=@hid,");
			strSql.Append("moneytopoint=@moneytopoint,");
			strSql.Append("pointtoservice=@pointtoservice");
			// hid is written as well, so model.hid must still hold the hotel the row belongs to.
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@moneytopoint", MySqlDbType.Decimal),
					new MySqlParameter("@pointtoservice", MySqlDbType.Decimal),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.hid;
			parameters[1].Value = model.moneytopoint;
			parameters[2].Value = model.pointtoservice;
			parameters[3].Value = model.id;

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
		/// 得到酒店的配置
		/// </summary>
		public MiriRel.Model.SysConfigModel GetModel(int hid)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,moneytopoint,pointtoservice from sysconfig ");
			// If one hotel has several rows, ordering by id with limit 0,1 returns the lowest id.
			// For example, rows with ids 7 and 9 for hid 3 make GetModel(3) return id 7.
			strSql.Append(" where hid=@hid order by id limit 0,1");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11)};
			parameters[0].Value = hid;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				// A hotel with no config row gives null, and callers have to handle that case.
				return null;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.SysConfigModel DataRowToModel(DataRow row)
		{
			MiriRel.Model.SysConfigModel model=new MiriRel.Model.SysConfigModel();
			if (row != null)
			{
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.id=int.Parse(row["id"].ToString());
				}
				if(row["hid"]!=null && row["hid"].ToString()!="")
				{
					model.hid=int.Parse(row["hid"].ToString());
				}
				if(row["moneytopoint"]!=null && row["moneytopoint"].ToString()!="")
				{
					// Empty and NULL values are skipped, so the model keeps its default decimal
					// value.
					model.moneytopoint=decimal.Parse(row["moneytopoint"].ToString());
				}
				if(row["pointtoservice"]!=null && row["pointtoservice"].ToString()!="")
				{
					model.pointtoservice=decimal.Parse(row["pointtoservice"].ToString());
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
