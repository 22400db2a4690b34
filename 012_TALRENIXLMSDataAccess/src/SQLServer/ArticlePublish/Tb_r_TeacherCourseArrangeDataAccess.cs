/*
 * Reads one page of teacher-course arrangement rows from SQL Server through the stored procedure
 * Pr_tb_r_TeacherCourseArrange_GetPagedList on the LMSRead connection. GetPagedList fetches or
 * builds a cached parameter array and fills the four inputs by position. It turns each result row
 * into an entity through the private mapper. It reads the total row count from the procedure's
 * return value once the reader has been disposed.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
   /// <summary>
   ///数据访问逻辑类,主要是对数据库操作方法
   /// </summary>
    public class Tb_r_TeacherCourseArrangeDataAccess
    {
		/// <summary>
		/// 读取分页数据
		/// </summary>
		/// <param name="startRowIndex">起始记录索引</param>
		/// <param name="maximumRows">最大返回记录数</param>
		/// <param name="sortExpression">排序表达式</param>
		/// <param name="criteria">过滤条件</param>
		/// <param name="totalRecords">总条数</param>
		/// <returns></returns>
        public List<Tb_r_TeacherCourseArrange> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
	        List<Tb_r_TeacherCourseArrange> tb_r_TeacherCourseArrangeList = new List<Tb_r_TeacherCourseArrange>();
			string procName = "dbo.Pr_tb_r_TeacherCourseArrange_GetPagedList";

            // Parameter sets are cached under the connection string and procedure name, so only a
            // call that misses the cache builds the array below.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

            if (parameters == null)
            {
                parameters = new SqlParameter[]
				{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }

			// Values are assigned by index, so the order of the array built above must match these
			// positions: 0 start index, 1 page size, 2 sort expression, 3 criteria, 4 return
			// value.
			parameters[0].Value = startRowIndex;
			parameters[1].Value = maximumRows;
			parameters[2].Value = sortExpression;
			parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
            {
                while (reader.Read())
                {
                    tb_r_TeacherCourseArrangeList.Add(PopulateTb_r_TeacherCourseArrangeFromDataReader(reader));
                }
            }

			// SqlClient fills a return-value parameter only after the reader is closed, which is
			// why this read comes after the using block; the unboxing cast throws if the procedure
			// returns no integer.
			totalRecords = (int)parameters[4].Value;
            return tb_r_TeacherCourseArrangeList;
		}

	    #region 私有方法

        /// <summary>
        /// 根据SqlDataReader填充Tb_r_TeacherCourseArrange实体类
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>Tb_r_TeacherCourseArrange实体类</returns>
        private Tb_r_TeacherCourseArrange PopulateTb_r_TeacherCourseArrangeFromDataReader(SqlDataReader reader)
        {
            // Each column is looked up by name, so GetOrdinal throws if the procedure omits one,
            // and a NULL column leaves that property at the entity's default value.
            Tb_r_TeacherCourseArrange tb_r_TeacherCourseArrange = new Tb_r_TeacherCourseArrange();
				int arrangeIDIndex = reader.GetOrdinal("ArrangeID");
				if (!reader.IsDBNull(arrangeIDIndex)) { tb_r_TeacherCourseArrange.ArrangeID = reader.GetInt32(arrangeIDIndex); }
				int teacherIDIndex = reader.GetOrdinal("TeacherID");
				if (!reader.IsDBNull(teacherIDIndex)) { tb_r_TeacherCourseArrange.TeacherID = reader.GetInt32(teacherIDIndex); }
				int courseIDIndex = reader.GetOrdinal("CourseID");
				if (!reader.IsDBNull(courseIDIndex)) { tb_r_TeacherCourseArrange.CourseID = reader.GetInt32(courseIDIndex); }
				int lCenterCodeIndex = reader.GetOrdinal("LCenterCode");
				if (!reader.IsDBNull(lCenterCodeIndex)) { tb_r_TeacherCourseArrange.LCenterCode = reader.GetString(lCenterCodeIndex); }
            return tb_r_TeacherCourseArrange;
		    }
	    #endregion
	}
}
