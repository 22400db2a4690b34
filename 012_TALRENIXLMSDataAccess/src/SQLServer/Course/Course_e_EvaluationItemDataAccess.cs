/*
 * Reads every course evaluation item row through one stored procedure on the read connection and
 * turns each row into a Course_e_EvaluationItem. GetAll runs the reader loop and passes the
 * current row to the private mapper, which copies four columns by name.
 */
using TALRENIX.LMS.BusinessEntities.Course;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Course
{
    public class Course_e_EvaluationItemDataAccess
    {
        public List<Course_e_EvaluationItem> GetAll()
        {
            const string procName = "dbo.Pr_Course_e_EvaluationItem_GetAll";
            var course_e_EvaluationItemCollection = new List<Course_e_EvaluationItem>();
            const SqlParameter[] procParameters = null;
            // No parameters are passed, so a null array goes to SqlHelper. The using block
            // disposes the reader after the last row, and an empty result gives an empty list
            // rather than null.
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, procParameters))
            {
                while (reader.Read())
                {
                    course_e_EvaluationItemCollection.Add(PopulateCourse_e_EvaluationItemFromDataReader(reader));
                }
            }
            
            return course_e_EvaluationItemCollection;
        }
        
        
        private Course_e_EvaluationItem PopulateCourse_e_EvaluationItemFromDataReader(SqlDataReader reader)
        {
            Course_e_EvaluationItem course_e_EvaluationItem = new Course_e_EvaluationItem();
            
            // Columns are looked up by name, so a missing column makes GetOrdinal throw. A NULL
            // column is skipped and keeps the entity's default value, such as 0 for Score.
            var ordinal = reader.GetOrdinal("EvaluationItemCode");
            if (!reader.IsDBNull(ordinal))
            {
                course_e_EvaluationItem.EvaluationItemCode = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("EvaluationItemName");
            if (!reader.IsDBNull(ordinal))
            {
                course_e_EvaluationItem.EvaluationItemName = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(ordinal))
            {
                course_e_EvaluationItem.Remark = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Score");
            if (!reader.IsDBNull(ordinal))
            {
                course_e_EvaluationItem.Score = reader.GetInt32(ordinal);
            }
            
            return course_e_EvaluationItem;
        }
    }
}
