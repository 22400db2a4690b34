/*
 * Handles students' online homework records through a shared static data-access object. Every
 * write is followed by a business-log entry, and Remove, UpdateState and the save paths log
 * through Online_r_HomeworkLog. The reads that could fail turn a null result into
 * Online_r_HomeworkNotFoundException. For the test-paper and marking lookups, the exception
 * message is the reason returned by the data layer.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 学生在线作业业务逻辑类
    /// </summary>
    public class Online_r_HomeworkLogic
    {
        /// <summary>
        /// This field is static, so every instance of this class uses one data-access object.
        /// </summary>
        private static readonly Online_r_HomeworkDataAccess online_r_HomeworkDal = new Online_r_HomeworkDataAccess();

        /// <summary>
        /// 保存学生作业（答卷、状态与成绩）
        /// </summary>
        public void Save(Online_r_Homework online_r_Homework)
        {
            online_r_HomeworkDal.Save(online_r_Homework);
            // The log entry is written after the save returns, using the Save operation.
            Online_r_HomeworkLog.WriteLog(online_r_Homework, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 教师保存评阅（状态为评阅中）
        /// </summary>
        public void TeacherSaveMark(Online_r_Homework online_r_Homework)
        {
            // This method and TeacherSubmitMark just call Save and do not touch the entity. The
            // saving-in-progress or marked status in their summaries has to be set on the entity
            // by the caller before the call.
            Save(online_r_Homework);
        }

        /// <summary>
        /// 教师提交评阅（状态为已评阅）
        /// </summary>
        public void TeacherSubmitMark(Online_r_Homework online_r_Homework)
        {
            Save(online_r_Homework);
        }

        /// <summary>
        /// 删除学生的一次作业
        /// </summary>
        public void Remove(Guid homeworkId)
        {
            online_r_HomeworkDal.Remove(homeworkId);
            // Only the id is logged, because no entity is loaded before the delete.
            Online_r_HomeworkLog.WriteLog(homeworkId, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 更新作业状态
        /// </summary>
        public void UpdateState(Guid homeworkId)
        {
            online_r_HomeworkDal.UpdateState(homeworkId);
            // A state update is logged as a Save operation, since there is no separate update
            // operation here.
            Online_r_HomeworkLog.WriteLog(homeworkId, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主键获取作业
        /// </summary>
        /// <exception cref="Online_r_HomeworkNotFoundException" />
        public Online_r_Homework GetById(Guid homeworkId)
        {
            Online_r_Homework online_r_Homework = online_r_HomeworkDal.GetById(homeworkId);
            if (online_r_Homework == null)
            {
                throw new Online_r_HomeworkNotFoundException(homeworkId);
            }
            return online_r_Homework;
        }

        /// <summary>
        /// 获取学员即将开考的试卷
        /// </summary>
        /// <exception cref="Online_r_HomeworkNotFoundException">不能开考，消息为原因</exception>
        public HomeworkTestPaper GetStudentTestPaperInfo(string studentCode, int courseExerciseID, int recruitBatchID)
        {
            string errMessage;
            HomeworkTestPaper paper = online_r_HomeworkDal.GetStudentTestPaperInfo(studentCode, courseExerciseID, recruitBatchID, out errMessage);
            // A null paper means the student cannot start the test. The exception carries
            // Guid.Empty, because no homework exists yet, and uses the data layer's reason as its
            // message.
            if (paper == null)
            {
                throw new Online_r_HomeworkNotFoundException(Guid.Empty, errMessage);
            }
            return paper;
        }

        /// <summary>
        /// 获取教师要评阅的学生作业
        /// </summary>
        /// <exception cref="Online_r_HomeworkNotFoundException">不能评阅，消息为原因</exception>
        public HomeworkTestPaper GetHomeworkForMark(Guid homeworkId, int teacherID)
        {
            string errMessage;
            HomeworkTestPaper paper = online_r_HomeworkDal.GetHomeworkForMark(homeworkId, teacherID, out errMessage);
            if (paper == null)
            {
                // Unlike the student path, this exception carries the requested homework id along
                // with the reason from the data layer.
                throw new Online_r_HomeworkNotFoundException(homeworkId, errMessage);
            }
            return paper;
        }

        /// <summary>
        /// 根据课程练习编号分页获取学生作业列表
        /// </summary>
        public DataTable GetCourseExerciseStudentList(int CourseExerciseID, string LCenterName, string LcenterCode, int StudentInfoType, string StudentInfo, int State, int pageIndex, int pageSize, string Sort, int TeacherID, out int totalRecords)
        {
            return online_r_HomeworkDal.GetCourseExerciseStudentList(CourseExerciseID, LCenterName, LcenterCode, StudentInfoType, StudentInfo, State, pageIndex, pageSize, Sort, TeacherID, out totalRecords);
        }

        /// <summary>
        /// 已做过该课程作业的学生数
        /// </summary>
        public int GetStudentListByCourseExercise(int CourseExerciseID)
        {
            return online_r_HomeworkDal.GetStudentListByCourseExercise(CourseExerciseID);
        }

        /// <summary>
        /// 查询学习中心练习情况
        /// </summary>
        public DataTable GetLCenterExerciseStat(int courseExerciseID, int teacherID)
        {
            return online_r_HomeworkDal.GetLCenterExerciseStat(courseExerciseID, teacherID);
        }
    }
}
