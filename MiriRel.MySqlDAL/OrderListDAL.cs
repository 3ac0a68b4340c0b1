/*
 * Stores and queries orders in the orderlist table for OrderListModel through DbHelperMySQL. Add
 * and Update are parameterized writes that succeed only on a positive affected-row count. The two
 * single-order lookups join room on o.rid=r.id to find orders by room number and keep only the
 * highest o.id, and GetModel also requires the status text "未处理". GetList and GetRecordCount build
 * their SQL from a hid and a caller-supplied condition string. DataRowToModel maps the seven order
 * columns back into a model.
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
	/// 数据访问类:orderlist
	/// </summary>
	public class OrderListDAL:IOrderList
	{
		public OrderListDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.OrderListModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into orderlist(");
			// id is not inserted, so model.ID plays no part in Add.
			strSql.Append("hid,mid,rid,intotime,leavetime,status)");
			strSql.Append(" values (");
			strSql.Append("@hid,@mid,@rid,@intotime,@leavetime,@status)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@mid", MySqlDbType.Int32,11),
					new MySqlParameter("@rid", MySqlDbType.Int32,11),
					new MySqlParameter("@intotime", MySqlDbType.DateTime),
					new MySqlParameter("@leavetime", MySqlDbType.DateTime),
					new MySqlParameter("@status", MySqlDbType.VarChar,10)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Mid;
			parameters[2].Value = model.Rid;
			parameters[3].Value = model.IntoTime;
			parameters[4].Value = model.LeaveTime;
			parameters[5].Value = model.Status;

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
		public bool Update(MiriRel.Model.OrderListModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update orderlist set ");
			strSql.Append("hid=@hid,");
			strSql.Append("mid=@mid,");
			strSql.Append("rid=@rid,");
			strSql.Append("intotime=@intotime,");
			strSql.Append("leavetime=@leavetime,");
			strSql.Append("status=@status");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@mid", MySqlDbType.Int32,11),
					new MySqlParameter("@rid", MySqlDbType.Int32,11),
					new MySqlParameter("@intotime", MySqlDbType.DateTime),
					new MySqlParameter("@leavetime", MySqlDbType.DateTime),
					new MySqlParameter("@status", MySqlDbType.VarChar,10),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Mid;
			parameters[2].Value = model.Rid;
			parameters[3].Value = model.IntoTime;
			parameters[4].Value = model.LeaveTime;
			parameters[5].Value = model.Status;
			// ID is the last parameter and only selects the row to rewrite.
			parameters[6].Value = model.ID;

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
		/// 房间最近一条未处理的订单
		/// </summary>
		public MiriRel.Model.OrderListModel GetModel(string roomnum)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select o.id,o.hid,o.mid,o.rid,o.intotime,o.leavetime,o.status from orderlist as o,room as r ");
			// Rooms are matched on r.num alone, so orders under any hid whose room carries that
			// number compete; order by o.id desc with limit 0,1 keeps just the newest matching
			// order.
			strSql.Append(" where o.rid=r.id and r.num=@roomnum and o.status='未处理' order by o.id desc limit 0,1");
			MySqlParameter[] parameters = {
					new MySqlParameter("@roomnum", MySqlDbType.VarChar,20)};
			parameters[0].Value = roomnum;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// If the room has no order with that status, the method returns null.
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
		/// 房间最近一条订单
		/// </summary>
		public MiriRel.Model.OrderListModel GetLastModel(string roomnum)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select o.id,o.hid,o.mid,o.rid,o.intotime,o.leavetime,o.status from orderlist as o,room as r ");
			// Same join as GetModel but without the status condition, so the newest order of any
			// status is returned, or null if the room has none.
			strSql.Append(" where o.rid=r.id and r.num=@roomnum order by o.id desc limit 0,1");
			MySqlParameter[] parameters = {
					new MySqlParameter("@roomnum", MySqlDbType.VarChar,20)};
			parameters[0].Value = roomnum;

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
		/// 获得订单列表（含房间号、会员名与电话）
		/// </summary>
		public DataSet GetList(int hid, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select o.id,o.hid,o.mid,o.rid,o.intotime,o.leavetime,o.status,r.num as roomnum,m.name,m.phone ");
			// hid is concatenated as an int literal; the three-table inner join drops orders whose
			// member or room row is missing.
			strSql.Append(" FROM orderlist as o,room as r,member as m where o.rid=r.id and o.mid=m.id and o.hid=" + hid);
			// strWhere must be non-null; a blank one adds nothing, otherwise it is ANDed in
			// verbatim and may refer to aliases o, r and m. For example, hid 2 with "o.status='x'"
			// ends in "o.hid=2 and o.status='x' order by o.id desc".
			if (strWhere.Trim() != "")
			{
				strSql.Append(" and " + strWhere);
			}
			strSql.Append(" order by o.id desc");
			return DbHelperMySQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetRecordCount(int hid, string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Only orderlist o is in this FROM, so a strWhere that names r or m, valid for
			// GetList, is rejected by MySQL here; the count also includes orders that GetList's
			// join would drop.
			strSql.Append("select count(1) FROM orderlist as o where o.hid=" + hid);
			if (strWhere.Trim() != "")
			{
				strSql.Append(" and " + strWhere);
			}
			object obj = DbHelperMySQL.GetSingle(strSql.ToString());
			// A null scalar maps to 0; otherwise the count(1) value is converted with
			// Convert.ToInt32.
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
		public MiriRel.Model.OrderListModel DataRowToModel(DataRow row)
		{
			// Only the seven orderlist columns are read, so the extra GetList columns (roomnum,
			// name, phone) are ignored; a null row yields a default model.
			MiriRel.Model.OrderListModel model=new MiriRel.Model.OrderListModel();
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
				if(row["mid"]!=null && row["mid"].ToString()!="")
				{
					model.Mid=int.Parse(row["mid"].ToString());
				}
				if(row["rid"]!=null && row["rid"].ToString()!="")
				{
					model.Rid=int.Parse(row["rid"].ToString());
				}
				// NULL times arrive as DBNull with empty text, so the check leaves IntoTime or
				// LeaveTime at its default rather than letting DateTime.Parse throw.
				if(row["intotime"]!=null && row["intotime"].ToString()!="")
				{
					model.IntoTime=DateTime.Parse(row["intotime"].ToString());
				}
				if(row["leavetime"]!=null && row["leavetime"].ToString()!="")
				{
					model.LeaveTime=DateTime.Parse(row["leavetime"].ToString());
				}
				if(row["status"]!=null)
				{
					model.Status=row["status"].ToString();
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
