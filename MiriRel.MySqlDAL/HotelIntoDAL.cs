/*
 * Reads and writes check-in records in the MySQL table hotelinto and maps them to HotelIntoModel
 * objects. Each method builds its SQL in a StringBuilder, binds MySqlParameter values by array
 * index where it uses parameters, and passes the text to the static DbHelperMySQL helper.
 * Row-returning lookups turn result rows into models through DataRowToModel, while the list, sum
 * and count methods return raw DataSets or scalars. The list, sum and count methods insert the
 * hotel id as a number and append the caller's strWhere text unchanged after " and ". No state is
 * kept between calls, so methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using MiriRel.IDAL;
using MiriRel.DBHelper;
using MySql.Data.MySqlClient;
using MiriRel.Model;
using System.Collections.Generic;
namespace MiriRel.MySqlDAL
{
	/// <summary>
	/// 数据访问类:hotelinto
	/// </summary>
	public class HotelIntoDAL:IHotelInto
	{
		/// <summary>
		/// The class declares no fields, so an instance carries nothing from one call to the next.
		/// </summary>
		public HotelIntoDAL()
        { }
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			// Counts rows with the given primary key and leaves the true/false decision to the
			// helper's Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hotelinto");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)			};
			parameters[0].Value = id;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.HotelIntoModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hotelinto(");
            strSql.Append("hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid)");
			strSql.Append(" values (");
            strSql.Append("@hid,@mid,@roomnum,@intotime,@leavetime,@paytype,@price,@totalprice,@point,@foregift,@pointid)");
			// Values are assigned by position, so this array and the assignments below must stay
			// in the same order; swapping one entry without the other binds a value to the wrong
			// column.
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@mid", MySqlDbType.VarChar,255),
					new MySqlParameter("@roomnum", MySqlDbType.VarChar,20),
					new MySqlParameter("@intotime", MySqlDbType.DateTime),
					new MySqlParameter("@leavetime", MySqlDbType.DateTime),
					new MySqlParameter("@paytype", MySqlDbType.VarChar,10),
					new MySqlParameter("@price", MySqlDbType.Float),
					new MySqlParameter("@totalprice", MySqlDbType.Float),
					new MySqlParameter("@point", MySqlDbType.Int32,11),
					new MySqlParameter("@foregift", MySqlDbType.Int32,11),
                    new MySqlParameter("@pointid", MySqlDbType.Int32,11)};
			// The id column is not inserted, so its value comes from the table, and model.ID is
			// ignored here.
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Mid;
			parameters[2].Value = model.RoomNum;
			parameters[3].Value = model.IntoTime;
			parameters[4].Value = model.LeaveTime;
			parameters[5].Value = model.PayType;
			parameters[6].Value = model.Price;
			parameters[7].Value = model.TotalPrice;
			parameters[8].Value = model.Point;
			parameters[9].Value = model.Foregift;
            parameters[10].Value = model.PointID;

			// Success means the helper reported at least one affected row; zero gives false rather
			// than an exception.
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
		public bool Update(MiriRel.Model.HotelIntoModel model)
		{
			// Every column except id is overwritten, so the caller should start from a complete
			// model, for example one loaded with GetModel, or unset fields replace the stored
			// values with the model's defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hotelinto set ");
			strSql.Append("hid=@hid,");
			strSql.Append("mid=@mid,");
			strSql.Append("roomnum=@roomnum,");
			strSql.Append("intotime=@intotime,");
			strSql.Append("leavetime=@leavetime,");
			strSql.Append("paytype=@paytype,");
			strSql.Append("price=@price,");
			strSql.Append("totalprice=@totalprice,");
			strSql.Append("point=@point,");
			strSql.Append("foregift=@foregift,");
            strSql.Append("pointid=@pointid");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@mid", MySqlDbType.VarChar,255),
					new MySqlParameter("@roomnum", MySqlDbType.VarChar,20),
					new MySqlParameter("@intotime", MySqlDbType.DateTime),
					new MySqlParameter("@leavetime", MySqlDbType.DateTime),
					new MySqlParameter("@paytype", MySqlDbType.VarChar,10),
					new MySqlParameter("@price", MySqlDbType.Float),
					new MySqlParameter("@totalprice", MySqlDbType.Float),
					new MySqlParameter("@point", MySqlDbType.Int32,11),
					new MySqlParameter("@foregift", MySqlDbType.Int32,11),
                    new MySqlParameter("@pointid", MySqlDbType.Int32,11),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Mid;
			parameters[2].Value = model.RoomNum;
			parameters[3].Value = model.IntoTime;
			parameters[4].Value = model.LeaveTime;
			parameters[5].Value = model.PayType;
			parameters[6].Value = model.Price;
			parameters[7].Value = model.TotalPrice;
			parameters[8].Value = model.Point;
			parameters[9].Value = model.Foregift;
            parameters[10].Value = model.PointID;
			// @id is the last entry in the array, index 11, and picks the single row to change.
			parameters[11].Value = model.ID;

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
        /// 更新对应的房间号
        /// </summary>
        public bool UpdateRoomName(int hid, string oldname, string newname)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update hotelinto set ");

            // Renames the room number on every record of that hotel that still holds the old
            // number, not just one record, so past stays follow the new room name.
            strSql.Append("roomnum=@newname");
            strSql.Append(" where hid=@hid and roomnum=@oldname");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@oldname", MySqlDbType.VarChar,20),
                    new MySqlParameter("@newname", MySqlDbType.VarChar,20)};
            parameters[0].Value = hid;
            parameters[1].Value = oldname;
            parameters[2].Value = newname;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no record of that hotel uses oldname, for example if the room was
            // already renamed.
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
			strSql.Append("delete from hotelinto ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int hid, string roomnum, DateTime leavetime)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from hotelinto ");
            // The argument named leavetime is compared with intotime, so this removes that room's
            // check-ins that start strictly after the given moment; a record whose intotime equals
            // it is kept.
            strSql.Append(" where hid=@hid and roomnum=@roomnum and intotime>@leavetime");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32),
                    new MySqlParameter("@roomnum", MySqlDbType.VarChar,20),
                    new MySqlParameter("@leavetime", MySqlDbType.DateTime)
			};
            parameters[0].Value = hid;
            parameters[1].Value = roomnum;
            parameters[2].Value = leavetime;

            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(), parameters);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hotelinto ");
			// idlist is placed inside the parentheses as it stands, so it must be a
			// comma-separated list of ids; "3,7,9" yields "where id in (3,7,9)".
			strSql.Append(" where id in ("+idlist + ")  ");
			// Uses the helper overload that takes only SQL text, since no parameters are bound
			// here.
			int rows=DbHelperMySQL.ExecuteSql(strSql.ToString());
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteHotel(int hid)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes every record of the hotel, not one; false means the hotel had no records.
            strSql.Append("delete from hotelinto ");
            strSql.Append(" where hid=@hid");
            MySqlParameter[] parameters = {									
					new MySqlParameter("@hid", MySqlDbType.Int32)};
            parameters[0].Value = hid;
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString(),parameters);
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
		public MiriRel.Model.HotelIntoModel GetModel(int id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid from hotelinto ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// Only the first table of the DataSet is read, and null is returned when the id does
			// not exist.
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
        /// 根据日期获得对象实体
        /// </summary>
        public MiriRel.Model.HotelIntoModel GetModel(int hid, string roomnum, DateTime dt)
        {
            // Formats dt as text and parses it back to get the first and last second of dt's day;
            // a dt at 14:30 gives midnight and 23:59:59 of that same day.
            DateTime start = Convert.ToDateTime(dt.ToString("yyyy-MM-dd 00:00:00"));
            DateTime end = Convert.ToDateTime(dt.ToString("yyyy-MM-dd 23:59:59"));

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid from hotelinto ");
            // Matches records whose leavetime falls on that day; ordering by id descending makes
            // the first row the most recently inserted such record.
            strSql.Append(" where hid=@hid and roomnum=@roomnum and leavetime>=@start and leavetime<=@end order by id desc");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@hid", MySqlDbType.Int32),
                    new MySqlParameter("@roomnum", MySqlDbType.VarChar,20),
					new MySqlParameter("@start", MySqlDbType.DateTime),
					new MySqlParameter("@end", MySqlDbType.DateTime)};
            parameters[0].Value = hid;
            parameters[1].Value = roomnum;
            parameters[2].Value = start;
            parameters[3].Value = end;
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据日期获得对象集合
        /// </summary>
        public List<HotelIntoModel> GetModels(int hid, string roomnum, DateTime dt)
        {
            // Same day bounds as the single-record GetModel overload above.
            DateTime start = Convert.ToDateTime(dt.ToString("yyyy-MM-dd 00:00:00"));
            DateTime end = Convert.ToDateTime(dt.ToString("yyyy-MM-dd 23:59:59"));

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid from hotelinto ");
            strSql.Append(" where hid=@hid and roomnum=@roomnum and leavetime>=@start and leavetime<=@end order by id desc");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@hid", MySqlDbType.Int32),
                    new MySqlParameter("@roomnum", MySqlDbType.VarChar,20),
					new MySqlParameter("@start", MySqlDbType.DateTime),
					new MySqlParameter("@end", MySqlDbType.DateTime)};
            parameters[0].Value = hid;
            parameters[1].Value = roomnum;
            parameters[2].Value = start;
            parameters[3].Value = end;
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            // Returns null rather than an empty list when nothing matches, so callers must check
            // for null before iterating.
            if (ds.Tables[0].Rows.Count > 0)
            {
                List<MiriRel.Model.HotelIntoModel> list = new List<Model.HotelIntoModel>();
                // Rows are copied in query order, newest id first.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    list.Add(DataRowToModel(ds.Tables[0].Rows[i]));
                }
                return list;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到最近一条入住记录
        /// </summary>
        public MiriRel.Model.HotelIntoModel GetLastModel(int hid, string roomnum)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid from hotelinto ");
            // "limit 0,1" means offset 0 and one row; "latest" is decided by the highest id, not
            // by intotime.
            strSql.Append(" where hid=@hid and roomnum=@roomnum order by id desc limit 0,1");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@roomnum", MySqlDbType.VarChar,20)	};
            parameters[0].Value = hid;
            parameters[1].Value = roomnum;

            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到最近一条入住记录
        /// </summary>
        public MiriRel.Model.HotelIntoModel GetLastModelByIDNumber(int hid, string idnumber)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid from hotelinto ");
            // Finds the newest record of the hotel whose mid starts with the given text and whose
            // leavetime is still in the future.
            strSql.Append(" where hid=@hid and mid like @idnumber and leavetime>@now order by id desc limit 0,1");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@idnumber", MySqlDbType.VarChar,255),
					new MySqlParameter("@now", MySqlDbType.DateTime)	};
            parameters[0].Value = hid;
            // Appending "%" makes this a prefix match: "12" matches any mid beginning with "12". A
            // % or _ inside idnumber also acts as a wildcard.
            parameters[1].Value = idnumber + "%";
            // The current server-side clock of this process is the cut-off, so a stay whose
            // leavetime has passed is not returned.
            parameters[2].Value = DateTime.Now;
            DataSet ds = DbHelperMySQL.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public MiriRel.Model.HotelIntoModel DataRowToModel(DataRow row)
        {
            // A null row yields a model with default values, never null.
            MiriRel.Model.HotelIntoModel model = new MiriRel.Model.HotelIntoModel();
            if (row != null)
            {
                // Each column is checked against null and empty text before parsing; a database
                // NULL arrives as DBNull, whose ToString is empty, so the model keeps its default
                // for that field.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.ID = int.Parse(row["id"].ToString());
                }
                if (row["hid"] != null && row["hid"].ToString() != "")
                {
                    model.Hid = int.Parse(row["hid"].ToString());
                }
                // String columns skip the empty check, so a NULL mid becomes an empty string.
                if (row["mid"] != null)
                {
                    model.Mid = row["mid"].ToString();
                }
                if (row["roomnum"] != null)
                {
                    model.RoomNum = row["roomnum"].ToString();
                }
                if (row["intotime"] != null && row["intotime"].ToString() != "")
                {
                    model.IntoTime = DateTime.Parse(row["intotime"].ToString());
                }
                if (row["leavetime"] != null && row["leavetime"].ToString() != "")
                {
                    model.LeaveTime = DateTime.Parse(row["leavetime"].ToString());
                }
                if (row["paytype"] != null)
                {
                    model.PayType = row["paytype"].ToString();
                }
                // price and totalprice are parsed from their text form into decimal.
                if (row["price"] != null && row["price"].ToString() != "")
                {
                    model.Price = decimal.Parse(row["price"].ToString());
                }
                if (row["totalprice"] != null && row["totalprice"].ToString() != "")
                {
                    model.TotalPrice = decimal.Parse(row["totalprice"].ToString());
                }
                if (row["point"] != null && row["point"].ToString() != "")
                {
                    model.Point = int.Parse(row["point"].ToString());
                }
                if (row["foregift"] != null && row["foregift"].ToString() != "")
                {
                    model.Foregift = int.Parse(row["foregift"].ToString());
                }
                // pointid is checked only against null and is converted with Convert.ToInt32
                // directly, not through its text like the other numeric columns.
                if (row["pointid"] != null)
                {
                    model.PointID =Convert.ToInt32(row["pointid"]);
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int hid, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid ");
            // hid is an int, so only its digits go into the SQL text.
            strSql.Append(" FROM hotelinto where hid=" + hid);
            // strWhere must not be null because Trim is called on it; whitespace-only text adds no
            // condition.
            if (strWhere.Trim() != "")
            {
                // strWhere is inserted as raw SQL, so it must be a complete condition using this
                // table's column names, such as "paytype='cash'".
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by id desc");
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表(分页)
        /// </summary>
        public DataSet GetList(int hid, string strWhere, int pageNum, int pageSize)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid ");
            strSql.Append(" FROM hotelinto where hid=" + hid);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by id desc");

            // Page numbers below 1 are treated as page 1.
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            // The offset skips the earlier pages: page 3 with pageSize 20 gives start 40 and
            // "limit 40,20", rows 41 to 60.
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            return DbHelperMySQL.Query(strSql.ToString());
        }

        public DataSet GetList(int hid, string strWhere, DateTime intoTime, DateTime leaveTime, int pageNum, int pageSize)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,mid,roomnum,intotime,leavetime,paytype,price,totalprice,point,foregift,pointid ");
            // Both bounds are exclusive and both apply to intotime; the argument named leaveTime
            // is the upper bound of the check-in time, not a filter on leavetime.
            strSql.Append(" FROM hotelinto where hid=" + hid + " and intotime>@intoTime and intotime<@leaveTime");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by id desc");

            if (pageNum < 1)
            {
                pageNum = 1;
            }
            // Same offset rule as the other paged overload.
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            MySqlParameter[] parameters = {
					new MySqlParameter("@intoTime", MySqlDbType.DateTime),
					new MySqlParameter("@leaveTime", MySqlDbType.DateTime)};
            parameters[0].Value = intoTime;
            parameters[1].Value = leaveTime;
            return DbHelperMySQL.Query(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListForCount(int hid,string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // hid is returned under the alias hhid, and name comes from the member table.
            strSql.Append("select h.hid as hhid, roomnum,intotime,leavetime,paytype,price,totalprice,foregift,pointid,name ");
            // The comma join with "m.id=h.pointid" behaves as an inner join, so records whose
            // pointid has no matching member row are left out.
            strSql.Append(" FROM hotelinto as h,member as m where m.id=h.pointid and h.hid="+hid);
            if (strWhere.Trim() != "")
            {
                // Columns present in both tables, such as id, need the h. or m. alias inside
                // strWhere.
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by h.id desc");
            return DbHelperMySQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListOfToday(int hid, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Result columns are renamed, for example m.name to membername and r.type to roomtype,
            // so readers must use these aliases.
            strSql.Append("select r.num as roomnum,h.price as price,h.paytype as paytype,m.name as membername,m.source as membersource,h.intotime as intotime,h.leavetime as leavetime,r.type as roomtype ");
            // Joins room on both number and hotel id, so a room number shared by two hotels
            // matches only this hotel's room; records without a matching room or member row are
            // dropped.
            strSql.Append(" FROM hotelinto as h,room as r,member as m  where h.roomnum=r.num and h.pointid=m.id and r.hid=h.hid and h.hid=" + hid);
            if (strWhere.Trim() != "")
            {
                // The query itself has no date condition; any limit to a day has to come through
                // strWhere, with h., r. or m. prefixes where a column name is shared.
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by h.id desc");
            return DbHelperMySQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 酒店当前金额
        /// </summary>
        public double GetMoney(int hid, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Adds up totalprice over the hotel's records that match strWhere.
            strSql.Append("select sum(totalprice) FROM hotelinto where hid=" + hid);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            // A null result from the helper is reported as 0.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(obj);
            }
        }


        /// <summary>
        /// 获得数据总数
        /// </summary>
        public int GetRecordCount(int hid, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the same rows that GetList returns for the same hid and strWhere, so it can
            // be used to work out page counts for the paged overload.
            strSql.Append("select count(1) FROM hotelinto where hid=" + hid);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                // A null result from the helper is reported as 0 records.
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

		#endregion  BasicMethod
	}
}
