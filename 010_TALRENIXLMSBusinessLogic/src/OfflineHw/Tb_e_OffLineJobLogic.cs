/*
 * Handles assignments for offline homework through a single static data-access object shared by
 * every instance. Lookup by id turns a missing row into a typed not-found exception. The methods
 * that publish a template to several courses or delete several published jobs take comma-separated
 * id strings and handle one id at a time, writing a business-log entry for each. The batch methods
 * for state, start time and end time pass the id string on whole and then write one log entry.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// 离线作业业务逻辑类
    /// </summary>
    public class Tb_e_OffLineJobLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly Tb_e_OffLineJobDataAccess tb_e_OffLineJobDal = new Tb_e_OffLineJobDataAccess();

        /// <summary>
        /// 根据主键查询离线作业
        /// </summary>
        /// <param name="jobID">作业编号</param>
        /// <exception cref="Tb_e_OffLineJobNotFoundException" />
        public Tb_e_OffLineJob GetById(int jobID)
        {
            // The data layer returns null when nothing matches. This method turns that null into
            // an exception, so callers, ValidateStudentExamBatch among them, can use the result
            // without a null check.
            Tb_e_OffLineJob tb_e_OffLineJob = tb_e_OffLineJobDal.GetById(jobID);
            if (tb_e_OffLineJob == null)
            {
                throw new Tb_e_OffLineJobNotFoundException(jobID);
            }
            return tb_e_OffLineJob;
        }

        /// <summary>
        /// 布置离线作业
        /// </summary>
        public void Add(Tb_e_OffLineJob tb_e_OffLineJob)
        {
            tb_e_OffLineJobDal.Add(tb_e_OffLineJob);
        }

        /// <summary>
        /// 修改离线作业
        /// </summary>
        public void Save(Tb_e_OffLineJob tb_e_OffLineJob)
        {
            tb_e_OffLineJobDal.Save(tb_e_OffLineJob);
        }

        /// <summary>
        /// 删除离线作业
        /// </summary>
        public void Remove(Tb_e_OffLineJob tb_e_OffLineJob)
        {
            // Only JobID is read from the entity, so an entity that has just its key set is enough
            // to delete the row.
            tb_e_OffLineJobDal.Remove(tb_e_OffLineJob.JobID);
        }

        /// <summary>
        /// 教师所教的全部课程及其发布该模板作业的情况
        /// </summary>
        public DataTable GetTeacherCourseListAll(int TeacherID, string UniversityCode, string CourseName, int TemplateJobID)
        {
            return tb_e_OffLineJobDal.GetTeacherCourseListAll(TeacherID, UniversityCode, CourseName, TemplateJobID);
        }

        /// <summary>
        /// 模板作业已发布到的课程作业
        /// </summary>
        public DataTable GetCourseListByTemplateJobID(int templateJobID, int teacherID, int authorized)
        {
            return tb_e_OffLineJobDal.GetCourseListByTemplateJobID(templateJobID, teacherID, authorized);
        }

        /// <summary>
        /// 把模板作业发布到多门课程
        /// </summary>
        /// <param name="CourseString">以逗号分隔的课程编号串</param>
        /// <param name="TemplateJobID">模板作业编号</param>
        public void PromulgateCourseList(string CourseString, int TemplateJobID)
        {
            // For example, "12,15" gives two PromulgateCourse calls, one for course 12 and one for
            // course 15, each with the same template. An empty string or a trailing comma gives an
            // empty item, and int.Parse throws FormatException on it. The ids before that item
            // have already been sent to the data layer, because each id is its own call.
            foreach (string courseID in CourseString.Split(','))
            {
                tb_e_OffLineJobDal.PromulgateCourse(int.Parse(courseID), TemplateJobID);
                // The log entry is written only after PromulgateCourse returns, so a course that
                // fails to publish leaves no log line. The raw text of the id is logged, not the
                // parsed number.
                LogHelper.WriteBusinessLog(LogEventEnum.Tb_e_OffLineJobAdd,
                    string.Format("课程编号: {0}, 模板作业编号: {1}", courseID, TemplateJobID),
                    LogHelper.GetOperationName(BaseOperationEnum.Add));
            }
        }

        /// <summary>
        /// 删除发布到课程的多个作业
        /// </summary>
        /// <param name="JobString">以逗号分隔的作业编号串</param>
        public void DelPromulgateCourseList(string JobString)
        {
            // The same per-id Remove used by Remove(Tb_e_OffLineJob) runs here once per parsed id.
            // Each deletion is logged right after it succeeds.
            foreach (string jobID in JobString.Split(','))
            {
                tb_e_OffLineJobDal.Remove(int.Parse(jobID));
                LogHelper.WriteBusinessLog(LogEventEnum.Tb_e_OffLineJobRemove,
                    string.Concat("作业编号: ", jobID),
                    LogHelper.GetOperationName(BaseOperationEnum.Remove));
            }
        }

        #region 批量修改状态、开始时间和结束时间

        /// <summary>
        /// 根据条件获取可批量修改的作业
        /// </summary>
        public DataTable GetChangeStateList(int TeacherID, int Status, string UniversityCode, DateTime StartDate, DateTime EndDate)
        {
            return tb_e_OffLineJobDal.GetChangeStateList(TeacherID, Status, UniversityCode, StartDate, EndDate);
        }

        /// <summary>
        /// 批量修改状态，并记业务日志
        /// </summary>
        /// <param name="Status">新状态：1启用，其余为关闭</param>
        /// <param name="OptionString">以逗号分隔的作业编号串</param>
        /// <param name="Condition">查询条件说明，记入日志</param>
        public void ChangeState(int Status, string OptionString, string Condition)
        {
            tb_e_OffLineJobDal.ChangeState(Status, OptionString);
            // A Status of 1 selects the open-batch log event, and any other value, such as 0 or 2,
            // selects the close-batch event. The log records the id string and the caller's
            // condition text, and it is written only if the data-layer call did not throw.
            LogHelper.WriteBusinessLog(Status == 1 ? LogEventEnum.Tb_e_OffLineJob_OpenStateBatch : LogEventEnum.Tb_e_OffLineJob_CloseStateBatch,
                OptionString, Condition);
        }

        /// <summary>
        /// 批量修改开始时间，并记业务日志
        /// </summary>
        public int ModBeginTimeBatch(string OptionString, DateTime ModBeginTime, int TeacherID, string Condition)
        {
            // The count returned by the data layer goes back to the caller unchanged. The log is
            // written whatever that count is, including zero.
            int n = tb_e_OffLineJobDal.ModBeginTimeBatch(OptionString, ModBeginTime, TeacherID);
            LogHelper.WriteBusinessLog(LogEventEnum.Tb_e_OffLineJobModBeginTimeBatch, OptionString, Condition);
            return n;
        }

        /// <summary>
        /// 所选作业中截止时间早于新开始时间、因而未修改的作业
        /// </summary>
        public DataTable ModBeginTimeBatchMistake(string OptionString, DateTime ModBeginTime)
        {
            return tb_e_OffLineJobDal.ModBeginTimeBatchMistake(OptionString, ModBeginTime);
        }

        /// <summary>
        /// 批量修改结束时间，并记业务日志
        /// </summary>
        public int ModEndTimeBatch(string OptionString, DateTime ModEndTime, int TeacherID, string Condition)
        {
            int n = tb_e_OffLineJobDal.ModEndTimeBatch(OptionString, ModEndTime, TeacherID);
            LogHelper.WriteBusinessLog(LogEventEnum.Tb_e_OffLineJobModEndTimeBatch, OptionString, Condition);
            return n;
        }

        #endregion
    }
}
