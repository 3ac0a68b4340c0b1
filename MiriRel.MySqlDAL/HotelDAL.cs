/*
 * Reads and writes the hotel table for HotelModel through DbHelperMySQL. Add, Update and Delete
 * send parameterized statements and succeed only on a positive affected-row count, while GetModel
 * returns the first row mapped by DataRowToModel or null. Exists checks a name across the whole
 * table. GetListLike returns a raw DataSet of hotels whose name contains a keyword, optionally
 * limited to one type.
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
	/// 数据访问类:hotel
	/// </summary>
	public class HotelDAL:IHotel
	{
		public HotelDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.HotelModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hotel(");
			// Id is not part of the insert, so model.Id is ignored here and the method does not
			// report the id the new row receives.
			strSql.Append("name,`type`,contract,tel)");
			strSql.Append(" values (");
			strSql.Append("@name,@type,@contract,@tel)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@name", MySqlDbType.VarChar,50),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@contract", MySqlDbType.VarChar,20),
					new MySqlParameter("@tel", MySqlDbType.VarChar,20)};
			parameters[0].Value = model.Name;
			parameters[1].Value = model.Type;
			parameters[2].Value = model.Contract;
			parameters[3].Value = model.Tel;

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
		public bool Update(MiriRel.Model.HotelModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hotel set ");
			strSql.Append("name=@name,");
			strSql.Append("`type`=@type,");
			strSql.Append("contract=@contract,");
			strSql.Append("tel=@tel");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@name", MySqlDbType.VarChar,50),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@contract", MySqlDbType.VarChar,20),
					new MySqlParameter("@tel", MySqlDbType.VarChar,20),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Name;
			parameters[1].Value = model.Type;
			parameters[2].Value = model.Contract;
			parameters[3].Value = model.Tel;
			// Id goes only into the where clause; Update never changes a hotel row's id itself.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hotel ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			// An absent id deletes nothing and returns false.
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
		public MiriRel.Model.HotelModel GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,name,`type`,contract,tel from hotel ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Null signals that no hotel has that id; otherwise the first row becomes the model.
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
		/// 是否存在该酒店名称
		/// </summary>
		public bool Exists(string name)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hotel");
			// The name is compared by equality over every hotel, not per type.
			strSql.Append(" where name=@name");
			MySqlParameter[] parameters = {
					new MySqlParameter("@name", MySqlDbType.VarChar,50)};
			parameters[0].Value = name;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 按名称关键字查找酒店（type 为空时不限类型）
		/// </summary>
		public DataSet GetListLike(string type, string key)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,name,`type`,contract,tel from hotel ");
			strSql.Append(" where name like @key");
			// type is trimmed only for this test: a blank or whitespace-only type adds no type
			// filter, while a non-blank type is compared untrimmed. type must not be null, since
			// Trim is called on it.
			if (type.Trim() != "")
			{
				strSql.Append(" and `type`=@type");
			}
			strSql.Append(" order by id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@key", MySqlDbType.VarChar,50),
					new MySqlParameter("@type", MySqlDbType.VarChar,20)};
			// The key is wrapped in % on both sides, so key "sea" becomes "%sea%" and matches any
			// name containing it; an empty or null key gives "%%" and matches every name, and % or
			// _ inside key also act as wildcards.
			parameters[0].Value = "%" + key + "%";
			// @type is always supplied; when the filter above was skipped, the SQL simply never
			// refers to it.
			parameters[1].Value = type;
			return DbHelperMySQL.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.HotelModel DataRowToModel(DataRow row)
		{
			// A null row still yields an empty model with Id 0, and NULL text columns become empty
			// strings because DBNull.ToString is empty.
			MiriRel.Model.HotelModel model=new MiriRel.Model.HotelModel();
			if (row != null)
			{
				// The empty-string test keeps a NULL id from reaching int.Parse.
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.Id=int.Parse(row["id"].ToString());
				}
				if(row["name"]!=null)
				{
					model.Name=row["name"].ToString();
				}
				if(row["type"]!=null)
				{
					model.Type=row["type"].ToString();
				}
				if(row["contract"]!=null)
				{
					model.Contract=row["contract"].ToString();
				}
				if(row["tel"]!=null)
				{
					model.Tel=row["tel"].ToString();
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
