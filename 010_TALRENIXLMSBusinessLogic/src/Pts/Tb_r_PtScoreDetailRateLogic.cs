/*
 * Reads per-course score rates for a batch, mostly limited to one teacher, through one static data
 * access instance. The paged query writes the total match count into the instance field
 * totalRecords, and GetRowCount only returns that field. The count therefore depends on instance
 * state and call order, and a fresh instance reports 0. The two DataTable overloads serve exports:
 * one is limited to a comma-separated course ID list, and the other passes null to cover all
 * courses.
 */
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.DataAccess.SQLServer.Pts;

namespace TALRENIX.LMS.BusinessLogic.Pts
{
    /// <summary>
    /// 平时成绩批次课程成绩比例业务逻辑类
    /// </summary>
    public class Tb_r_PtScoreDetailRateLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly Tb_r_PtScoreDetailRateDataAccess tb_r_PtScoreDetailRateDal = new Tb_r_PtScoreDetailRateDataAccess();

        /// <summary>
        /// 本实例上一次分页查询的总记录数，由 GetRowCount 返回
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// 根据批次和课程获取成绩比例
        /// </summary>
        public Tb_r_PtScoreDetailRate GetById(int batchID, int courseID)
        {
            // The batch and course IDs together identify one rate record and are passed in that
            // order.
            return tb_r_PtScoreDetailRateDal.GetById(batchID, courseID);
        }

        /// <summary>
        /// 教师在批次中所教课程的成绩比例（分页）
        /// </summary>
        public List<Tb_r_PtScoreDetailRate> GetPagedListByBatchAndTeacher(int startRowIndex, int maximumRows, string sortExpression, int batchId, int teacherId)
        {
            // The out argument overwrites totalRecords on every call. For example, a page of 10
            // rows may come back while 37 is stored as the total for GetRowCount.
            return tb_r_PtScoreDetailRateDal.GetPagedListByBatchAndTeacher(startRowIndex, maximumRows, sortExpression, batchId, teacherId, out totalRecords);
        }

        /// <summary>
        /// 与 GetPagedListByBatchAndTeacher 条件相同的总记录数，须在同一实例上先分页查询
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, int batchId, int teacherId)
        {
            // All parameters are ignored; they only mirror the paged method's signature. The
            // field's default of 0 is returned if no paged query has run on this instance.
            return totalRecords;
        }

        /// <summary>
        /// 导出教师在批次中所选课程的成绩比例
        /// </summary>
        /// <param name="batchId">批次编号</param>
        /// <param name="teacherId">教师编号</param>
        /// <param name="courseIDs">以逗号分隔的课程编号串</param>
        public DataTable GetPagedListByBatchAndTeacher(int batchId, int teacherId, string courseIDs)
        {
            // courseIDs is passed unparsed, so its format and any null meaning are handled by the
            // export query.
            return tb_r_PtScoreDetailRateDal.GetPagedListByBatchAndTeacherExport(batchId, teacherId, courseIDs);
        }

        /// <summary>
        /// 导出教师在批次中所有课程的成绩比例
        /// </summary>
        public DataTable GetPagedListByBatchAndTeacher(int batchId, int teacherId)
        {
            // Uses null for courseIDs to request every course the teacher has in the batch.
            return GetPagedListByBatchAndTeacher(batchId, teacherId, null);
        }

        /// <summary>
        /// 教师在批次中所教的课程
        /// </summary>
        public DataTable GeTCourseListByBatchAndTeacher(int batchID, int teacherID)
        {
            // Independent of the paging state: it neither reads nor changes totalRecords.
            return tb_r_PtScoreDetailRateDal.GeTCourseListByBatchAndTeacher(batchID, teacherID);
        }
    }
}
