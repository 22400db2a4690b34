/*
 * Loads a teacher's role code from SQL Server, either into a new TeacherBaseInfo or into one the
 * caller already has. Both public GetById overloads funnel into the private GetById(int,
 * TeacherBaseInfo). That method runs Pr_tb_e_TeacherBaseInfo_GetByPk on the LMSRead connection and
 * passes the first row, together with the target object, to PopulateTeacherBaseInfoFromDataReader.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.SQLServer.User
{
	/// <summary>
	/// TeacherBaseInfo data access class.
	/// </summary>
	public class TeacherBaseInfoDataAccess
    {
        #region Helper Members

        private TeacherBaseInfo GetById(int teacherID, TeacherBaseInfo teacherBaseInfo)
		{
			string spName = "dbo.Pr_tb_e_TeacherBaseInfo_GetByPk";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
										new SqlParameter("@TeacherID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
			}

			parms[0].Value = teacherID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
			{
				if (reader.Read())
				{
					teacherBaseInfo = PopulateTeacherBaseInfoFromDataReader(reader, teacherBaseInfo);
				}
			}
            return teacherBaseInfo;
		}

		public TeacherBaseInfo GetById(int teacherID)
		{
			TeacherBaseInfo teacherBaseInfo = null;
			// Passing null makes the mapper build a fresh object; if no row is found the result
			// stays null.
			return GetById(teacherID, teacherBaseInfo);
		}

		/// <summary>
		/// Fills the caller's object in place using its own TeacherID; when no row is found it
		/// comes back unchanged, and a null argument throws.
		/// </summary>
		public TeacherBaseInfo GetById(TeacherBaseInfo teacherBaseInfo)
		{
			return GetById(teacherBaseInfo.TeacherID, teacherBaseInfo);
		}

		private TeacherBaseInfo PopulateTeacherBaseInfoFromDataReader(SqlDataReader reader, TeacherBaseInfo teacherBaseInfo)
		{
			// if teacherBaseInfo is null, create a new TeacherBaseInfo object
			// else populate the teacherBaseInfo object
			if (teacherBaseInfo == null)
			{
				// TeacherID is set only on a newly created object; an object supplied by the
				// caller keeps its own id, and only UserRoleCode is overwritten.
				teacherBaseInfo = new TeacherBaseInfo();
				
				// TeacherID -> TeacherID
				int iTeacherID = reader.GetOrdinal("TeacherID");
				if (!reader.IsDBNull(iTeacherID)) 
				{
				 teacherBaseInfo.TeacherID= reader.GetInt32(iTeacherID);
				}

			}
			
            // UserRoleCode -> UserRoleCode
			int iUserRoleCode = reader.GetOrdinal("UserRoleCode");
			if (!reader.IsDBNull(iUserRoleCode)) 
			{
				teacherBaseInfo.UserRoleCode= reader.GetString(iUserRoleCode);
			}

			return teacherBaseInfo;
		}

		#endregion		

	}
}
