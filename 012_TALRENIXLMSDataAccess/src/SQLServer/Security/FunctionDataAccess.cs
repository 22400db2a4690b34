/*
 * Reads and writes Site_Function rows through the object-typed IDataAccess members, casting each
 * argument to Function. Inserts, updates and deletes go to the write connection, and reads go to
 * the read connection. Add and Update share CreateParameters, and every read maps rows through
 * ConvertDataRowToFunction. A new column therefore needs matching changes in the SQL text, the
 * parameter builder and the converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    /// <summary>
    /// 功能（表Site_Function）数据访问
    /// </summary>
    public class FunctionDataAccess : IDataAccess
    {
        #region SQL 文本

        private static string SelectSql = @"
  SELECT 
       [FunctionID]
      ,[FunctionGroupID]
      ,[FunctionName]
      ,[Description]
      ,[Status]
      ,[OrderNo]
  FROM [dbo].[Site_Function] WHERE 1=1 ";

        /// <summary>
        /// The second statement returns the new identity as an int in the same batch, and Add reads
        /// it as the scalar.
        /// </summary>
        private static string InsertSql = @"
INSERT INTO [dbo].[Site_Function]([FunctionGroupID],[FunctionName],[Description],[Status],[OrderNo])
VALUES(@FunctionGroupID,@FunctionName,@Description,@Status,@OrderNo);
SELECT CAST(SCOPE_IDENTITY() AS int)";

        private static string UpdateSql = @"
UPDATE [dbo].[Site_Function] SET [FunctionGroupID]=@FunctionGroupID,[FunctionName]=@FunctionName,[Description]=@Description,[Status]=@Status,[OrderNo]=@OrderNo
WHERE [FunctionID]=@FunctionID";

        #endregion

        #region IDataAccess 成员

        public void Add(object obj)
        {
            Function function = (Function)obj;
            // The unboxing cast needs an int scalar, which the CAST in InsertSql supplies. The new
            // key is written back onto the passed object, so callers see its FunctionID after Add.
            function.FunctionID = (int)SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.Text, InsertSql, CreateParameters(function));
        }

        public void Update(object obj)
        {
            // The shared parameter set also carries @FunctionID, which the WHERE clause uses. An
            // ID that matches no row updates nothing and raises no error.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, UpdateSql, CreateParameters((Function)obj));
        }

        public void Delete(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, "DELETE FROM [dbo].[Site_Function] WHERE [FunctionID]=@FunctionID",
                new SqlParameter("@FunctionID", ((Function)obj).FunctionID));
        }

        public object Query(object id)
        {
            // id must box an int or the cast throws InvalidCastException. The method returns null
            // when no row matches.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND FunctionID=@FunctionID", new SqlParameter("@FunctionID", (int)id)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return ConvertDataRowToFunction(table.Rows[0]);
        }

        public object[] Query(string filter)
        {
            List<Function> functions = new List<Function>();
            // filter is inserted as raw SQL between the base query and the ORDER BY, so it must be
            // empty or begin with AND, e.g. " AND FunctionGroupID=3". Results are ordered by
            // OrderNo, then FunctionID.
            foreach (DataRow row in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + filter + " order by OrderNo asc,FunctionID asc").Tables[0].Rows)
            {
                functions.Add(ConvertDataRowToFunction(row));
            }
            return functions.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        private static SqlParameter[] CreateParameters(Function function)
        {
            // Null strings become DBNull.Value, so the column gets SQL NULL instead of the command
            // failing on a parameter with no value. InsertSql ignores @FunctionID.
            return new SqlParameter[]{
                new SqlParameter("@FunctionID", function.FunctionID),
                new SqlParameter("@FunctionGroupID", function.FunctionGroupID),
                new SqlParameter("@FunctionName", (object)function.FunctionName ?? DBNull.Value),
                new SqlParameter("@Description", (object)function.Description ?? DBNull.Value),
                new SqlParameter("@Status", function.Status),
                new SqlParameter("@OrderNo", function.OrderNo)};
        }

        private static Function ConvertDataRowToFunction(DataRow row)
        {
            Function function = new Function();
            function.FunctionID = (int)row["FunctionID"];
            function.FunctionGroupID = (int)row["FunctionGroupID"];
            // as string turns DBNull into null. Status and OrderNo go through Convert.ToInt32,
            // which accepts any integer column type but throws on NULL.
            function.FunctionName = row["FunctionName"] as string;
            function.Description = row["Description"] as string;
            function.Status = Convert.ToInt32(row["Status"]);
            function.OrderNo = Convert.ToInt32(row["OrderNo"]);
            return function;
        }
    }
}
