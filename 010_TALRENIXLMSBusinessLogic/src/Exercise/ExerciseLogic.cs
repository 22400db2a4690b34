/*
 * Business layer for online exercise statistics and score queries. The instance methods forward
 * their arguments unchanged to one shared SQL Server data access object and return its DataSet.
 * Two static helpers turn stored codes into display text: GetExerciseTypeName maps a numeric type
 * through the ExerciseType enum, and IsShowAnswerCondition turns the show-answer mode and its
 * comma-separated condition into a sentence.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.DataAccess.SQLServer.Exercise;

namespace TALRENIX.LMS.BusinessLogic.Exercise
{
    /// <summary>
    /// 在线作业统计与成绩查询业务逻辑类
    /// </summary>
    public class ExerciseLogic
    {
        /// <summary>
        /// Shared by every ExerciseLogic instance; the Hashtable-based queries pass their condition
        /// tables through without reading any keys.
        /// </summary>
        private static readonly ExerciseDataAccess exerciseDal = new ExerciseDataAccess();

        /// <summary>
        /// 教师课程作业统计
        /// </summary>
        public DataSet GetCourseStat(string university, int teacher, int course, int exerciseStatus, DateTime beginDate, DateTime endDate, int PaperBuildMode)
        {
            return exerciseDal.GetCourseStat(university, teacher, course, exerciseStatus, beginDate, endDate, PaperBuildMode);
        }

        /// <summary>
        /// 课程作业成绩分析
        /// </summary>
        public DataSet GetCourseStatAnalyse(int CourseID, int CourseExerciseID)
        {
            return exerciseDal.GetCourseStatAnalyse(CourseID, CourseExerciseID);
        }

        /// <summary>
        /// 按条件查询作业列表
        /// </summary>
        public DataSet GetExerciseList(Hashtable htCondition)
        {
            return exerciseDal.GetExerciseList(htCondition);
        }

        /// <summary>
        /// 按条件查询学生作业成绩
        /// </summary>
        public DataSet GetStudentExerciseBySearch(Hashtable htCondition)
        {
            return exerciseDal.GetStudentExerciseBySearch(htCondition);
        }

        /// <summary>
        /// 课程作业成绩综合分析
        /// </summary>
        public DataSet GetScoreGenericAnalyse(int CourseExerciseId)
        {
            return exerciseDal.GetScoreGenericAnalyse(CourseExerciseId);
        }

        /// <summary>
        /// 学生作业情况
        /// </summary>
        public DataSet getStudentHomework(Hashtable htCondition)
        {
            return exerciseDal.GegStudentHomework(htCondition);
        }

        /// <summary>
        /// 学习中心学生作业情况
        /// </summary>
        public DataSet GegStudentHomeworkByLcenter(Hashtable htCondition)
        {
            return exerciseDal.GegStudentHomeworkByLcenter(htCondition);
        }

        /// <summary>
        /// 已提交作业的学生及成绩
        /// </summary>
        public DataSet GetCourseStatSubmittedStudent(int CourseExerciseId)
        {
            return exerciseDal.GetCourseStatSubmittedStudent(CourseExerciseId);
        }

        /// <summary>
        /// 未提交作业的学生
        /// </summary>
        public DataSet GetCourseStatUnsubmitStudent(int courseId, Guid exerciseId)
        {
            // Unlike GetCourseStatSubmittedStudent, which takes one integer ID, this query is
            // keyed by a course ID and a Guid exercise ID.
            return exerciseDal.GetCourseStatUnsubmitStudent(courseId, exerciseId);
        }

        /// <summary>
        /// 作业类型的文字显示
        /// </summary>
        /// <param name="typeId">作业类型，见 ExerciseType</param>
        public static string GetExerciseTypeName(int typeId)
        {
            // Casting an int to an enum never fails in C#, so any value matching none of the five
            // named members falls to the default text.
            switch ((ExerciseType)typeId)
            {
                case ExerciseType.StandardExam:
                    return "标准考试";
                case ExerciseType.HomeWork:
                    return "在线作业";
                case ExerciseType.Practise:
                    return "练习";
                case ExerciseType.BeforeLearnTest:
                    return "课前自测";
                case ExerciseType.Test:
                    return "测试";
                default:
                    return "未定义该作业类型";
            }
        }

        /// <summary>
        /// 显示答案方式的文字显示：0 不显示答案；1 按条件显示，条件为“及格,做够最大次数[,日期]”，
        /// 如“1,1,2009-01-01”为“及格、且做够最大次数、且在日期 2009-01-01 后显示答案”；2 显示答案
        /// </summary>
        /// <param name="IsShowAnswer">显示方式</param>
        /// <param name="conditionCode">显示条件</param>
        public static string IsShowAnswerCondition(string IsShowAnswer, string conditionCode)
        {
            // A null IsShowAnswer matches no case label and takes the default branch, so it reads
            // as "显示答案", just like "2".
            switch (IsShowAnswer)
            {
                case "0":
                    return "不显示答案";
                case "1":
                    // Mode "1" without a condition string yields an empty string, not a sentence.
                    if (string.IsNullOrEmpty(conditionCode))
                    {
                        return string.Empty;
                    }
                    // Split always returns at least one element, so index 0 is safe. Indexes 1 and
                    // 2 are guarded by length checks, and anything after the third item is
                    // ignored.
                    string[] conditionItem = conditionCode.Split(',');
                    string result = string.Empty;
                    if (conditionItem[0] == "1")
                    {
                        result += "及格";
                    }
                    if (conditionItem.Length > 1 && conditionItem[1] == "1")
                    {
                        // The "、且" joiner is added only when an earlier part exists; for "0,1" the
                        // result is "做够最大次数" with no leading joiner.
                        result += (result == string.Empty ? string.Empty : "、且") + "做够最大次数";
                    }
                    if (conditionItem.Length > 2 && conditionItem[2] != string.Empty)
                    {
                        // The date text is inserted verbatim without parsing, and the trailing
                        // space in the format separates it from the suffix.
                        result += (result == string.Empty ? string.Empty : "、且") + string.Format("在日期 {0} ", conditionItem[2]);
                    }
                    // If no part was set, as with "0,0," or "0", the empty string is returned;
                    // otherwise the suffix completes the sentence, so "0,1" gives "做够最大次数后显示答案".
                    return result == string.Empty ? result : result + "后显示答案";
                default:
                    return "显示答案";
            }
        }
    }
}
