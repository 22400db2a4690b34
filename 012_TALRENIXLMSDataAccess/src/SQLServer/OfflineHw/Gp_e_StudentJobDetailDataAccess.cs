/*
 * Maps Gp_e_StudentJobDetail entities to four stored procedures: insert, update, delete and fetch
 * by StudentJobID. Each public method looks up a parameter array cached under its connection
 * string and procedure name. On the first call it builds and caches that array, then it fills
 * values by position, so the array order must match the indexes used below. Writes go through
 * ConnectionString.LMSWrite and the single-row lookup through LMSRead. GetById passes its row to
 * PopulateGp_e_StudentJobDetailFromDataReader, which is where columns are turned back into an
 * entity.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw; 
using Open.Foundation.Utils;

#endregion ----------------------------------

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw 
{
	public class Gp_e_StudentJobDetailDataAccess
	{

		#region Methods

        public void Add(Gp_e_StudentJobDetail Gp_e_StudentJobDetail)
		{
			const string spName = "dbo.Pr_gp_e_StudentJobDetai_Insert";

			// This returns null until parameters for this procedure have been cached under this
			// connection string, which sends the first call into the block below.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
				
            if (parameterValues == null)
            {

				// Index 0 is the key and index 1 the name. StuJobName is declared with a size of
				// 100, so a 120-character name is sent as its first 100 characters.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StudentJobID", SqlDbType.Int),
					new SqlParameter("@StuJobName", SqlDbType.VarChar, 100)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			parameterValues[0].Value = Gp_e_StudentJobDetail.StudentJobID;

			// A null name is swapped for DBNull so that the column is written as SQL NULL.
			if (Gp_e_StudentJobDetail.StudentJobName != null)
			{
				parameterValues[1].Value = Gp_e_StudentJobDetail.StudentJobName;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public void Remove(int studentJobID)
		{
            const string spName = "dbo.Pr_gp_e_StudentJobDetai_Delete";


			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {

				parameterValues = new SqlParameter[]{
					new SqlParameter("@StudentJobID", SqlDbType.Int)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			parameterValues[0].Value = studentJobID;
            

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

        
		/// <summary>
		/// This uses the same parameter layout and null handling as Add; only the procedure
		/// differs, so the row matched by StudentJobID is updated rather than inserted.
		/// </summary>
		public void Save(Gp_e_StudentJobDetail Gp_e_StudentJobDetail)
		{
			const string spName = "dbo.Pr_gp_e_StudentJobDetai_Update";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StudentJobID", SqlDbType.Int),
					new SqlParameter("@StuJobName", SqlDbType.VarChar, 100)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}
			
			
			parameterValues[0].Value = Gp_e_StudentJobDetail.StudentJobID;

			if (Gp_e_StudentJobDetail.StudentJobName != null)
			{
				parameterValues[1].Value = Gp_e_StudentJobDetail.StudentJobName;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		public Gp_e_StudentJobDetail GetById(int studentJobID)
		{
            Gp_e_StudentJobDetail Gp_e_StudentJobDetail = null;

            const string spName = "dbo.Pr_gp_e_StudentJobDetai_GetByPK";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
						
            if (parameterValues == null)
            {
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StudentJobID", SqlDbType.Int)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}
			
			parameterValues[0].Value = studentJobID;
			
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is used. If the procedure returns no rows, the method returns
                // null, so callers must check for it.
                if (reader.Read())
                {
                    Gp_e_StudentJobDetail = PopulateGp_e_StudentJobDetailFromDataReader(reader);
				}
			}
            return Gp_e_StudentJobDetail;
		}
        
        
/// <summary>
/// 生成实体类
/// </summary>

		private Gp_e_StudentJobDetail PopulateGp_e_StudentJobDetailFromDataReader(SqlDataReader reader)
		{
            Gp_e_StudentJobDetail Gp_e_StudentJobDetail = new Gp_e_StudentJobDetail();
			
			// GetOrdinal throws if the result set lacks the named column. A NULL column is skipped
			// and leaves the entity's default value in place.
			int studentJobIDColumnIndex = reader.GetOrdinal("StudentJobID");
			if (!reader.IsDBNull(studentJobIDColumnIndex))
                Gp_e_StudentJobDetail.StudentJobID = reader.GetInt32(studentJobIDColumnIndex);
			int stuJobNameColumnIndex = reader.GetOrdinal("StuJobName");
			if (!reader.IsDBNull(stuJobNameColumnIndex))
                Gp_e_StudentJobDetail.StudentJobName = reader.GetString(stuJobNameColumnIndex);


            return Gp_e_StudentJobDetail;
        }
		#endregion Methods
	}          
}
