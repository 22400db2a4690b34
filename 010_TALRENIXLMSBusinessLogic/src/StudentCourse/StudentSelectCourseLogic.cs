/*
 * Handles course selection through one static Oracle data-access object that all instances share.
 * Every method takes its parameters in a Hashtable and passes it to the data-access method of the
 * same name without reading or changing it. Query methods return that method's DataTable.
 * InsertSelectCourse, DeleteSelectCourse and InsertAvoidCourseApply return the Hashtable the data
 * layer sends back. The keys each call needs are set by the caller to match the data layer.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentCourse;

namespace TALRENIX.LMS.BusinessLogic.StudentCourse
{
    /// <summary>
    /// 学生选课业务逻辑类
    /// </summary>
    public class StudentSelectCourseLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentSelectCourseDataAccess studentSelectCourseDal = new StudentSelectCourseDataAccess();

        /// <summary>
        /// 获取学生选课条件
        /// </summary>
        public DataTable GetStudentSelectCourseCondition(Hashtable ht)
        {
            // Selection conditions for the student described by ht.
            return studentSelectCourseDal.GetStudentSelectCourseCondition(ht);
        }

        /// <summary>
        /// 获取学生选课基本信息
        /// </summary>
        public DataTable GetStudentSelectCourseBaseInfo(Hashtable ht)
        {
            // Basic selection information, from the data layer as is.
            return studentSelectCourseDal.GetStudentSelectCourseBaseInfo(ht);
        }

        /// <summary>
        /// 获取学生教学计划课程统一信息
        /// </summary>
        public DataTable GetTeachPlanCourseInfo(Hashtable ht)
        {
            // Teaching-plan course information for the student in ht.
            return studentSelectCourseDal.GetTeachPlanCourseInfo(ht);
        }

        /// <summary>
        /// 获取学生毕业条件
        /// </summary>
        public DataTable GetStudentGraduateCondition(Hashtable ht)
        {
            // Graduation conditions, returned as the data layer builds them.
            return studentSelectCourseDal.GetStudentGraduateCondition(ht);
        }

        /// <summary>
        /// 获取学生课程学分信息
        /// </summary>
        public DataTable GetStudentCreditInfo(Hashtable ht)
        {
            // Credit information per course.
            return studentSelectCourseDal.GetStudentCreditInfo(ht);
        }

        /// <summary>
        /// 获取学生优惠学分可免费选课的提醒信息
        /// </summary>
        public DataTable GetStudentCreditPreferenceInfo(Hashtable ht)
        {
            // Reminder rows about free selection by preferential credit.
            return studentSelectCourseDal.GetStudentCreditPreferenceInfo(ht);
        }

        /// <summary>
        /// 获取学生优惠申请信息
        /// </summary>
        public DataTable GetStudentPreferenceInfo(Hashtable ht)
        {
            // The student's preference application records.
            return studentSelectCourseDal.GetStudentPreferenceInfo(ht);
        }

        /// <summary>
        /// 获取学生申请免修免考要求的描述
        /// </summary>
        public DataTable GetStudentApplyAvoidDescription(Hashtable ht)
        {
            // Description of exemption requirements.
            return studentSelectCourseDal.GetStudentApplyAvoidDescription(ht);
        }

        /// <summary>
        /// 获取未选课程
        /// </summary>
        public DataTable GetUnStudentSelectCourse(Hashtable ht)
        {
            // Courses in the plan that are not yet selected.
            return studentSelectCourseDal.GetUnStudentSelectCourse(ht);
        }

        /// <summary>
        /// 获取已申请免修免考的课程
        /// </summary>
        public DataTable GetStudentAvoidCourse(Hashtable ht)
        {
            // Courses already under an exemption application.
            return studentSelectCourseDal.GetStudentAvoidCourse(ht);
        }

        /// <summary>
        /// 获取已选学习课程
        /// </summary>
        public DataTable GetStudentStudyCourse(Hashtable ht)
        {
            // Selected courses currently being studied.
            return studentSelectCourseDal.GetStudentStudyCourse(ht);
        }

        /// <summary>
        /// 获取已完成课程
        /// </summary>
        public DataTable GetStudentFinishCourse(Hashtable ht)
        {
            // Finished courses.
            return studentSelectCourseDal.GetStudentFinishCourse(ht);
        }

        /// <summary>
        /// 获取未完成课程
        /// </summary>
        public DataTable GetStudentUnFinishCourse(Hashtable ht)
        {
            // Courses not yet finished.
            return studentSelectCourseDal.GetStudentUnFinishCourse(ht);
        }

        /// <summary>
        /// 获取其它计划下已选的课程
        /// </summary>
        public DataTable GetStudentNotTeachPlanCourse(Hashtable ht)
        {
            // Courses selected under plans other than the student's teaching plan.
            return studentSelectCourseDal.GetStudentNotTeachPlanCourse(ht);
        }

        /// <summary>
        /// 获取已选的课程
        /// </summary>
        public DataTable GetStudentSelectCourse(Hashtable ht)
        {
            // All selected courses.
            return studentSelectCourseDal.GetStudentSelectCourse(ht);
        }

        /// <summary>
        /// 添加选课记录
        /// </summary>
        public Hashtable InsertSelectCourse(Hashtable ht)
        {
            // Writes a selection record. The returned Hashtable is the data layer's result, so the
            // caller reads the outcome from it.
            return studentSelectCourseDal.InsertSelectCourse(ht);
        }

        /// <summary>
        /// 删除选课记录
        /// </summary>
        public Hashtable DeleteSelectCourse(Hashtable ht)
        {
            // Deletes a selection record and returns the data layer's result Hashtable.
            return studentSelectCourseDal.DeleteSelectCourse(ht);
        }

        /// <summary>
        /// 添加免修免考
        /// </summary>
        public Hashtable InsertAvoidCourseApply(Hashtable ht)
        {
            // Adds an exemption application and returns the data layer's result Hashtable.
            return studentSelectCourseDal.InsertAvoidCourseApply(ht);
        }

        /// <summary>
        /// 得到学生学习进度，汽修
        /// </summary>
        public DataTable GetStudentStudyProgress(Hashtable ht)
        {
            // Study progress for the student in ht, as a DataTable.
            return studentSelectCourseDal.GetStudentStudyProgress(ht);
        }
    }
}
