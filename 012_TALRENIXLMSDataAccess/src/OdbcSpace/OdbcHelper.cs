/*
 * Static wrappers over System.Data.Odbc. Each public method opens a connection, builds the command
 * with PrepareCommand, runs it, and clears the command's parameters before returning.
 * ExecuteNonQuery, ExecuteDataset and ExecuteScalar close their connection on return.
 * ExecuteReader instead hands the open connection to the reader it returns.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace OdbcSpace
{
    /// <summary>
    /// ODBC 数据库访问帮助类（System.Data.Odbc），供 KingbaseES 数据访问使用。
    /// 每次调用打开自己的连接；参数按数组顺序绑定到命令文本中的 ? 占位符。
    /// </summary>
    public sealed class OdbcHelper
    {
        /// <summary>
        /// The constructor is private because the class has only static members.
        /// </summary>
        private OdbcHelper() { }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params OdbcParameter[] commandParameters)
        {
            using (OdbcConnection cn = new OdbcConnection(connectionString))
            {
                cn.Open();
                using (OdbcCommand cmd = PrepareCommand(cn, commandType, commandText, commandParameters))
                {
                    int rows = cmd.ExecuteNonQuery();
                    // Clearing detaches the OdbcParameter objects, which ADO.NET allows in only
                    // one parameter collection at a time. This lets callers reuse the same array
                    // in a later call.
                    cmd.Parameters.Clear();
                    return rows;
                }
            }
        }

        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params OdbcParameter[] commandParameters)
        {
            using (OdbcConnection cn = new OdbcConnection(connectionString))
            {
                cn.Open();
                using (OdbcCommand cmd = PrepareCommand(cn, commandType, commandText, commandParameters))
                {
                    DataSet ds = new DataSet();
                    // The adapter finds the connection already open and leaves it open. Each
                    // result set becomes a table named Table, Table1 and so on.
                    new OdbcDataAdapter(cmd).Fill(ds);
                    cmd.Parameters.Clear();
                    return ds;
                }
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params OdbcParameter[] commandParameters)
        {
            using (OdbcConnection cn = new OdbcConnection(connectionString))
            {
                cn.Open();
                using (OdbcCommand cmd = PrepareCommand(cn, commandType, commandText, commandParameters))
                {
                    // Returns the first column of the first row. The result is null when the query
                    // returns no rows and DBNull.Value when that cell is NULL.
                    object value = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return value;
                }
            }
        }

        /// <summary>
        /// 返回的读取器关闭时连接随之关闭
        /// </summary>
        public static OdbcDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params OdbcParameter[] commandParameters)
        {
            // The connection is outside a using block because the returned reader must keep it
            // open. The catch closes it only when opening or executing fails, then rethrows.
            OdbcConnection cn = new OdbcConnection(connectionString);
            try
            {
                cn.Open();
                OdbcCommand cmd = PrepareCommand(cn, commandType, commandText, commandParameters);
                OdbcDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                cn.Close();
                throw;
            }
        }

        /// <summary>
        /// 生成命令，参数按数组顺序加入
        /// </summary>
        internal static OdbcCommand PrepareCommand(OdbcConnection connection, CommandType commandType, string commandText, OdbcParameter[] commandParameters)
        {
            OdbcCommand cmd = new OdbcCommand(commandText, connection);
            cmd.CommandType = commandType;
            if (commandParameters != null)
            {
                // ODBC binds ? placeholders by position, not by name. For "where a=? and b=?" the
                // array must be {a, b}. A null array adds no parameters.
                foreach (OdbcParameter p in commandParameters)
                    cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
