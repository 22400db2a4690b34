// Small stand-in for the Oracle.DataAccess.Client package (Oracle's data provider), which no
// registry serves and whose server cannot be had here. Part 002 imports the namespace and calls
// none of its members, so it holds only a connection that keeps its connection string; the
// site's Oracle data access runs on System.Data.OracleClient (TALRENIX.Oracle.Data.OracleHelper).
namespace Oracle.DataAccess.Client
{
    /// <summary>
    /// Connection to an Oracle database, known by its connection string.
    /// </summary>
    public sealed class OracleConnection
    {
        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
    }
}
