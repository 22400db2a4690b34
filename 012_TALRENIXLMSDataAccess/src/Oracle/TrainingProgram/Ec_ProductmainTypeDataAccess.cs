/*
 * Reads product main type records from Oracle, either the top-level list as a DataTable or one
 * record by id as an Ec_ProductmainType entity. Both public methods write their query into the
 * shared strSQL field, run it through OracleHelper and release the connection before returning.
 * The by-id lookup passes its first row to a private helper that maps columns by name.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities.TrainingProgram;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.TrainingProgram
{
    public class Ec_ProductmainTypeDataAccess
    {
        /// <summary>
        /// Reassigned at the start of each query method, so it holds only the text of the most
        /// recent query.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 获取产品大类
        /// </summary>
        /// <returns></returns>
        public DataTable GetParentProductMainType()
        {
            // Keeps only rows with State 1, way 2, type 1 and ParentProductMainTypeID 0, sorted by
            // SameLevelNo; only the id and name columns come back.
            strSQL = @"select PRODUCTMAINTYPEID,PRODUCTMAINTYPENAME 
                        from Ec_ProductmainType where State = 1 and way = 2 and ParentProductMainTypeID = 0 and type = 1
                        order by SameLevelNo";

            // Empty because the query has no bind variables.
            OracleParameterCollection paramCollection = new OracleParameterCollection();
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt= db.ExecuteDataTable(CommandType.Text, strSQL, paramCollection);
            // The DataTable holds its rows in memory, so closing the connection here does not
            // empty the returned table.
            db.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据id获取产品大类
        /// </summary>
        /// <param name="productMainTypeID"></param>
        /// <returns></returns>
        public Ec_ProductmainType GetProductMainType(int productMainTypeID)
        {
            // Stays null when no row matches, so callers get null for an unknown id.
            Ec_ProductmainType p = null;

            // Only name and Remark are selected, matching exactly the two columns the mapper
            // reads; the returned entity's id is never set from the database.
            strSQL = @"select ProductMainTypeName,Remark from Ec_ProductmainType 
                        where ProductMainTypeID =:V_ProductMainTypeID";

            OracleParameterCollection paramCollection = new OracleParameterCollection();
            // Binds to ":V_ProductMainTypeID" in the SQL; the name is given here without the
            // colon.
            paramCollection.Add("V_ProductMainTypeID", OracleType.Number).Value = productMainTypeID;

            using (OracleHelper db = new OracleHelper(ConnectionString.OracleConn))
            {
                using (OracleDataReader dr = db.ExecuteReader(CommandType.Text, strSQL, paramCollection))
                {
                    // Only the first matching row is used.
                    if (dr.Read())
                    {
                        p = PopulateEc_ProductmainTypeFromDataReader(dr);
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// PopulateEc_ProductmainTypeFromDataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private Ec_ProductmainType PopulateEc_ProductmainTypeFromDataReader(OracleDataReader reader)
        {
            Ec_ProductmainType ec_ProductmaintType = new Ec_ProductmainType();

            // GetOrdinal throws if the column is missing from the SELECT, so the query and this
            // mapper must name the same columns.
            int indexOfProductMainTypeName = reader.GetOrdinal("ProductMainTypeName");
            // A NULL column leaves the property at its default value.
            if (!reader.IsDBNull(indexOfProductMainTypeName))
                ec_ProductmaintType.ProductMainTypeName = reader.GetString(indexOfProductMainTypeName);

            int indexOfRemark = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(indexOfRemark))
                ec_ProductmaintType.Remark = reader.GetString(indexOfRemark);

            return ec_ProductmaintType;
        }
    }
}
