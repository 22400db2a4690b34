/*
 * Links offline jobs to exam booking batches. It joins a course's exam batches, read through the
 * exam-booking data access, with the batches already chosen for a job into one table that has a
 * "0"/"1" Choosed column. The choosed and unchoosed lists are filtered from that table. It also
 * decides whether a student may do a job: they may if the job has no exam batches, or if they
 * booked the job's course in one of its batches.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentExam;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// 离线作业与考试预约批次关系业务逻辑类
    /// </summary>
    public class Tb_r_JobExamBatchLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly Tb_r_JobExamBatchDataAccess tb_r_JobExamBatchDal = new Tb_r_JobExamBatchDataAccess();

        /// <summary>
        /// 添加多个考试批次到作业
        /// </summary>
        /// <param name="BatchString">以逗号分隔的考试批次编号串</param>
        /// <param name="JobID">作业编号</param>
        /// <param name="CreatorId">创建人</param>
        public void AddList(string BatchString, int JobID, int CreatorId)
        {
            foreach (string batchID in BatchString.Split(','))
            {
                tb_r_JobExamBatchDal.Add(int.Parse(batchID), JobID, CreatorId);
            }
        }

        /// <summary>
        /// 删除作业的已选考试批次
        /// </summary>
        /// <param name="BatchString">以逗号分隔的考试批次编号串</param>
        /// <param name="JobID">作业编号</param>
        public void MoveList(string BatchString, int JobID)
        {
            foreach (string batchID in BatchString.Split(','))
            {
                tb_r_JobExamBatchDal.DeleteByBatchAndJob(int.Parse(batchID), JobID);
            }
        }

        /// <summary>
        /// 课程的考试批次，Choosed 列标出作业已选（"1"）或未选（"0"）
        /// </summary>
        /// <param name="CourseID">课程编号</param>
        /// <param name="JobID">作业编号</param>
        public DataTable GetExamBatchByCourseIDUnite(int CourseID, int JobID)
        {
            // A new StudentExamBookingDataAccess is created on each call, unlike the shared static
            // field used for the job links.
            DataTable dtBatch = new StudentExamBookingDataAccess().GetExamBatchByCourseID(CourseID);
            DataTable dtBatchChoosed = tb_r_JobExamBatchDal.GetExamBatchChoosedList(JobID);
            DataTable dtBatchUnite = NewBatchTable();
            // For every course batch, the chosen list is scanned in full. For example, with course
            // batches 3, 5 and 7 and chosen batch 5, the rows are (3,"0"), (5,"1") and (7,"0"). A
            // chosen batch that is not among the course's batches does not appear.
            foreach (DataRow dr in dtBatch.Rows)
            {
                string choosed = "0";
                foreach (DataRow dtr in dtBatchChoosed.Rows)
                {
                    // Ids are compared by their string form, so the check works even if the two
                    // tables hold the id as different column types.
                    if (dr["BatchID"].ToString() == dtr["BatchID"].ToString())
                    {
                        choosed = "1";
                    }
                }
                dtBatchUnite.Rows.Add(dr["BatchID"], dr["BatchName"], choosed);
            }
            return dtBatchUnite;
        }

        /// <summary>
        /// 作业已选的考试批次
        /// </summary>
        public DataTable GetExamBatchChoosed(int CourseID, int JobID)
        {
            // Each call rebuilds the joined table, which queries both sources again, and keeps
            // only the rows marked "1".
            return SelectBatch(GetExamBatchByCourseIDUnite(CourseID, JobID), "1");
        }

        /// <summary>
        /// 作业未选的考试批次
        /// </summary>
        public DataTable GetExamBatchUnChoosed(int CourseID, int JobID)
        {
            return SelectBatch(GetExamBatchByCourseIDUnite(CourseID, JobID), "0");
        }

        /// <summary>
        /// 学生是否在作业发布到的考试批次上预约了该作业的课程；作业没有发布到考试批次时，课程的学生都可以做
        /// </summary>
        /// <param name="StudentCode">学号</param>
        /// <param name="JobID">作业编号</param>
        public bool ValidateStudentExamBatch(string StudentCode, int JobID)
        {
            string batchList = tb_r_JobExamBatchDal.IsValidExamBatch(JobID);
            // A null or empty batch list means the job is tied to no exam batch, so any student
            // passes without further queries.
            if (string.IsNullOrEmpty(batchList))
            {
                return true;
            }
            // GetById throws Tb_e_OffLineJobNotFoundException when the job is missing, so an id
            // that is unknown but has batch links ends in an exception rather than false.
            int courseID = new Tb_e_OffLineJobLogic().GetById(JobID).CourseID;
            return new StudentExamBookingDataAccess().GetStudentExamBooking(StudentCode, courseID, batchList) > 0;
        }

        private static DataTable NewBatchTable()
        {
            DataTable table = new DataTable();
            // The columns are added without a type and so default to string. That is why
            // SelectBatch can cast Choosed to string.
            table.Columns.Add("BatchID");
            table.Columns.Add("BatchName");
            table.Columns.Add("Choosed");
            return table;
        }

        private static DataTable SelectBatch(DataTable dtBatchUnite, string choosed)
        {
            DataTable dtResult = NewBatchTable();
            foreach (DataRow dr in dtBatchUnite.Rows)
            {
                // Choosed only ever holds "0" or "1", because GetExamBatchByCourseIDUnite sets it
                // to one of these.
                if ((string)dr["Choosed"] == choosed)
                {
                    dtResult.Rows.Add(dr["BatchID"], dr["BatchName"], dr["Choosed"]);
                }
            }
            return dtResult;
        }
    }
}
