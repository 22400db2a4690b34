// A small stand-in for the package Microsoft.ApplicationBlocks.Data: SqlHelperParameterCache keeps
// the parameter sets that the data-access classes build, per connection string and command text.
using System;
using System.Collections;
using System.Data.SqlClient;

namespace Microsoft.ApplicationBlocks.Data
{
    /// <summary>
    /// Keeps one parameter set per connection string and command; each caller gets its own copy.
    /// </summary>
    public static class SqlHelperParameterCache
    {
        static readonly Hashtable paramCache = Hashtable.Synchronized(new Hashtable());

        static string Key(string connectionString, string commandText)
        {
            return connectionString + ":" + commandText;
        }

        static SqlParameter[] Clone(SqlParameter[] parameters)
        {
            SqlParameter[] copy = new SqlParameter[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                copy[i] = (SqlParameter)((ICloneable)parameters[i]).Clone();
            return copy;
        }

        /// <summary>
        /// Stores a copy of the parameter set for the command.
        /// </summary>
        public static void CacheParameterSet(string connectionString, string commandText, params SqlParameter[] commandParameters)
        {
            if (connectionString == null) throw new ArgumentNullException("connectionString");
            if (commandText == null) throw new ArgumentNullException("commandText");
            paramCache[Key(connectionString, commandText)] = Clone(commandParameters);
        }

        /// <summary>
        /// A fresh copy of the stored parameter set, or null if none is stored.
        /// </summary>
        public static SqlParameter[] GetCachedParameterSet(string connectionString, string commandText)
        {
            if (connectionString == null) throw new ArgumentNullException("connectionString");
            if (commandText == null) throw new ArgumentNullException("commandText");
            SqlParameter[] cached = paramCache[Key(connectionString, commandText)] as SqlParameter[];
            return cached == null ? null : Clone(cached);
        }
    }
}
