/*
 * Serves the teacher-facing query pages by forwarding each call to one shared static Oracle
 * data-access instance and returning its DataTable as is. The pages cover bulletins, exam batches,
 * exam plans, booking counts and teaching plans. The calls form a drill-down: first the batches
 * for a teacher, then the courses in a batch, then the plan or booking figures for a batch and
 * course pair. Nothing is cached, checked or reshaped here.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.TeacherQuery;

namespace TALRENIX.LMS.BusinessLogic.TeacherQuery
{
    /// <summary>
    /// 教师信息查询业务逻辑类
    /// </summary>
    public class TeacherQueryLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly TeacherQueryDataAccess teacherQueryDal = new TeacherQueryDataAccess();

        /// <summary>
        /// 获取教师可见的学院公告
        /// </summary>
        public DataTable GetUniversityBulletinByTeacherID(int iTeacherID, string sLoginName, string strTop)
        {
            // strTop stays a string exactly as received; any limit it expresses is applied in the
            // data layer, not here.
            return teacherQueryDal.GetUniversityBulletinByTeacherID(iTeacherID, sLoginName, strTop);
        }


        /// <summary>
        /// 根据公告编号获取公告详细
        /// </summary>
        public DataTable GetBulletinDetailByMessageID(int iMessageID)
        {
            // Detail and attachments are separate calls keyed by the same message ID, so a detail
            // page makes both.
            return teacherQueryDal.GetBulletinDetailByMessageID(iMessageID);
        }

        /// <summary>
        /// 根据公告编号获取公告附件
        /// </summary>
        public DataTable GetBulletinAttachByMessageID(int iMessageID)
        {
            return teacherQueryDal.GetBulletinAttachByMessageID(iMessageID);
        }

        /// <summary>
        /// 根据iTeacherID获取考试批次信息
        /// </summary>
        public DataTable GetExamBatchByTeacherID(int iTeacherID)
        {
            return teacherQueryDal.GetExamBatchByTeacherID(iTeacherID);
        }

        /// <summary>
        /// 获取考试批次对应的课程信息
        /// </summary>
        public DataTable GetCourseListByExamBatchID(int iTeacherID, int iBatchID)
        {
            // The teacher ID travels with the batch ID, so the course list is asked for per
            // teacher and not for the batch alone.
            return teacherQueryDal.GetCourseListByExamBatchID(iTeacherID, iBatchID);
        }

        /// <summary>
        /// 根据考试批次，和BatchID，CourseID获取考试计划信息
        /// </summary>
        public DataTable GetExamPlanByExamCourse(int iBatchID, int iCourseID)
        {
            // Takes the same batch and course pair as GetBookinginfoByExamCourse, so a page can
            // show plan and booking figures side by side.
            return teacherQueryDal.GetExamPlanByExamCourse(iBatchID, iCourseID);
        }

        /// <summary>
        /// 根据考试批次，和BatchID，CourseID获取报名统计信息
        /// </summary>
        public DataTable GetBookinginfoByExamCourse(int iBatchID, int iCourseID)
        {
            return teacherQueryDal.GetBookinginfoByExamCourse(iBatchID, iCourseID);
        }

        /// <summary>
        /// 根据报名的批次信息，和课程执行信息获取教学计划信息
        /// </summary>
        public DataTable GetTeachPlanCourseInfo(int iCourseID)
        {
            return teacherQueryDal.GetTeachPlanCourseInfo(iCourseID);
        }
    }
}
