/*
 * Exposes learning-behavior statistics for forum posts, course file clicks, classroom use and
 * student points by forwarding each call to one static BehaviorDataAccess shared by all instances.
 * No method filters, validates or reshapes anything. Query conditions arrive either as a Hashtable
 * or as explicit date range, university, course and teacher arguments. Results come back as the
 * DataSet, DataTable or int that data access produced.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.Behavior;

namespace TALRENIX.LMS.BusinessLogic.Behavior
{
    /// <summary>
    /// 学习行为（论坛、点击、积分）统计业务逻辑类
    /// </summary>
    public class BehaviorLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly BehaviorDataAccess behaviorDal = new BehaviorDataAccess();

        /// <summary>
        /// 得到学生发帖情况
        /// </summary>
        public DataSet GetStudentBBS(Hashtable htCondition)
        {
            // The Hashtable is handed over as is, so its keys and value types must be those the
            // data access method reads; nothing here checks them.
            return behaviorDal.GetStudentBBS(htCondition);
        }

        /// <summary>
        /// 得到学生发帖情况详细
        /// </summary>
        public DataSet GetStudentBBSDetail(Hashtable htCondition)
        {
            return behaviorDal.GetStudentBBSDetail(htCondition);
        }

        /// <summary>
        /// 得到近期评论数量
        /// </summary>
        public DataSet GetUniversityCourseBBS(Hashtable htCondition)
        {
            return behaviorDal.GetUniversityCourseBBS(htCondition);
        }

        /// <summary>
        /// 得到课程文件的点击数
        /// </summary>
        public DataSet GetUniversityCourseClickNum(Hashtable htCondition)
        {
            return behaviorDal.GetUniversityCourseClickNum(htCondition);
        }

        /// <summary>
        /// 得到学生学习统计
        /// </summary>
        public DataSet GetStudentCourseStat(Hashtable htCondition)
        {
            return behaviorDal.GetStudentCourseStat(htCondition);
        }

        /// <summary>
        /// 课程评论统计
        /// </summary>
        public DataSet GetTeacherCourseStat(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            // The date range, university code, course ID and teacher name pass through unchanged;
            // this layer does not check that beginDate precedes endDate.
            return behaviorDal.GetTeacherCourseStat(beginDate, endDate, universityCode, courseId, teacherName);
        }

        /// <summary>
        /// 得到教师的未回复评论
        /// </summary>
        public DataSet GetTeacherUnReplyTopics(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            return behaviorDal.GetTeacherUnReplyTopics(beginDate, endDate, universityCode, courseId, teacherName);
        }

        /// <summary>
        /// 得到教师的近期教室使用情况
        /// </summary>
        public DataSet GetTeacherClassRoomSata(DateTime beginDate, DateTime endDate, string universityCode, int courseId, string teacherName)
        {
            // Same five filters as the two methods above, forwarded in the same order.
            return behaviorDal.GetTeacherClassRoomSata(beginDate, endDate, universityCode, courseId, teacherName);
        }

        /// <summary>
        /// 获取学生在某门课程(或全部课程)获得的总积分和在各种积分渠道获得的积分
        /// </summary>
        public DataSet GetStudentCoursePoints(string universityCode, int courseId, string RealName, string LoginName, int TeacherID)
        {
            // Parameter order differs from the teacher statistics methods: university, course,
            // student real name, login name, then teacher ID.
            return behaviorDal.GetStudentCoursePoints(universityCode, courseId, RealName, LoginName, TeacherID);
        }

        /// <summary>
        /// 获取学生某门课程某种积分的详细信息
        /// (获取积分详情)
        /// </summary>
        public DataSet GetStudentCoursePointsDetail(string StudentCode, int CourseID, int PointsRuleID)
        {
            // Narrows to one student, one course and one points rule, identified by PointsRuleID.
            return behaviorDal.GetStudentCoursePointsDetail(StudentCode, CourseID, PointsRuleID);
        }

        /// <summary>
        /// 我的积分的详细信息
        /// </summary>
        public DataSet GetMyPoints(string StudentCode)
        {
            return behaviorDal.GetMyPoints(StudentCode);
        }

        /// <summary>
        /// 到获取学生我的积分
        /// </summary>
        public int GetMyTotalPoints(string StudentCode)
        {
            // Returns the total as a plain int computed by data access; this method adds no
            // caching or adjustment.
            return behaviorDal.GetMyTotalPoints(StudentCode);
        }

        /// <summary>
        /// 到获取学生我的积分详细
        /// </summary>
        public DataTable GetMyTotalPointsDetail(string StudentCode)
        {
            return behaviorDal.GetMyTotalPointsDetail(StudentCode);
        }

        /// <summary>
        /// 到获取学生积分余额
        /// </summary>
        public int GetMyPointsBalance(string StudentCode, int pointsRuleID)
        {
            // Balance and exchanged points below are both scoped to one student code and one
            // points rule ID.
            return behaviorDal.GetMyPointsBalance(StudentCode, pointsRuleID);
        }

        /// <summary>
        /// 到获取学生积分兑换
        /// </summary>
        public int GetMyExchangedPoints(string StudentCode, int pointsRuleID)
        {
            return behaviorDal.GetMyExchangedPoints(StudentCode, pointsRuleID);
        }
    }
}
