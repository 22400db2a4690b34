/*
 * Business operations on homework records, each a thin call into a shared data access object. Add,
 * Submit, Remove, Save and UpdateTimeOut write a HomeworkLog entry only after the store call
 * returns, so a failing store call leaves no log entry. Paged reads keep the total count in the
 * instance for the GetRowCount call that follows. Static helpers decide from the exercise's
 * settings whether a homework may show answers, and turn HomeworkState numbers into display text
 * and list items.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Logging;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise
{
    public class HomeworkLogic
    {
        #region Fields
        /// <summary>
        /// Created once when the type is first used, and shared by every instance.
        /// </summary>
        private static readonly IHomeworkDataAccess homeworkDal = DataAccessFactory.CreateHomework();
        /// <summary>
        /// Filled through GetPagedList's out parameter and read back by GetRowCount.
        /// </summary>
        private  int totalRecords;
        #endregion
        /// <summary>
        /// Values 1 to 6 are the numbers GetHomeworkStateByValue switches on and the values
        /// GetHomeworkStateDataSource emits.
        /// </summary>
        public enum HomeworkState
        {
            notSubmited=1,
            Submited=2,
            inMark=3,
            marked=4,
            audited=5,
            untreaded=6   //退回状态，可重新修改。
        }

        #region Public Methods
        public void Add(Homework homework)
        {
            homeworkDal.Add(homework);
            HomeworkLog.WriteLog(homework, LogEventEnum.HomeworkAdd);
        }
        public void Submit(HomeworkOperationEnum homeworkOperation, Homework homework)
        {
            homeworkDal.Submit(homeworkOperation, homework);
            HomeworkLog.WriteLog(homework, LogEventEnum.HomeworkSubmit);
        }

        public void Remove(Guid homeworkId)
        {
            homeworkDal.Remove(homeworkId);
            HomeworkLog.WriteLog(homeworkId, LogEventEnum.HomeworkRemove);
        }

        public void Remove(Homework homework)
        {
            Remove(homework.HomeworkId);
        }

        /// <summary>
        /// Removes the records one at a time, each with its own log entry. If one removal fails,
        /// the earlier ones stay removed and the rest are not tried. A null element throws when its
        /// HomeworkId is read.
        /// </summary>
        public void Remove(List<Homework> homeworks)
        {
            foreach (Homework homework in homeworks)
            {
                Remove(homework);
            }
        }

        public void Save(Homework homework)
        {
            homeworkDal.Save(homework);
            HomeworkLog.WriteLog(homework, LogEventEnum.HomeworkSave);
        }
        public void UpdateTimeOut(Guid homeworkID,int timeOuts)
        {
            homeworkDal.UpdateTimeOut(homeworkID, timeOuts);
            // Logged as HomeworkSave, since there is no separate event for time-out updates.
            HomeworkLog.WriteLog(homeworkID, LogEventEnum.HomeworkSave);
        }
        public Homework GetById(Guid homeworkId)
        {
            Homework result = homeworkDal.GetById(homeworkId);
            // Turns a missing record into HomeworkNotFoundException, so callers never get null
            // from this method.
            if (result == null)
            {
                throw new HomeworkNotFoundException(homeworkId);
            }
            return result;
        }

       public Homework GetLastHomeworkByStudentCodeAndExerciseId(string studentCode, Guid exerciseId)
        {
           Homework result = homeworkDal.GetLastHomeworkByStudentCodeAndExerciseId(studentCode, exerciseId);
            // The read is logged with the student code and exercise id, and the result is returned
            // even when null.
            HomeworkLog.WriteLog(studentCode, exerciseId, LogEventEnum.HomeworkGetStudentExercise);
           return result;
        }

        public Homework Homework_GetByHomeworkIdAndTeacherId(Guid homeworkId, int teacherId)
        {
            // Returns the data access result with no not-found check, unlike GetById.
            return homeworkDal.GetByHomeworkIdAndTeacherId(homeworkId, teacherId);
        }


        public List<Homework> AllowEdit(Guid exerciseID, out int totalRecord)
        {
            totalRecord = 0;
            List<Homework> homeworkList = homeworkDal.GetHomeworkListOfTheExercise(exerciseID) ;
            // The count is simply the length of the whole list; no paging happens here.
            totalRecord = homeworkList.Count;
            return homeworkList;
        }

        public List<Homework> GetHomeworkListOfTheExercise(Guid exerciseID)
        {
            return homeworkDal.GetHomeworkListOfTheExercise(exerciseID);
        }

        #region 分页中使用到的方法
        public List<Homework> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The total row count for the same criteria comes back through the out parameter into
            // totalRecords.
            return homeworkDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Returns the count saved by the last GetPagedList on this instance; the arguments are
            // not used.
            return totalRecords;
        }
        #endregion

        #region static methods

        /// <summary>
        /// 判断是否可以显示答案
        /// </summary>
        public static bool AllowShowAnswer(Homework homework)
        {
            ExerciseLogic exerciseLogic = new ExerciseLogic();
            // A new ExerciseLogic looks up the homework's exercise, and the exercise's display
            // settings decide the result.
            Exercise exercise = exerciseLogic.GetExerciseById(homework.ExerciseId);

            //参数无效
            if (exercise == null)
                throw new ArgumentNullException("作业不存在！");

            //练习不允许显示答案
            if (exercise.IsShowAnswer == 0)
                return false;

            //已启用的条件必须全部满足

            string[] showAnswerConditions = exercise.ShowAnswerCondition.Split(',');
            // ShowAnswerCondition is comma-separated: a pass flag, an attempts flag, then an
            // optional year-month-day date. Fewer than two parts throws here, and a null string
            // throws NullReferenceException at Split.
            if (showAnswerConditions.Length < 2)
                throw new ArgumentException("显示答案条件信息错误！");

            string passMarkShowFlag = showAnswerConditions[0];
            string attemptsShowFlag = showAnswerConditions[1];
            // A missing or empty third part, as in "1,0" or "1,0,", skips the date check.
            string timeShowFlag = showAnswerConditions.Length > 2 ? showAnswerConditions[2] : "";

            //考试合格可显示答案
            if (passMarkShowFlag == "1")
            {
                // With PassScore 60, a MaxScore of 59 hides the answer and 60 lets the checks go
                // on. The attempts check after this likewise needs SubmitCount to reach
                // MaxTimesOfTrying, for example 3 of 3.
                if (exercise.PassScore > homework.MaxScore)
                    return false;
            }

            //用完提交提交可显示
            if (attemptsShowFlag == "1")
            {
                //未用完允许尝试次数
                if (exercise.MaxTimesOfTrying > homework.SubmitCount)
                    return false;
            }

            //达到指定日期可显示
            if (timeShowFlag != "")
            {
                string[] timeElemnets = timeShowFlag.Split('-');
                // Only the first three dash-separated parts are read. A non-numeric part makes
                // Convert.ToInt32 throw FormatException, and an impossible date makes the DateTime
                // constructor throw.
                if (timeElemnets.Length < 3)
                    throw new ArgumentException("显示答案时间错误！");
                DateTime targetTime = new DateTime(Convert.ToInt32(timeElemnets[0]), Convert.ToInt32(timeElemnets[1]),
                                                   Convert.ToInt32(timeElemnets[2]), 23, 59, 29);
                // Compared with local server time, so answers show from 23:59:29 on the given day
                // onward.
                if (DateTime.Now < targetTime)
                {
                    return false;
                }
            }
            // Reached only when every enabled condition passed; a flag other than "1" disables its
            // check.
            return true;
        }

        #region 获本子集合
        /* 作业状态
         * 1.未提交 2已提交 3评阅中 4已评阅 5已审核 
         * 6退回：学生原来提交过的不能再改动，退回后学生可以修改提交。
         */

        public static string GetHomeworkStateByValue(int homeworkState)
        {
            // Any value outside 1 to 6, including 0, gets the same text as notSubmited.
            switch (homeworkState)
            {
                case (int)HomeworkState.notSubmited:
                    return "未提交";
                case (int)HomeworkState.Submited:
                    return "已提交";
                case (int)HomeworkState.inMark:
                    return "评阅中";
                case (int)HomeworkState.marked:
                    return "已评阅";
                case (int)HomeworkState.audited:
                    return "已审核";
                case (int)HomeworkState.untreaded:
                    return "退回";
                default:
                    return "未提交";
            }
        }
        public static List<ListItem> GetHomeworkStateDataSource()
        {
            List<ListItem> resultCollection = new List<ListItem>();
            // Enum.GetValues returns the values in sorted order, so the items come out as 1 to 6.
            // Value holds the number as text and Text holds the display name.
            foreach (int value in Enum.GetValues(typeof(HomeworkState)))
            {
                ListItem listItem = new ListItem();
                listItem.Text = GetHomeworkStateByValue(value);
                listItem.Value = value.ToString();
                resultCollection.Add(listItem);
            }
            return resultCollection;
        }
        #endregion
        #endregion

        #endregion
    }
}
