/*
 * Maps the account table to AccountModel over MySQL through DbHelperMySQL. Add, Update and Delete
 * send parameterized statements and report success only when at least one row is affected. Reads
 * run a parameterized query and pass the first row of the first table to DataRowToModel, the one
 * place where column values turn back into properties. Rows are found by id, checked by hid plus
 * account, or matched by account plus password across all hids.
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
	/// 数据访问类:account
	/// </summary>
	public class AccountDAL:IAccount
	{
		public AccountDAL()
		{ }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(MiriRel.Model.AccountModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into account(");
			// Backticks quote the password, type and lock columns as identifiers; lock is a MySQL
			// reserved word and would not parse bare.
			strSql.Append("hid,account,`password`,`type`,`lock`)");
			strSql.Append(" values (");
			strSql.Append("@hid,@account,@password,@type,@lock)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@account", MySqlDbType.VarChar,20),
					new MySqlParameter("@password", MySqlDbType.VarChar,40),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@lock", MySqlDbType.VarChar,10)};
			// Values are assigned by array index, so each index must stay in step with the
			// parameter declared at that position.
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Account;
			parameters[2].Value = model.Password;
			parameters[3].Value = model.Type;
			parameters[4].Value = model.Lock;

			// Only a positive affected-row count from ExecuteSql is reported as success.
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
		public bool Update(MiriRel.Model.AccountModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update account set ");
			strSql.Append("hid=@hid,");
			strSql.Append("account=@account,");
			strSql.Append("`password`=@password,");
			strSql.Append("`type`=@type,");
			strSql.Append("`lock`=@lock");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@account", MySqlDbType.VarChar,20),
					new MySqlParameter("@password", MySqlDbType.VarChar,40),
					new MySqlParameter("@type", MySqlDbType.VarChar,20),
					new MySqlParameter("@lock", MySqlDbType.VarChar,10),
					new MySqlParameter("@id", MySqlDbType.Int32,11)};
			parameters[0].Value = model.Hid;
			parameters[1].Value = model.Account;
			parameters[2].Value = model.Password;
			parameters[3].Value = model.Type;
			parameters[4].Value = model.Lock;
			// @id is last in the array and only drives the where clause, so an ID that matches no
			// row updates nothing and the method returns false.
			parameters[5].Value = model.ID;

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
			strSql.Append("delete from account ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			// Deleting an id that is absent affects zero rows and returns false.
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
		public MiriRel.Model.AccountModel GetModel(int id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,account,`password`,`type`,`lock` from account ");
			strSql.Append(" where id=@id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@id", MySqlDbType.Int32)
			};
			parameters[0].Value = id;

			DataSet ds=DbHelperMySQL.Query(strSql.ToString(),parameters);
			// An unknown id leaves the first table empty, and the caller gets null instead of an
			// empty model.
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
		/// 该酒店是否已有此帐号
		/// </summary>
		public bool Exists(int hid, string account)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from account");
			// The count is scoped to one hid, so the same account text under another hid does not
			// count as a match.
			strSql.Append(" where hid=@hid and account=@account");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11),
					new MySqlParameter("@account", MySqlDbType.VarChar,20)};
			parameters[0].Value = hid;
			parameters[1].Value = account;

			return DbHelperMySQL.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 按帐号和密码得到一个对象实体
		/// </summary>
		public MiriRel.Model.AccountModel GetModel(string account, string password)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,account,`password`,`type`,`lock` from account ");
			// No hid condition here: account and password are matched across all hotels, and if
			// several rows match, only the first returned row becomes the model.
			strSql.Append(" where account=@account and `password`=@password");
			MySqlParameter[] parameters = {
					new MySqlParameter("@account", MySqlDbType.VarChar,20),
					new MySqlParameter("@password", MySqlDbType.VarChar,40)};
			parameters[0].Value = account;
			parameters[1].Value = password;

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
		/// 获得酒店的帐号列表
		/// </summary>
		public DataSet GetList(int hid)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,hid,account,`password`,`type`,`lock` from account ");
			// Rows come back as a raw DataSet ordered by id, not mapped to models; a hid with no
			// accounts gives an empty table.
			strSql.Append(" where hid=@hid order by id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@hid", MySqlDbType.Int32,11)};
			parameters[0].Value = hid;
			return DbHelperMySQL.Query(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public MiriRel.Model.AccountModel DataRowToModel(DataRow row)
		{
			// Returns a fresh model even for a null row, so callers get defaults (ID 0, Hid null,
			// Lock "解锁") rather than null.
			MiriRel.Model.AccountModel model=new MiriRel.Model.AccountModel();
			if (row != null)
			{
				// A NULL column arrives as DBNull, whose ToString is empty, so the empty-string
				// check keeps int.Parse from seeing it and leaves ID at 0.
				if(row["id"]!=null && row["id"].ToString()!="")
				{
					model.ID=int.Parse(row["id"].ToString());
				}
				if(row["hid"]!=null && row["hid"].ToString()!="")
				{
					model.Hid=int.Parse(row["hid"].ToString());
				}
				// For text columns DBNull passes the null test and becomes an empty string; the
				// indexer throws if the column is absent from the row's table.
				if(row["account"]!=null)
				{
					model.Account=row["account"].ToString();
				}
				if(row["password"]!=null)
				{
					model.Password=row["password"].ToString();
				}
				if(row["type"]!=null)
				{
					model.Type=row["type"].ToString();
				}
				// A NULL lock column therefore replaces the constructor default with an empty
				// string.
				if(row["lock"]!=null)
				{
					model.Lock=row["lock"].ToString();
				}
			}
			return model;
		}

		#endregion  BasicMethod
	}
}
