/*
 * Maps rows of the roomtype table (id, hid, name) to RoomTypeModel using parameterized SQL that
 * DbHelperMySQL runs. Add, Update and Delete each build one statement, set the parameter values by
 * array index, and return true when the affected-row count is above zero. GetModel and GetAllList
 * run queries, and GetModel passes the first row it gets to DataRowToModel. Exists checks for a
 * name within one hotel, so the same type name can appear under different hotels.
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
	/// 数据访问类:roomtype
	/// </summary>
	public class RoomTypeDAL:IRoomType
	{
		public RoomTypeDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.RoomTypeModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into roomtype(");
			// id is not inserted. After Add, the new row's id has to be read back, for example
			// through GetAllList as the tests do.
			strSql.Append("hid,name)");
			strSql.Append(" values (");
			strSql.Append("@hid,@name)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20)};
			// Values are set by position, so index 0 must stay @hid and index 1 @name. If the
			// array is reordered without changing these lines, the columns get swapped values.
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Name;

			// A count of 0 returns false. Exceptions from the helper are not caught here and reach
			// the caller.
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
		public bool Update(MiriRel.Model.RoomTypeModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update roomtype set ");
			strSql.Append("hid=@hid,");
			strSql.Append("name=@name");
			// Only the row whose id equals model.ID is changed. If no row matches, the count is 0
			// and Update returns false.
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Name;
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
			strSql.Append("delete from roomtype ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			// An id that is not in the table deletes nothing and returns false; it does not throw.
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
		public MiriRel.Model.RoomTypeModel GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,name from roomtype ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// If no row matches, the method returns null, not an empty model. Callers and tests
			// check for this with Assert.Null.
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
		/// 酒店中是否存在该类型
		/// </summary>
		public bool Exists(int hid, string name)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from roomtype");
			// The filter uses both hid and name. A type called 大床房 in hotel 5 therefore does not
			// count as existing for hotel 100005.
			strSql.Append(" where hid=@hid and name=@name");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20)};
			parameters[0].Value = hid;
			parameters[1].Value = name;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 获得酒店的全部房间类型
		/// </summary>
		public DataSet GetAllList(int hid)
		{
			StringBuilder strSql=new StringBuilder();
			// Rows are sorted by id, so the earliest-added type comes first. The tests rely on
			// this when they read Rows[0] after a single Add.
			strSql.Append("select id,hid,name from roomtype where hid=@hid order by id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11)};
			parameters[0].Value = hid;
			return DbHelperMySQL.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.RoomTypeModel DataRowToModel(DataRow row)
		{
			MiriRel.Model.RoomTypeModel model=new MiriRel.Model.RoomTypeModel();
			// A null row gives back a model with default field values, not null.
			if (row != null)
			{
				// DBNull.ToString() returns an empty string, so a NULL id or hid keeps the model's
				// default value instead of making int.Parse throw.
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.ID=int.Parse(row["id"].ToString());
				}
				if(row["hid"]!=null && row["hid"].ToString()!="")
				{
					model.Hid=int.Parse(row["hid"].ToString());
				}
				// name has no empty-string check, so a NULL name becomes "".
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
