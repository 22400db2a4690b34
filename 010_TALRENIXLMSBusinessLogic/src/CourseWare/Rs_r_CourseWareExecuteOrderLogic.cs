/*
 * Manages course-to-courseware execute-order rows keyed by the pair (courseID, courseWareID),
 * through one static data-access object shared by all instances. Single operations forward
 * directly to the data layer and write no business log. Removing a list wraps the per-item
 * removals in one TransactionScope, so enlisted work commits only if every item succeeds. GetById
 * turns a missing row into an exception, and the DataTable queries report which coursewares in a
 * course still lack prerequisite rules.
 */
namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    using System.Collections.Generic;
    using System.Data;
    using System.Transactions;

    using TALRENIX.LMS.BusinessEntities;
    using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
    using TALRENIX.LMS.BusinessLogic.Logging;
    using TALRENIX.LMS.BusinessEntities.CourseWare;
    using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;

    /// <summary>
    /// 表"Rs_r_CourseWareExecuteOrder"的逻辑类
    /// </summary>
    public class Rs_r_CourseWareExecuteOrderLogic
    {
        /// <summary>
        /// Rs_r_CourseWareExecuteOrderDataAccess对象
        /// </summary>
        private static readonly Rs_r_CourseWareExecuteOrderDataAccess rs_r_CourseWareExecuteOrderDal = new Rs_r_CourseWareExecuteOrderDataAccess();

        /// <summary>
        /// 新增主体
        /// </summary>
        /// <param name="rs_r_CourseWareExecuteOrder">主体对象</param>
        public void Add(Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder)
        {
            // Unlike the other logic classes, no log entry follows the insert.
            rs_r_CourseWareExecuteOrderDal.Add(rs_r_CourseWareExecuteOrder);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="courseID"></param>
        /// <param name="courseWareID"></param>
        public void Remove(int courseID, int courseWareID)
        {
            // Both parts of the composite key are required; the pair, not either ID alone,
            // identifies the row to delete.
            rs_r_CourseWareExecuteOrderDal.Remove(courseID, courseWareID);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="rs_r_CourseWareExecuteOrder"></param>
        public void Remove(Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder)
        {
            // Reads both key parts from the entity, so a null entity throws before reaching the
            // data layer.
            Remove(rs_r_CourseWareExecuteOrder.CourseID, rs_r_CourseWareExecuteOrder.CourseWareID);
        }

        /// <summary>
        /// 移除对象结合
        /// </summary>
        /// <param name="rs_r_CourseWareExecuteOrders"></param>
        public void Remove(List<Rs_r_CourseWareExecuteOrder> rs_r_CourseWareExecuteOrders)
        {
            // The default TransactionScope joins an ambient transaction if one exists; otherwise
            // it starts a new one that covers every removal in the loop.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                // An empty list runs no removals and the scope still completes with nothing to
                // commit.
                foreach (Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder in rs_r_CourseWareExecuteOrders)
                {
                    Remove(rs_r_CourseWareExecuteOrder);
                }
                // Reached only after every removal succeeds. If any removal throws, disposal
                // without Complete rolls back removals already enlisted in the scope.
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// 保存主体
        /// </summary>
        /// <param name="rs_r_CourseWareExecuteOrder">主体对象</param>
        public void Save(Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder)
        {
            rs_r_CourseWareExecuteOrderDal.Save(rs_r_CourseWareExecuteOrder);
        }

        /// <summary>
        /// 根据主体的id获取实体对象
        /// </summary>
        /// <param name="courseID">主体的id</param>
        /// <param name="courseWareID">主体的id</param>
        /// <returns>主体实体对象</returns>
        public Rs_r_CourseWareExecuteOrder GetById(int courseID, int courseWareID)
        {
            // The data layer signals a missing row by returning null.
            Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder = rs_r_CourseWareExecuteOrderDal.GetById(courseID, courseWareID);
            if (rs_r_CourseWareExecuteOrder == null)
            {
                // Converts the null into a typed exception carrying both key parts, so callers
                // never receive null from this method.
                throw new Rs_r_CourseWareExecuteOrderNotFoundException(courseID, courseWareID);
            }
            return rs_r_CourseWareExecuteOrder;
        }

        /// <summary>
        /// 获取主体的集合
        /// </summary>
        /// <returns>分页结果集</returns>
        public List<Rs_r_CourseWareExecuteOrder> GetAll()
        {
            // Returns the data layer's list as is, with no filtering or ordering applied here.
            return rs_r_CourseWareExecuteOrderDal.GetAll();
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns>分页结果集</returns>
        public List<Rs_r_CourseWareExecuteOrder> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The total count goes straight back to the caller through out, unlike the logic
            // classes that cache it in a field for a later GetRowCount.
            return rs_r_CourseWareExecuteOrderDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 根据CourseID为筛选条件，查询课件顺序信息配置
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <returns>课件顺序信息配置 DataTable</returns>
        public DataTable GetByCourse(int courseID)
        {
            // Returns the configured order rows for one course as a DataTable; the columns are set
            // by the data layer.
            return rs_r_CourseWareExecuteOrderDal.GetByCourse(courseID);
        }

        /// <summary>
        /// 根据CourseID为筛选条件，查询课程下没有前置课件规则的课件
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <returns>DataTable</returns>
        public DataTable NonPreCourseware(int courseID)
        {
            // Returns the coursewares in the course that have no prerequisite rule yet, as
            // selected by the data layer query.
            return rs_r_CourseWareExecuteOrderDal.NonPreCourseware(courseID);
        }

        /// <summary>
        /// 课件ID为筛选条件，查询此课程下面还没有指定前置课件的课件
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="courseWareID">主课件ID</param>
        /// <returns>DataTable</returns>
        public DataTable AvailablePreCourseware(int courseID, int courseWareID)
        {
            // courseWareID is the courseware being configured; the result lists candidate
            // prerequisite coursewares within the same course.
            return rs_r_CourseWareExecuteOrderDal.AvailablePreCourseware(courseID, courseWareID);
        }
    }
}
