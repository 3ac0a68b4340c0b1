/*
 * Maps the room table to RoomModel through DbHelperMySQL, using the model's lowercase members for
 * eleven columns. Add, Update and Delete send parameterized statements and succeed only on a
 * positive affected-row count. Lookups by id or by hid plus num return the first row converted by
 * DataRowToModel, or null. GetList, GetModelList and GetRecordCount share one pattern: a hid
 * literal plus an optional raw condition ANDed on. GetModelList reuses GetList, so for the same
 * input both see the same filtered, id-ordered rows.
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
	/// 数据访问类:room
	/// </summary>
	public class RoomDAL:IRoom
	{
		public RoomDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.RoomModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into room(");
			// Backticks quote type as an identifier; id is omitted, so model.id has no effect on
			// insert.
			strSql.Append("hid,num,picurl,`type`,price,memberprice,stageprice,description,status,imgs)");
			strSql.Append(" values (");
			strSql.Append("@hid,@num,@picurl,@type,@price,@memberprice,@stageprice,@description,@status,@imgs)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@num", MySqlDbType.VarChar,20),
					new MySqlParameter("@picurl", MySqlDbType.VarChar,255),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@price", MySqlDbType.Decimal),
					new MySqlParameter("@memberprice", MySqlDbType.Decimal),
					new MySqlParameter("@stageprice", MySqlDbType.Decimal),
					new MySqlParameter("@description", MySqlDbType.VarChar,255),
					new MySqlParameter("@status", MySqlDbType.VarChar,10),
					new MySqlParameter("@imgs", MySqlDbType.VarChar,255)};
			// The ten values are assigned by index and must stay aligned with the parameter array,
			// with @imgs last at index 9.
			parameters[0].Value = model.hid;
			parameters[1].Value = model.num;
			parameters[2].Value = model.picurl;
			parameters[3].Value = model.type;
			parameters[4].Value = model.price;
			parameters[5].Value = model.memberprice;
			parameters[6].Value = model.stageprice;
			parameters[7].Value = model.description;
			parameters[8].Value = model.status;
			parameters[9].Value = model.imgs;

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
		public bool Update(MiriRel.Model.RoomModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update room set ");
			strSql.Append("hid=@hid,");
			strSql.Append("num=@num,");
			strSql.Append("picurl=@picurl,");
			strSql.Append("`type`=@type,");
			strSql.Append("price=@price,");
			strSql.Append("memberprice=@memberprice,");
			strSql.Append("stageprice=@stageprice,");
			strSql.Append("description=@description,");
			strSql.Append("status=@status,");
			strSql.Append("imgs=@imgs");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@num", MySqlDbType.VarChar,20),
					new MySqlParameter("@picurl", MySqlDbType.VarChar,255),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@price", MySqlDbType.Decimal),
					new MySqlParameter("@memberprice", MySqlDbType.Decimal),
					new MySqlParameter("@stageprice", MySqlDbType.Decimal),
					new MySqlParameter("@description", MySqlDbType.VarChar,255),
					new MySqlParameter("@status", MySqlDbType.VarChar,10),
					new MySqlParameter("@imgs", MySqlDbType.VarChar,255),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.hid;
			parameters[1].Value = model.num;
			parameters[2].Value = model.picurl;
			parameters[3].Value = model.type;
			parameters[4].Value = model.price;
			parameters[5].Value = model.memberprice;
			parameters[6].Value = model.stageprice;
			parameters[7].Value = model.description;
			parameters[8].Value = model.status;
			parameters[9].Value = model.imgs;
			// id is index 10, the only parameter not written to a column; it picks the row, so an
			// unknown id updates nothing and gives false.
			parameters[10].Value = model.id;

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
			strSql.Append("delete from room ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			// An id that is absent deletes zero rows and returns false.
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
		public MiriRel.Model.RoomModel GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,num,picurl,`type`,price,memberprice,stageprice,description,status,imgs from room ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Null means no room has that id.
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
		/// 酒店中是否已有此房间号
		/// </summary>
		public bool Exists(int hid, string num)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from room");
			// Scoped to one hid, so the same room number under another hid is not a match.
			strSql.Append(" where hid=@hid and num=@num");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@num", MySqlDbType.VarChar,20)};
			parameters[0].Value = hid;
			parameters[1].Value = num;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 按房间号得到一个对象实体
		/// </summary>
		public MiriRel.Model.RoomModel GetModel(int hid, string num)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,num,picurl,`type`,price,memberprice,stageprice,description,status,imgs from room ");
			// Same lookup key as Exists; if several rows share hid and num, only the first
			// returned row is mapped.
			strSql.Append(" where hid=@hid and num=@num");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@num", MySqlDbType.VarChar,20)};
			parameters[0].Value = hid;
			parameters[1].Value = num;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int hid, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,num,picurl,`type`,price,memberprice,stageprice,description,status,imgs ");
			// hid is concatenated as an int literal, so hid 5 gives "FROM room where hid=5".
			strSql.Append(" FROM room where hid=" + hid);
			// strWhere must not be null because Trim is called on it. A blank value adds no
			// condition; otherwise " and " plus the text is appended verbatim, so "status='x'"
			// yields "where hid=5 and status='x' order by id".
			if (strWhere.Trim() != "")
			{
				strSql.Append(" and " + strWhere);
			}
			strSql.Append(" order by id");
			return DbHelperMySQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<MiriRel.Model.RoomModel> GetModelList(int hid, string strWhere)
		{
			// Delegates the query to GetList, so filtering and id order are identical; an empty
			// result gives an empty list, never null.
			DataSet ds = GetList(hid, strWhere);
			List<MiriRel.Model.RoomModel> list = new List<MiriRel.Model.RoomModel>();
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// Each row becomes a separate model through DataRowToModel.
				list.Add(DataRowToModel(row));
			}
			return list;
		}

		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetRecordCount(int hid, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Builds the same hid and strWhere condition as GetList without the order clause, so
			// for one input the count matches GetList's row count.
			strSql.Append("select count(1) FROM room where hid=" + hid);
			if (strWhere.Trim() != "")
			{
				strSql.Append(" and " + strWhere);
			}
			object obj = DbHelperMySQL.GetSingle(strSql.ToString());
			// A null scalar is reported as 0; otherwise Convert.ToInt32 turns the count(1) result
			// into an int.
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.RoomModel DataRowToModel(DataRow row)
		{
			// A null row returns a default model rather than null.
			MiriRel.Model.RoomModel model=new MiriRel.Model.RoomModel();
			if (row != null)
			{
				// Numeric columns are parsed only when their text is non-empty; a NULL arrives as
				// DBNull, whose ToString is "", so int.Parse never receives it.
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.id=int.Parse(row["id"].ToString());
				}
				if(row["hid"]!=null && row["hid"].ToString()!="")
				{
					model.hid=int.Parse(row["hid"].ToString());
				}
				// Text columns need only the null test; DBNull passes it and becomes an empty
				// string.
				if(row["num"]!=null)
				{
					model.num=row["num"].ToString();
				}
				if(row["picurl"]!=null)
				{
					model.picurl=row["picurl"].ToString();
				}
				if(row["type"]!=null)
				{
					model.type=row["type"].ToString();
				}
				// The three price columns follow the same rule with decimal.Parse: a stored 188.00
				// sets price to 188.00m, while NULL leaves the default.
				if(row["price"]!=null && row["price"].ToString()!="")
				{
					model.price=decimal.Parse(row["price"].ToString());
				}
				if(row["memberprice"]!=null && row["memberprice"].ToString()!="")
				{
					model.memberprice=decimal.Parse(row["memberprice"].ToString());
				}
				if(row["stageprice"]!=null && row["stageprice"].ToString()!="")
				{
					model.stageprice=decimal.Parse(row["stageprice"].ToString());
				}
				if(row["description"]!=null)
				{
					model.description=row["description"].ToString();
				}
				if(row["status"]!=null)
				{
					model.status=row["status"].ToString();
				}
				// The row must carry an imgs column, as every select in this class does; the
				// indexer throws on a column the table lacks.
				if(row["imgs"]!=null)
				{
					model.imgs=row["imgs"].ToString();
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
