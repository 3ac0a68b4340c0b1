/*
 * Static helpers that run text SQL against MySQL; each call opens its own connection from the
 * shared connectionString and disposes it on return. ExecuteSql, GetSingle and Query all go
 * through PrepareCommand, which opens the connection and attaches parameters. Exists builds on
 * GetSingle to turn a scalar into a yes/no answer. The short overloads pass a null parameter
 * array, which PrepareCommand skips.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace MiriRel.DBHelper
{
    /// <summary>
    /// MySQL 数据访问基础类，连接字符串取自 appSettings 的 ConnectionString
    /// </summary>
    public abstract class DbHelperMySQL
    {
        /// <summary>
        /// Read once, when the type is first used; a missing appSettings key leaves it null.
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        public DbHelperMySQL()
        { }

        #region 公用方法
        public static bool Exists(string strSql)
        {
            return Exists(strSql, null);
        }

        public static bool Exists(string strSql, params MySqlParameter[] cmdParms)
        {
            object obj = GetSingle(strSql, cmdParms);
            // A null or DBNull result counts as false; otherwise the scalar is converted to a
            // long, so a COUNT of 0 gives false and 3 gives true.
            return obj != null && Convert.ToInt64(obj) > 0;
        }
        #endregion

        #region 执行SQL语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, null);
        }

        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（NULL 时为 null）
        /// </summary>
        public static object GetSingle(string SQLString)
        {
            return GetSingle(SQLString, null);
        }

        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                object obj = cmd.ExecuteScalar();
                // Maps both "no row" and SQL NULL to null, so callers need only one check.
                if (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value))
                {
                    return null;
                }
                return obj;
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString)
        {
            return Query(SQLString, null);
        }

        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand())
            {
                PrepareCommand(cmd, connection, SQLString, cmdParms);
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Results go into a single table named "ds" inside the returned DataSet.
                    da.Fill(ds, "ds");
                    return ds;
                }
            }
        }

        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, string cmdText, MySqlParameter[] cmdParms)
        {
            // Opened here so every caller has a live connection before executing; the caller's
            // using block closes it.
            conn.Open();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (MySqlParameter parameter in cmdParms)
                {
                    // Null values are replaced on the caller's own parameter objects, because
                    // ADO.NET sends SQL NULL only for DBNull.Value.
                    if (parameter.Value == null)
                    {
                        parameter.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(parameter);
                }
            }
        }
        #endregion
    }
}
