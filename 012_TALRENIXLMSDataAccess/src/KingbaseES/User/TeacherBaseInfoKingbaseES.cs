/*
 * Reads a teacher's role code from the KingbaseES tb_e_TeacherBaseInfo table over ODBC, following
 * the same pattern as the student lookup. The private GetById either creates a TeacherBaseInfo
 * from the row or fills UserRoleCode on one the caller passes in. The parameter array is cached by
 * connection string and SQL text.
 */
using System.Text;
using System.Data.Odbc;
using System.Data;

using OdbcSpace;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.KingbaseES.User;

namespace TALRENIX.LMS.DataAccess.KingbaseES.User
{
	/// <summary>
	/// TeacherBaseInfo 的摘要说明。
	/// </summary>
	public class TeacherBaseInfoKingbaseES
	{
		public TeacherBaseInfoKingbaseES()
		{}

        private TeacherBaseInfo GetById(int teacherID, TeacherBaseInfo teacherBaseInfo)
		{
			string sqlText = "select \"TeacherID\",\"UserRoleCode\" from \"tb_e_TeacherBaseInfo\" where \"TeacherID\" = ?";

			OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);

			if (parameters == null)
			{
				parameters = new OdbcParameter[] {
						 new OdbcParameter("?",OdbcType.Int)
				};
				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
			}

			parameters[0].Value = teacherID;

			using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
			{
				if (reader.Read())
				{
					teacherBaseInfo = KingbaseESTeacherBaseInfoFromDataReader(reader, teacherBaseInfo);
				}
			}

			return teacherBaseInfo;
		}

		/// <summary>
		/// 教师用。
		/// </summary>
		/// <param name="teacherID"></param>
		/// <returns></returns>
		public TeacherBaseInfo GetById(int teacherID)
		{
			TeacherBaseInfo teacherBaseInfo = null;
			return GetById(teacherID, teacherBaseInfo);
		}


		/// <summary>
		/// The argument must not be null, because its TeacherID is read. On a hit the same object
		/// is returned with UserRoleCode set; with no row it is returned unchanged.
		/// </summary>
		public TeacherBaseInfo GetById(TeacherBaseInfo teacherBaseInfo)
		{
			return GetById(teacherBaseInfo.TeacherID, teacherBaseInfo);
		}



		private TeacherBaseInfo KingbaseESTeacherBaseInfoFromDataReader(OdbcDataReader reader, TeacherBaseInfo teacherBaseInfo)
		{
			int ordinal;

			// Only a newly created object takes TeacherID from the row; a supplied object keeps
			// its own ID.
			if (teacherBaseInfo == null)
			{
				teacherBaseInfo = new TeacherBaseInfo();
				ordinal = reader.GetOrdinal("TeacherID");
				if (!reader.IsDBNull(ordinal))
				{
					teacherBaseInfo.TeacherID = reader.GetInt32(ordinal);
				}
			}

			ordinal = reader.GetOrdinal("UserRoleCode");
			if (!reader.IsDBNull(ordinal))
			{
				teacherBaseInfo.UserRoleCode = reader.GetString(ordinal);
			}

			return teacherBaseInfo;
		}

	}
}
