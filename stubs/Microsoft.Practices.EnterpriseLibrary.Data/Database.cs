// A small stand-in for the package Microsoft.Practices.EnterpriseLibrary.Data: Database builds
// stored-procedure commands and runs them on System.Data.SqlClient with its connection string.
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Runs each command on a connection of its own, unless a transaction is given; parameter
    /// values are sent as given (a null value is not turned into DBNull).
    /// </summary>
    public class Database
    {
        private readonly string connectionString;

        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// A new connection that is not opened yet.
        /// </summary>
        public DbConnection CreateConnection()
        {
            return new SqlConnection(connectionString);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            SqlCommand command = new SqlCommand(storedProcedureName);
            command.CommandType = CommandType.StoredProcedure;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, true, 0, 0, string.Empty, DataRowVersion.Default, value);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction,
                                 bool nullable, byte precision, byte scale, string sourceColumn,
                                 DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.IsNullable = nullable;
            ((IDbDataParameter)parameter).Precision = precision;
            ((IDbDataParameter)parameter).Scale = scale;
            parameter.SourceColumn = sourceColumn;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Output and return values are there once the command has run (for a reader, once it is
        /// closed).
        /// </summary>
        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[name].Value;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = Open(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the command on the transaction's connection, inside the transaction.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = Open(command))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The connection is closed when the reader is closed.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = Open(command);
            try
            {
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (DbConnection connection = Open(command))
            {
                new SqlDataAdapter((SqlCommand)command).Fill(dataSet);
            }
            return dataSet;
        }

        private DbConnection Open(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
