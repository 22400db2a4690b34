/*
 * Maps the current row of a SqlDataReader onto an Online_r_ExerciseTestPaper entity, one column at
 * a time. Each column is located by name, and NULL values are skipped, so the matching property
 * keeps whatever value the new object started with. The caller must already have positioned the
 * reader on a row.
 */
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.OnlineJob;

namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob
{
    public class Online_r_ExerciseTestPaperDataAccess
    {
        /// <summary>
        /// Create a Online_r_ExerciseTestPaper object from a SqlDataReader. 
        /// </summary>
        /// <param name="reader"> The SqlDataReader from which to create the object. </param>
        private Online_r_ExerciseTestPaper PopulateOnline_r_ExerciseTestPaperFromDataReader(SqlDataReader reader)
        {
				
            Online_r_ExerciseTestPaper tempOnline_r_ExerciseTestPaper = new Online_r_ExerciseTestPaper();
										
            // GetOrdinal looks columns up by name, so the query behind this reader must return a
            // column under each of these six names, or an IndexOutOfRangeException is thrown.
            int tempExerciseTestPaperIDOrdinal = reader.GetOrdinal("ExerciseTestPaperID");
            if (!reader.IsDBNull(tempExerciseTestPaperIDOrdinal)) 
            {
                tempOnline_r_ExerciseTestPaper.ExerciseTestPaperID = reader.GetInt32(tempExerciseTestPaperIDOrdinal);
            }

            int tempExerciseIDOrdinal = reader.GetOrdinal("ExerciseID");
            if (!reader.IsDBNull(tempExerciseIDOrdinal)) 
            {
                // ExerciseID and TestPaperID are read as Guid, unlike the integer ID above; the
                // column must hold a uniqueidentifier, or GetGuid throws InvalidCastException.
                tempOnline_r_ExerciseTestPaper.ExerciseID = reader.GetGuid(tempExerciseIDOrdinal);
            }

            int tempTestPaperIDOrdinal = reader.GetOrdinal("TestPaperID");
            if (!reader.IsDBNull(tempTestPaperIDOrdinal)) 
            {
                tempOnline_r_ExerciseTestPaper.TestPaperID = reader.GetGuid(tempTestPaperIDOrdinal);
            }

            int tempStatusOrdinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(tempStatusOrdinal)) 
            {
                tempOnline_r_ExerciseTestPaper.Status = reader.GetInt32(tempStatusOrdinal);
            }

            int tempCreatorIDOrdinal = reader.GetOrdinal("CreatorID");
            if (!reader.IsDBNull(tempCreatorIDOrdinal)) 
            {
                tempOnline_r_ExerciseTestPaper.CreatorID = reader.GetInt32(tempCreatorIDOrdinal);
            }

            int tempCreateTimeOrdinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(tempCreateTimeOrdinal)) 
            {
                tempOnline_r_ExerciseTestPaper.CreateTime = reader.GetDateTime(tempCreateTimeOrdinal);
            }
										
            // Fields that were NULL keep the value the object was constructed with, so callers
            // cannot tell a NULL column apart from that value.
            return tempOnline_r_ExerciseTestPaper;
        }
    }
}
