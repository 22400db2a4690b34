/*
 * Runs text or stored-procedure commands against Oracle and returns a table, a data set, a success
 * flag, a scalar or a reader. Each Execute method goes through PrepareCommand, which copies the
 * caller's parameters onto a new command via BuildCommand and opens the instance's connection when
 * needed. After execution, every method except ExecuteReader calls CopyOutputValues to write
 * non-input values back into the caller's collection.
 */
using System;
using System.Data;
using System.Data.OracleClient;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("TALRENIX.Tests")]

namespace TALRENIX.Oracle.Data
{
    /// <summary>
    /// Oracle 数据库访问帮助类（System.Data.OracleClient）。
    /// 每个实例持有一个连接：第一次执行命令时打开，CloseDb 或 Dispose 时关闭，
    /// 因此 ExecuteReader 返回的读取器在 CloseDb 之前都可以使用。
    /// </summary>
    public class OracleHelper : IDisposable
    {
        /// <summary>
        /// The only connection this instance uses. PrepareCommand opens it, and CloseDb or Dispose
        /// closes it.
        /// </summary>
        private readonly OracleConnection connection;

        /// <summary>
        /// 以连接字符串创建帮助类，此时并不打开连接
        /// </summary>
        /// <param name="connectionString">Oracle 连接字符串</param>
        public OracleHelper(string connectionString)
        {
            connection = new OracleConnection(connectionString);
        }

        /// <summary>
        /// 执行命令，返回第一个结果集
        /// </summary>
        public DataTable ExecuteDataTable(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            // ExecuteDataSet always leaves at least one table, so Tables[0] does not throw when
            // the command returns no result set. For example, a procedure with only output
            // parameters yields an empty DataTable.
            return ExecuteDataSet(commandType, commandText, parameters).Tables[0];
        }

        /// <summary>
        /// 执行命令，返回全部结果集
        /// </summary>
        public DataSet ExecuteDataSet(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            DataSet ds = new DataSet();
            using (OracleCommand cmd = PrepareCommand(commandType, commandText, parameters))
            {
                // The connection is already open from PrepareCommand, so Fill leaves it open
                // afterwards. Output values are copied only after Fill has read all results.
                new OracleDataAdapter(cmd).Fill(ds);
                CopyOutputValues(cmd, parameters);
            }
            if (ds.Tables.Count == 0)
                ds.Tables.Add(new DataTable());
            return ds;
        }

        /// <summary>
        /// 执行命令，返回是否成功：存储过程执行完即为 true，SQL 语句没有影响任何行时为 false；
        /// 数据库错误以异常抛出
        /// </summary>
        public bool ExecuteNonQuery(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            using (OracleCommand cmd = PrepareCommand(commandType, commandText, parameters))
            {
                int rows = cmd.ExecuteNonQuery();
                CopyOutputValues(cmd, parameters);
                // A procedure returns true even when it changes nothing. A text UPDATE that
                // matches no row gives 0 and returns false. A text SELECT reports -1, which is
                // non-zero, so it returns true.
                return commandType == CommandType.StoredProcedure || rows != 0;
            }
        }

        /// <summary>
        /// 执行命令，返回第一行第一列
        /// </summary>
        public object ExecuteScalar(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            using (OracleCommand cmd = PrepareCommand(commandType, commandText, parameters))
            {
                // No rows gives null and a NULL first cell gives DBNull.Value; both are returned
                // unchanged.
                object value = cmd.ExecuteScalar();
                CopyOutputValues(cmd, parameters);
                return value;
            }
        }

        /// <summary>
        /// 执行命令，返回读取器；连接在 CloseDb 时关闭
        /// </summary>
        public OracleDataReader ExecuteReader(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            // The command is neither disposed nor followed by CopyOutputValues here, so output
            // parameters of a reader call stay unset in the caller's collection.
            OracleCommand cmd = PrepareCommand(commandType, commandText, parameters);
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void CloseDb()
        {
            // A closed connection is skipped, so CloseDb can be called repeatedly and before any
            // command has run.
            if (connection.State != ConnectionState.Closed)
                connection.Close();
        }

        public void Dispose()
        {
            CloseDb();
            connection.Dispose();
        }

        private OracleCommand PrepareCommand(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            OracleCommand cmd = BuildCommand(commandType, commandText, parameters);
            cmd.Connection = connection;
            // The first command opens the connection, and later commands reuse it while it stays
            // open.
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return cmd;
        }

        /// <summary>
        /// 生成命令：一个参数只能属于一个集合，所以命令绑定的是调用者参数的副本
        /// （同名顺序不变），执行后由 CopyOutputValues 把输出值写回调用者的参数。
        /// </summary>
        internal static OracleCommand BuildCommand(CommandType commandType, string commandText, OracleParameterCollection parameters)
        {
            OracleCommand cmd = new OracleCommand(commandText);
            cmd.CommandType = commandType;
            if (parameters != null)
            {
                foreach (OracleParameter p in parameters)
                {
                    // Clones are added in the caller's order, so CopyOutputValues can pair each
                    // clone with its source parameter by index.
                    cmd.Parameters.Add((OracleParameter)((ICloneable)p).Clone());
                }
            }
            return cmd;
        }

        /// <summary>
        /// 把命令中输出、输入输出、返回值参数的值写回调用者的参数
        /// </summary>
        internal static void CopyOutputValues(OracleCommand cmd, OracleParameterCollection parameters)
        {
            if (parameters == null)
                return;
            for (int i = 0; i < parameters.Count; i++)
            {
                // Pairing is by position, not name. Input parameters are left untouched; Output,
                // InputOutput and ReturnValue parameters receive the value the command produced.
                if (parameters[i].Direction != ParameterDirection.Input)
                    parameters[i].Value = cmd.Parameters[i].Value;
            }
        }
    }
}
