/*
 * Persists HotelTypeModel rows in the hoteltype table through DbHelperMySQL. Writes are
 * parameterized and succeed only when at least one row is affected, and GetModel maps the first
 * row found by id or returns null. Exists checks a name over the whole table regardless of hid,
 * and GetAllList returns every row ordered by id as a raw DataSet.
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
	/// 数据访问类:hoteltype
	/// </summary>
	public class HotelTypeDAL:IHotelType
	{
		public HotelTypeDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.HotelTypeModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hoteltype(");
			// Only hid and name are written; model.ID is ignored on insert.
			strSql.Append("hid,name)");
			strSql.Append(" values (");
			strSql.Append("@hid,@name)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Name;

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
		public bool Update(MiriRel.Model.HotelTypeModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hoteltype set ");
			strSql.Append("hid=@hid,");
			strSql.Append("name=@name");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Name;
			// ID selects the row and is the last parameter; this update can change hid like any
			// other column.
			parameters[2].Value = model.ID;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hoteltype ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			// An id with no row deletes nothing and returns false.
			parameters[0].Value = id;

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
		public MiriRel.Model.HotelTypeModel GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,name from hoteltype ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// An unknown id returns null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 是否存在该类型
		/// </summary>
		public bool Exists(string name)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hoteltype");
			// There is no hid condition, so a name already used under any hid counts as existing.
			strSql.Append(" where name=@name");
			MySqlParameter[] parameters = {
					new MySqlParameter("@name", MySqlDbType.VarChar,20)};
			parameters[0].Value = name;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得全部酒店类型
		/// </summary>
		public DataSet GetAllList()
		{
			StringBuilder strSql=new StringBuilder();
			// Not filtered by hid, so every hotel's types come back together; the parameterless
			// Query overload is used because nothing is bound.
			strSql.Append("select id,hid,name from hoteltype order by id");
			return DbHelperMySQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.HotelTypeModel DataRowToModel(DataRow row)
		{
			// A null row gives a model whose properties keep their defaults; the empty-string
			// checks keep NULL numeric columns away from int.Parse.
			MiriRel.Model.HotelTypeModel model=new MiriRel.Model.HotelTypeModel();
			if (row != null)
			{
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.ID=int.Parse(row["id"].ToString());
				}
				if(row["hid"]!=null && row["hid"].ToString()!="")
				{
					model.Hid=int.Parse(row["hid"].ToString());
				}
				// A NULL name becomes an empty string, since DBNull.ToString returns one.
				if(row["name"]!=null)
				{
					model.Name=row["name"].ToString();
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
