/*
 * Turns one reader row of exercise-to-test-paper link data into an Online_r_ExerciseTestPaper
 * entity; the class holds only this private mapper and an empty constructor.
 */
using System.Data;
using System.Data.Odbc;

using TALRENIX.LMS.BusinessEntities.OnlineJob;

namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
    /// <summary>
    ///类描述：提供Online_r_ExerciseTestPaper的基本数据库操作方法
    /// </summary>	
    public class Online_r_ExerciseTestPaperKingbaseES
    {
        public Online_r_ExerciseTestPaperKingbaseES()
        {
        }

        #region private methods, utility methods

        /// <summary>
        /// Each of the six columns is found by name, so the reader must carry all of them or
        /// GetOrdinal throws. A NULL column skips its assignment and leaves the new entity's value.
        /// ExerciseID and TestPaperID must come back as uniqueidentifier values for GetGuid to
        /// succeed.
        /// </summary>
        private Online_r_ExerciseTestPaper PopulateOnline_r_ExerciseTestPaperFromDataReader(OdbcDataReader reader)
        {
            Online_r_ExerciseTestPaper online_r_ExerciseTestPaper = new Online_r_ExerciseTestPaper();


            int EXERCISEPAPERID = reader.GetOrdinal("ExerciseTestPaperID");
            if (!reader.IsDBNull(EXERCISEPAPERID))
                online_r_ExerciseTestPaper.ExerciseTestPaperID = reader.GetInt32(EXERCISEPAPERID);


            int EXERCISEID = reader.GetOrdinal("ExerciseID");
            if (!reader.IsDBNull(EXERCISEID))
                online_r_ExerciseTestPaper.ExerciseID = reader.GetGuid(EXERCISEID);


            int TESTPAPERID = reader.GetOrdinal("TestPaperID");
            if (!reader.IsDBNull(TESTPAPERID))
                online_r_ExerciseTestPaper.TestPaperID = reader.GetGuid(TESTPAPERID);


            int STATUS = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(STATUS))
                online_r_ExerciseTestPaper.Status = reader.GetInt32(STATUS);


            int CREATORID = reader.GetOrdinal("CreatorID");
            if (!reader.IsDBNull(CREATORID))
                online_r_ExerciseTestPaper.CreatorID = reader.GetInt32(CREATORID);


            int CREATETIME = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(CREATETIME))
                online_r_ExerciseTestPaper.CreateTime = reader.GetDateTime(CREATETIME);


            return online_r_ExerciseTestPaper;
        }

        #endregion private methods, utility methods
    }
}
