/*
 * Reads and writes rows of the MySQL member table, each scoped by an hid column, and maps them to
 * and from MemberModel through the DbHelperMySQL helper. Writes build a parameterised statement
 * and report success as "at least one row affected". Single-row lookups all select the same
 * fourteen columns, hand the first row to DataRowToModel, and return null when nothing matches.
 * The list methods page with a MySQL limit clause. The GetList and GetRecordCount overloads splice
 * caller-supplied condition and ordering text into the SQL, so their callers own that text. The
 * class keeps no fields, so the methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using MiriRel.IDAL;
using MiriRel.DBHelper;
using MiriRel.Model;

namespace MiriRel.MySqlDAL
{
    /// <summary>
    /// MemberDAL
    /// </summary>
    public class MemberDAL : IMember
    {
        public MemberDAL()
        { }

        /// <summary>
        /// Checks whether a member with this identity number is already on record under the given
        /// hid by counting matching rows. The count query goes to the helper's Exists, and its
        /// answer is returned unchanged.
        /// </summary>
        public bool Exists(int hid, string idnumber)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from member");
            // The second parameter is named @val rather than @idnumber, so the where clause below
            // has to use @val for it to bind.
            MySqlParameter[] parameters ={
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@val", MySqlDbType.VarChar,18)			};
            strSql.Append(" where hid=@hid and idnumber=@val");
            parameters[0].Value = hid;
            parameters[1].Value = idnumber;

            return DbHelperMySQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 填加
        /// </summary>
        public bool Add(MemberModel model)
        {
            // Inserts one member with every column except id taken from the model. id is not in
            // the column list and model.ID is neither read nor set here, so a caller that needs
            // the new id must look the row up again, for example with GetModel(hid, idnumber).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into member(");
            // lock and type are wrapped in backticks so MySQL reads them as column names. LOCK is
            // a reserved word, and an unquoted one would not parse.
            strSql.Append("hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address)");
            strSql.Append(" values (");
            strSql.Append("@hid,@name,@password,@idnumber,@phone,@sex,@age,@point,@money,@lock,@type,@source,@address)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20),
					new MySqlParameter("@password", MySqlDbType.VarChar,40),
					new MySqlParameter("@idnumber", MySqlDbType.VarChar,18),
					new MySqlParameter("@phone", MySqlDbType.VarChar,11),
					new MySqlParameter("@sex", MySqlDbType.VarChar,2),
					new MySqlParameter("@age", MySqlDbType.Int32,11),
					new MySqlParameter("@point", MySqlDbType.Int32,11),
					new MySqlParameter("@money", MySqlDbType.Float),
					new MySqlParameter("@lock", MySqlDbType.VarChar,10),
					new MySqlParameter("@type", MySqlDbType.VarChar,10),
                    new MySqlParameter("@source", MySqlDbType.VarChar,20),
					new MySqlParameter("@address", MySqlDbType.VarChar,60)};
            // Values are set by array index, so each index must line up with the order in which
            // the parameters were declared above. The names, not the positions, are what bind them
            // to the placeholders in the SQL.
            parameters[0].Value = model.Hid;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Password;
            parameters[3].Value = model.IDNumber;
            parameters[4].Value = model.Phone;
            parameters[5].Value = model.Sex;
            parameters[6].Value = model.Age;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.Money;
            parameters[9].Value = model.Lock;
            parameters[10].Value = model.Type;
            parameters[11].Value = model.Source;
            parameters[12].Value = model.Address;

            // A successful insert affects one row, so rows > 0 becomes true. There is no try/catch
            // here, so any exception from the helper reaches the caller instead of becoming false.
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
        /// 修改
        /// </summary>
        public bool Update(MemberModel model)
        {
            // Overwrites every column of the row whose id equals model.ID, including password and
            // hid, with whatever the model holds. A model with only some properties set would
            // write its unset properties over the stored values. Callers therefore start from a
            // model loaded with GetModel and change only the fields they need.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update member set ");
            strSql.Append("hid=@hid,");
            strSql.Append("name=@name,");
            strSql.Append("password=@password,");
            strSql.Append("idnumber=@idnumber,");
            strSql.Append("phone=@phone,");
            strSql.Append("sex=@sex,");
            strSql.Append("age=@age,");
            strSql.Append("point=@point,");
            strSql.Append("money=@money,");
            strSql.Append("`lock`=@lock,");
            strSql.Append("`type`=@type,");
            strSql.Append("source=@source,");
            strSql.Append("address=@address");
            strSql.Append(" where id=@id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20),
					new MySqlParameter("@password", MySqlDbType.VarChar,40),
					new MySqlParameter("@idnumber", MySqlDbType.VarChar,18),
					new MySqlParameter("@phone", MySqlDbType.VarChar,11),
					new MySqlParameter("@sex", MySqlDbType.VarChar,2),
					new MySqlParameter("@age", MySqlDbType.Int32,11),
					new MySqlParameter("@point", MySqlDbType.Int32,11),
					new MySqlParameter("@money", MySqlDbType.Float),
					new MySqlParameter("@lock", MySqlDbType.VarChar,10),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
                    new MySqlParameter("@source", MySqlDbType.VarChar,20),
					new MySqlParameter("@address", MySqlDbType.VarChar,60),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
            parameters[0].Value = model.Hid;
            parameters[1].Value = model.Name;
            parameters[2].Value = model.Password;
            parameters[3].Value = model.IDNumber;
            parameters[4].Value = model.Phone;
            parameters[5].Value = model.Sex;
            parameters[6].Value = model.Age;
            parameters[7].Value = model.Point;
            parameters[8].Value = model.Money;
            parameters[9].Value = model.Lock;
            parameters[10].Value = model.Type;
            parameters[11].Value = model.Source;
            parameters[12].Value = model.Address;
            // @id is declared last but is used only in the where clause. If model.ID matches no
            // row, nothing changes and the method returns false.
            parameters[13].Value = model.ID;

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
        /// 删除
        /// </summary>
        public bool Delete(int id)
        {
            // Deletes a single member by primary key and returns false when no row had that id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from member ");
            strSql.Append(" where id=@id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)          };
            parameters[0].Value = id;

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
        public bool DeleteList(string idlist)
        {
            // Rebuilds the id list only from parts that parse as integers, so just digits, minus
            // signs and commas reach the SQL text. Example: " '3', 5,abc,'7'" splits into " '3'",
            // " 5", "abc" and "'7'". Each part is trimmed of spaces and then of single quotes,
            // giving 3, 5 and 7, while "abc" is dropped, so ids becomes "3,5,7".
            StringBuilder ids = new StringBuilder();
            // A null idlist is treated as empty, which Split turns into a single empty part that
            // does not parse.
            foreach (string part in (idlist ?? "").Split(','))
            {
                int itemId;
                if (int.TryParse(part.Trim().Trim('\''), out itemId))
                {
                    if (ids.Length > 0)
                    {
                        ids.Append(",");
                    }
                    ids.Append(itemId);
                }
            }
            // When nothing parses, no statement is sent and the method returns false, since "id in
            // ()" is not valid SQL.
            if (ids.Length == 0)
            {
                return false;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from member ");
            strSql.Append(" where id in (" + ids.ToString() + ")  ");
            // This ExecuteSql overload takes no parameters because the id list is already literal
            // integer text.
            int rows = DbHelperMySQL.ExecuteSql(strSql.ToString());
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
        /// 删除酒店
        /// </summary>
        public bool DeleteHotel(int hid)
        {
            // Removes every member under the given hid in one statement. It returns true if at
            // least one row was deleted and false if that hid had none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from member ");
            strSql.Append(" where hid=@hid");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32)
			};
            parameters[0].Value = hid;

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
        /// 得到一个对象实体
        /// </summary>
        public MemberModel GetModel(int id)
        {
            // Loads the member with this primary key, or returns null if there is none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address from member ");
            strSql.Append(" where id=@id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
            parameters[0].Value = id;

            // Only Tables[0] is read, since the single select fills just that table.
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
        /// Finds a member by hid and identity number, the same pair Exists checks. If more than one
        /// row matches, the first row returned is used and the rest are ignored.
        /// </summary>
        public MemberModel GetModel(int hid, string idnumber)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address from member ");
            strSql.Append(" where hid=@hid and idnumber=@idnumber");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@idnumber", MySqlDbType.VarChar,18)
			};
            parameters[0].Value = hid;
            parameters[1].Value = idnumber;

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
        /// Same lookup as GetModel(hid, idnumber) but keyed on phone. If several members under the
        /// hid share a number, only the first row is returned.
        /// </summary>
        public MemberModel GetModelByPhone(int hid, string phone)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,`point`,money,`lock`,`type`,source,address from member ");
            strSql.Append(" where hid=@hid and phone=@phone");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@phone", MySqlDbType.VarChar,11)
			};
            parameters[0].Value = hid;
            parameters[1].Value = phone;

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
        /// Looks a member up by exact name under the hid. When several members share that name,
        /// only the first row is returned.
        /// </summary>
        public MemberModel GetModelByName(int hid, string name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address from member ");
            strSql.Append(" where hid=@hid and name=@name");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@name", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = hid;
            parameters[1].Value = name;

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
        public MemberModel DataRowToModel(DataRow row)
        {
            // A null row yields a new MemberModel with default values rather than null. The return
            // value therefore cannot tell an empty row from a missing one.
            MemberModel model = new MemberModel();
            if (row != null)
            {
                // Database NULLs arrive as DBNull, which is not null but whose ToString() is an
                // empty string. The != "" test is what skips them for numeric fields, so int.Parse
                // never sees empty text and the property keeps its default.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.ID = int.Parse(row["id"].ToString());
                }
                if (row["hid"] != null && row["hid"].ToString() != "")
                {
                    model.Hid = int.Parse(row["hid"].ToString());
                }
                // String columns have no empty-string test, so a NULL name comes through as ""
                // rather than null. The same holds for password, idnumber, phone, sex, lock, type,
                // source and address.
                if (row["name"] != null)
                {
                    model.Name = row["name"].ToString();
                }
                if (row["password"] != null)
                {
                    model.Password = row["password"].ToString();
                }
                if (row["idnumber"] != null)
                {
                    model.IDNumber = row["idnumber"].ToString();
                }
                if (row["phone"] != null)
                {
                    model.Phone = row["phone"].ToString();
                }
                if (row["sex"] != null)
                {
                    model.Sex = row["sex"].ToString();
                }
                if (row["age"] != null && row["age"].ToString() != "")
                {
                    model.Age = int.Parse(row["age"].ToString());
                }
                if (row["point"] != null && row["point"].ToString() != "")
                {
                    model.Point = int.Parse(row["point"].ToString());
                }
                if (row["money"] != null && row["money"].ToString() != "")
                {
                    // money goes through its text form and decimal.Parse. Both ToString and Parse
                    // use the current culture, so the decimal separator they use agrees.
                    model.Money = decimal.Parse(row["money"].ToString());
                }
                if (row["lock"] != null)
                {
                    model.Lock = row["lock"].ToString();
                }
                if (row["type"] != null)
                {
                    model.Type = row["type"].ToString();
                }
                if (row["source"] != null)
                {
                    model.Source = row["source"].ToString();
                }
                if (row["address"] != null)
                {
                    model.Address = row["address"].ToString();
                }
            }
            return model;
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int hid, string type, string strWhere, string orderby, int pageNum, int pageSize)
        {
            // Returns one page of members under hid with the given type. strWhere and orderby are
            // inserted into the SQL as written: callers pass a bare condition such as "age > 30",
            // which is joined with "and", and a bare order list such as "id desc". Empty strings
            // skip those clauses, and null would throw on Trim. hid is an int, so it is
            // concatenated directly, while type goes through @type.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address ");
            strSql.Append(" FROM member where hid=" + hid + " and `type`=@type");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            if (orderby.Trim() != "")
            {
                strSql.Append(" order by " + orderby);
            }
            // Page numbers start at 1, and 0 or a negative number is treated as the first page.
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            // Example: pageNum 3 with pageSize 20 gives start 40 and "limit 40,20", which is rows
            // 41 to 60 of the result. Without an order by, which rows land on a given page is left
            // to MySQL.
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            MySqlParameter[] parameters = {
					new MySqlParameter("@type", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = type;
            return DbHelperMySQL.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int hid, string strWhere, string orderby, int pageNum, int pageSize)
        {
            // Same paging and clause rules as the overload above, but without the type filter. No
            // parameters are needed, so the query goes through the parameterless Query.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,name,password,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address ");
            strSql.Append(" FROM member where hid=" + hid);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            if (orderby.Trim() != "")
            {
                strSql.Append(" order by " + orderby);
            }
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            return DbHelperMySQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListLike(int hid, string type, string value, string orderby, int pageNum, int pageSize)
        {
            // value is matched with LIKE against name, so the caller supplies the wildcards.
            // "%wang%" finds names containing that text, while a value with no % or _ matches only
            // the whole name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,`name`,`password`,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address ");
            strSql.Append(" FROM member where hid=@hid and `type`=@type and `name` like @value");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@value", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = hid;
            parameters[1].Value = type;
            parameters[2].Value = value;
            // Only orderby is spliced in as text; hid, type and value are all bound as parameters.
            // Paging works as in GetList.
            if (orderby.Trim() != "")
            {
                strSql.Append(" order by " + orderby);
            }
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            return DbHelperMySQL.Query(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListLike(int hid, string value, string orderby, int pageNum, int pageSize)
        {
            // Same name search as the overload above, without the type filter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,`name`,`password`,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address ");
            strSql.Append(" FROM member where hid=@hid and `name` like @value");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32),
					new MySqlParameter("@value", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = hid;
            parameters[1].Value = value;
            if (orderby.Trim() != "")
            {
                strSql.Append(" order by " + orderby);
            }
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            return DbHelperMySQL.Query(strSql.ToString(), parameters);
        }

        public DataSet GetListLikePhone(int hid, string value, string orderby, int pageNum, int pageSize)
        {
            // Same LIKE search applied to the phone column instead of name. A value of some
            // leading digits followed by % matches every number starting with them.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,hid,`name`,`password`,idnumber,phone,sex,age,point,money,`lock`,`type`,source,address ");
            strSql.Append(" FROM member where hid=@hid and `phone` like @value");
            MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32),
					new MySqlParameter("@value", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = hid;
            parameters[1].Value = value;
            if (orderby.Trim() != "")
            {
                strSql.Append(" order by " + orderby);
            }
            if (pageNum < 1)
            {
                pageNum = 1;
            }
            int start = (pageNum - 1) * pageSize;
            strSql.Append(" limit " + start + "," + pageSize);
            return DbHelperMySQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// Counts the rows for the same filter that GetList(hid, type, strWhere, ...) pages
        /// through, so a caller can work out the page count. For example, 45 rows with pageSize 20
        /// need 3 pages. strWhere follows the same rules: it is joined with "and", skipped when
        /// empty, and must not be null.
        /// </summary>
        public int GetRecordCount(int hid, string type, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM member where hid=" + hid + " and `type`=@type");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            MySqlParameter[] parameters = {
					new MySqlParameter("@type", MySqlDbType.VarChar,20)
			};
            parameters[0].Value = type;
            object obj = DbHelperMySQL.GetSingle(strSql.ToString(), parameters);
            // A null result from the helper is reported as 0; otherwise the count value is
            // converted to int.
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
        /// Counts the rows matching GetList(hid, strWhere, ...), with no type filter. The statement
        /// is built entirely from text, so it uses the parameterless GetSingle.
        /// </summary>
        public int GetRecordCount(int hid, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM member where hid=" + hid);
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            object obj = DbHelperMySQL.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
    }
}
