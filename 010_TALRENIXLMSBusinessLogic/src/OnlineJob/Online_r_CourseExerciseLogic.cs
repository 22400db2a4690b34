/*
 * Manages the links between courses and online exercises through one static data-access object
 * shared by all instances. Adding and deleting by comma-separated id strings makes one data-layer
 * call per id and logs each one. Remove and Save log one entry each. GetById turns a missing row
 * into Online_r_CourseExerciseNotFoundException. The batch state and time changes pass the whole
 * id string to the data layer and then write one log entry that carries the caller's condition
 * text.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 课程作业关系表数据处理类
    /// </summary>
    public class Online_r_CourseExerciseLogic
    {
        #region 静态字段

        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Online_r_CourseExerciseDataAccess online_r_CourseExerciseDal = new Online_r_CourseExerciseDataAccess();

        #endregion

        /// <summary>
        /// 添加多门课程到作业
        /// </summary>
        /// <param name="CourseString">以逗号分隔的课程编号串</param>
        /// <param name="ExerciseID">作业编号</param>
        public void AddList(string CourseString, Guid ExerciseID)
        {
            // For example, "4,9" links courses 4 and 9 to the same exercise, one at a time. An
            // empty item makes int.Parse throw FormatException after the earlier links were made.
            foreach (string courseID in CourseString.Split(','))
            {
                online_r_CourseExerciseDal.Add(int.Parse(courseID), ExerciseID);
                // Each log entry names both the course and the exercise, and it is written only
                // after that link's Add returned.
                LogHelper.WriteBusinessLog(LogEventEnum.Online_r_CourseExerciseAdd,
                    string.Format("课程编号: {0}, 作业编号: {1}", courseID, ExerciseID),
                    LogHelper.GetOperationName(BaseOperationEnum.Add));
            }
        }

        /// <summary>
        /// 删除作业的多门已选课程
        /// </summary>
        /// <param name="CourseExerciseString">以逗号分隔的课程作业编号串</param>
        /// <param name="ExerciseID">作业编号</param>
        public void DelList(string CourseExerciseString, Guid ExerciseID)
        {
            // The split ids are link-row ids, not course ids. ExerciseID is only used in the log
            // text and has no part in the deletion.
            foreach (string courseExerciseID in CourseExerciseString.Split(','))
            {
                online_r_CourseExerciseDal.Remove(int.Parse(courseExerciseID));
                LogHelper.WriteBusinessLog(LogEventEnum.Online_r_CourseExerciseRemove,
                    string.Format("课程作业编号: {0}, 作业编号: {1}", courseExerciseID, ExerciseID),
                    LogHelper.GetOperationName(BaseOperationEnum.Remove));
            }
        }

        /// <summary>
        /// 删除课程作业
        /// </summary>
        /// <param name="courseExerciseID">课程作业编号</param>
        /// <param name="roleCode">操作人角色</param>
        public void Remove(int courseExerciseID, string roleCode)
        {
            online_r_CourseExerciseDal.Remove(courseExerciseID);
            // The role code is added to the operation name, so the log shows who removed the link,
            // for example "<remove name>: <role>".
            LogHelper.WriteBusinessLog(LogEventEnum.Online_r_CourseExerciseRemove,
                string.Concat("课程作业编号: ", courseExerciseID.ToString()),
                string.Concat(LogHelper.GetOperationName(BaseOperationEnum.Remove), ": ", roleCode));
        }

        /// <summary>
        /// 保存课程作业
        /// </summary>
        /// <param name="online_r_CourseExercise">课程作业实体</param>
        public void Save(Online_r_CourseExercise online_r_CourseExercise)
        {
            online_r_CourseExerciseDal.Save(online_r_CourseExercise);
            // The logged id is read from the entity after Save has run.
            LogHelper.WriteBusinessLog(LogEventEnum.Online_r_CourseExerciseSave,
                string.Concat("课程作业编号: ", online_r_CourseExercise.CourseExerciseID.ToString()),
                LogHelper.GetOperationName(BaseOperationEnum.Save));
        }

        /// <summary>
        /// 根据主键获取课程作业
        /// </summary>
        /// <param name="courseExerciseID">课程作业编号</param>
        /// <exception cref="Online_r_CourseExerciseNotFoundException" />
        public Online_r_CourseExercise GetById(int courseExerciseID)
        {
            // A null from the data layer becomes a typed exception, so callers never get a null
            // back.
            Online_r_CourseExercise online_r_CourseExercise = online_r_CourseExerciseDal.GetById(courseExerciseID);
            if (online_r_CourseExercise == null)
            {
                throw new Online_r_CourseExerciseNotFoundException(courseExerciseID);
            }
            return online_r_CourseExercise;
        }

        /// <summary>
        /// 分页获取作业的课程作业列表
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, Guid ExerciseID, int State)
        {
            // The total record count from the data layer is thrown away here. Callers that need
            // paging totals should use a method that has an out parameter.
            int totalRecords;
            return online_r_CourseExerciseDal.GetPagedList(startRowIndex, maximumRows, ExerciseID, State, out totalRecords);
        }

        /// <summary>
        /// 分页获取课程的课程作业列表
        /// </summary>
        public DataTable GetCourseExerciseList(int startRowIndex, int maximumRows, int CourseID, out int totalRecords)
        {
            // The total count is handed to the caller through totalRecords.
            return online_r_CourseExerciseDal.GetCourseExerciseList(startRowIndex, maximumRows, CourseID, out totalRecords);
        }

        /// <summary>
        /// 教师所教课程中已选该作业的课程
        /// </summary>
        public DataTable GetTeacherCourseListChoose(int TeacherID, Guid ExerciseID)
        {
            return online_r_CourseExerciseDal.GetTeacherCourseListChoose(TeacherID, ExerciseID);
        }

        /// <summary>
        /// 其他教师的课程中已选该作业的课程
        /// </summary>
        public DataTable GetTeacherCourseListChooseOthers(int TeacherID, Guid ExerciseID)
        {
            return online_r_CourseExerciseDal.GetTeacherCourseListChooseOthers(TeacherID, ExerciseID);
        }

        /// <summary>
        /// 教师所教的全部课程及其选用该作业的情况
        /// </summary>
        public DataTable GetTeacherCourseListAll(int TeacherID, string UniversityCode, string CourseName, Guid ExerciseID)
        {
            return online_r_CourseExerciseDal.GetTeacherCourseListAll(TeacherID, UniversityCode, CourseName, ExerciseID);
        }

        /// <summary>
        /// 根据条件修改发布状态
        /// </summary>
        public void UpdateState(int courseExerciseID, int stateValue)
        {
            online_r_CourseExerciseDal.UpdateState(courseExerciseID, stateValue);
        }

        /// <summary>
        /// 课程作业按状态统计的学生人数
        /// </summary>
        public DataTable GetStudentNumByState(int courseExerciseID)
        {
            return online_r_CourseExerciseDal.GetStudentNumByState(courseExerciseID);
        }

        /// <summary>
        /// 得到课程作业发布状态的文字显示：1启用，其余为关闭
        /// </summary>
        public static string GetCourseExerciseStateByValue(int stateValue)
        {
            // Only 1 shows as "启用". Every other value, such as 0, 2 or -1, shows as "关闭".
            return stateValue == 1 ? "启用" : "关闭";
        }

        #region 批量修改状态、开始时间和结束时间

        /// <summary>
        /// 根据条件获取可批量修改的课程作业
        /// </summary>
        public DataTable GetChangeStateList(int TeacherID, int State, string UniversityCode, DateTime StartDate, DateTime EndDate)
        {
            return online_r_CourseExerciseDal.GetChangeStateList(TeacherID, State, UniversityCode, StartDate, EndDate);
        }

        /// <summary>
        /// 批量修改状态，并记业务日志
        /// </summary>
        /// <param name="State">新状态：1启用，0关闭</param>
        /// <param name="OptionString">以逗号分隔的课程作业编号串</param>
        /// <param name="FuncParam">查询条件说明，记入日志</param>
        public void ChangeState(int State, string OptionString, string FuncParam)
        {
            online_r_CourseExerciseDal.ChangeState(State, OptionString);
            // A State of 1 logs the open-batch event and any other value logs the close-batch
            // event. The log is written only after ChangeState returns.
            LogHelper.WriteBusinessLog(State == 1 ? LogEventEnum.OnlineJob_OpenStateBatch : LogEventEnum.OnlineJob_CloseStateBatch,
                OptionString, FuncParam);
        }

        /// <summary>
        /// 批量修改开始时间，并记业务日志
        /// </summary>
        public int ModBeginTimeBatch(string OptionString, DateTime ModBeginTime, int CreatorID, string CreateName, string FuncParam)
        {
            // CreatorID and CreateName go to the data layer with the new time. The number returned
            // is passed back as it is.
            int n = online_r_CourseExerciseDal.ModBeginTimeBatch(OptionString, ModBeginTime, CreatorID, CreateName);
            // This log overload also carries the operator's name, with null as its last argument.
            // It is written even when zero rows changed.
            LogHelper.WriteBusinessLog(LogEventEnum.OnlineJob_ModBeginTimeBatch, OptionString, FuncParam, CreateName, null);
            return n;
        }

        /// <summary>
        /// 批量修改开始时间前/后异常考试时间
        /// </summary>
        public DataTable ModBeginTimeBatchMistake(string OptionString, DateTime ModBeginTime)
        {
            return online_r_CourseExerciseDal.ModBeginTimeBatchMistake(OptionString, ModBeginTime);
        }

        /// <summary>
        /// 批量修改结束时间，并记业务日志
        /// </summary>
        public int ModEndTimeBatch(string OptionString, DateTime ModEndTime, int CreatorID, string CreateName, string FuncParam)
        {
            // This works like ModBeginTimeBatch, but for end times, and it logs the end-time batch
            // event.
            int n = online_r_CourseExerciseDal.ModEndTimeBatch(OptionString, ModEndTime, CreatorID, CreateName);
            LogHelper.WriteBusinessLog(LogEventEnum.OnlineJob_ModEndTimeBatch, OptionString, FuncParam, CreateName, null);
            return n;
        }

        #endregion
    }
}
