// A small stand-in for the package Microsoft.ApplicationBlocks.Data: SqlHelper runs each command on
// System.Data.SqlClient, in the forms that the data-access classes call (a connection string, a
// command type, the command text and its parameters).
using System;
using System.Data;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    /// <summary>
    /// Runs one command on a new connection made from the connection string.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Builds the command; a parameter whose value is null is sent as DBNull, so that the
        /// procedure sees NULL rather than a missing parameter.
        /// </summary>
        static SqlCommand CreateCommand(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
        {
            SqlCommand command = new SqlCommand(commandText, connection);
            command.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (SqlParameter p in commandParameters)
                {
                    if (p == null) continue;
                    if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput) && p.Value == null)
                        p.Value = DBNull.Value;
                    command.Parameters.Add(p);
                }
            }
            return command;
        }

        /// <summary>
        /// Runs the command and returns the number of rows it touched; output parameters carry
        /// their values back.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                try
                {
                    connection.Open();
                    return command.ExecuteNonQuery();
                }
                finally
                {
                    // the parameters may then be added to another command
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Runs the command and returns each of its result sets as a table.
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            DataSet dataSet = new DataSet();
            FillDataset(connectionString, commandType, commandText, dataSet, null, commandParameters);
            return dataSet;
        }

        /// <summary>
        /// Fills the given data set; the n-th result set goes into the table named tableNames[n]
        /// (Table, Table1, ... where no name is given).
        /// </summary>
        public static void FillDataset(string connectionString, CommandType commandType, string commandText, DataSet dataSet, string[] tableNames, params SqlParameter[] commandParameters)
        {
            if (dataSet == null) throw new ArgumentNullException("dataSet");
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                try
                {
                    if (tableNames != null)
                    {
                        for (int i = 0; i < tableNames.Length; i++)
                            adapter.TableMappings.Add(i == 0 ? "Table" : "Table" + i, tableNames[i]);
                    }
                    connection.Open();
                    adapter.Fill(dataSet);
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Runs the command and returns the first column of its first row.
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                try
                {
                    connection.Open();
                    return command.ExecuteScalar();
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Runs the command and returns its reader; closing the reader closes the connection.
        /// Output parameters get their values when the reader is closed, so the parameters stay on
        /// the command if there is one.
        /// </summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            SqlCommand command = null;
            try
            {
                command = CreateCommand(connection, commandType, commandText, commandParameters);
                connection.Open();
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                bool onlyInput = true;
                foreach (SqlParameter p in command.Parameters)
                    if (p.Direction != ParameterDirection.Input) onlyInput = false;
                if (onlyInput) command.Parameters.Clear();
                return reader;
            }
            catch
            {
                if (command != null) command.Parameters.Clear();
                connection.Dispose();
                throw;
            }
        }
    }
}
