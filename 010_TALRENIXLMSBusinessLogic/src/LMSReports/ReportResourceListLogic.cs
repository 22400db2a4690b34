/*
 * Business layer for report resource entries: every call is passed to one shared SQL Server data
 * access object. Add, Remove and Save write the change first and then an operation log entry, so a
 * failed write produces no log entry. Paging takes two calls in order on the same instance.
 * GetPagedList stores the total match count in an instance field, and GetRowCount later returns
 * that field. Removing a list runs every single-item removal inside one transaction scope.
 */
using System;
using System.Collections.Generic;

using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic.LMSReports.Exceptions;
using TALRENIX.LMS.BusinessLogic.LMSReports.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.LMSReports;
using System.Transactions;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.LMSReports
{
    /// <summary>	
    /// ReportResourceListLogic 的摘要说明（业务逻辑层）。
    /// </summary>	
    public class ReportResourceListLogic
    {
        /// <summary>
        /// Static, so every instance and thread shares this one data access object; the class keeps
        /// no other shared state.
        /// </summary>
        private static readonly ReportResourceListDataAccess reportResourceListDal = new ReportResourceListDataAccess();
        
        //分页的总数
        private int totalRecords;

        #region CUD

        /// <summary>
        /// 添加实体信息。
        /// </summary>
        /// <param name="reportResourceList">实体信息。</param>
        public void Add(ReportResourceList reportResourceList)
        {
            // 添加
            reportResourceListDal.Add(reportResourceList);
            // 写操作日志。
            ReportResourceListLog.WriteLog(reportResourceList, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据sourceId删除实体。
        /// </summary>
        /// <param name="sourceId">唯一编码。</param>
        public void Remove(Guid sourceId)
        {
            // 删除
            reportResourceListDal.Remove(sourceId);
            // 写操作日志。
            ReportResourceListLog.WriteLog(sourceId, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 根据reportResourceList中的sourceId删除实体。
        /// </summary>
        /// <param name="reportResourceList">实体对象</param>
        public void Remove(ReportResourceList reportResourceList)
        {
            // 先删除本身
            Remove(reportResourceList.SourceId);
        }

        /// <summary>
        /// 根据集合删除实体（事物处理）。
        /// </summary>
        /// <param name="reportResourceLists">实体对象</param>
        public void Remove(List<ReportResourceList> reportResourceLists)
        {
            // Disposing the scope without Complete rolls back the deletes that enlisted in the
            // ambient transaction, so a failure part way leaves those rows in place.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                // A null list throws before any delete; an empty list completes an empty scope and
                // changes nothing.
                foreach (ReportResourceList reportResourceList in reportResourceLists)
                {
                    // Each item goes through Remove(Guid) by its SourceId, so every deletion also
                    // writes its own Remove log entry while the scope is open.
                    Remove(reportResourceList);
                }
                // Reached only after every removal returned without throwing.
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// 保存实体信息。
        /// </summary>
        /// <param name="reportResourceList">实体信息。</param>
        public void Save(ReportResourceList reportResourceList)
        {
            // 保存
            reportResourceListDal.Save(reportResourceList);
            // 写操作日志。
            ReportResourceListLog.WriteLog(reportResourceList, BaseOperationEnum.Save);
        }
        #endregion

        #region R


        /// <summary>
        /// 根据sourceId获取实体。
        /// </summary>
        /// <param name="sourceId">唯一编码。</param>
        /// <returns>实体信息。</returns>
        public ReportResourceList GetById(Guid sourceId)
        {
            // 根据sourceId获取实体。
            ReportResourceList reportResourceList = reportResourceListDal.GetById(sourceId);
            // A null from the data layer means no row has that id; it is raised as an exception,
            // so callers never receive null from this method.
            if (reportResourceList == null)
            {
                throw new ReportResourceListNotFoundException(sourceId);
            }

            return reportResourceList;
        }

       

        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns></returns>
        public List<ReportResourceList> GetAll()
        {
            return reportResourceListDal.GetAll();
        }
        
        /// <summary>
        /// 获取分页集合。
        /// </summary>
        /// <param name="startRowIndex">起始行号</param>
        /// <param name="maximumRows">最多返回行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">条件表达式</param>
        /// <returns>查询结果</returns>
        public List<ReportResourceList> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            //字段信息
            return reportResourceListDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 获取分页总行数。
        /// </summary>
        /// <param name="startRowIndex">起始行号</param>
        /// <param name="maximumRows">最多返回行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">条件表达式</param>
        /// <returns>查询结果总行数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // All four parameters are ignored and the value comes from the last GetPagedList call
            // on this instance. If 35 rows match and GetPagedList(0, 10, ...) returns 10 items,
            // this returns 35.
            return totalRecords;
        }

        /// <summary>
        /// 根据报表权限ID获取操作列表
        /// </summary>
        /// <param name="rootid"></param>
        /// <returns></returns>
        public List<ReportResourceList> GetReportSourceByRootId(Guid rootid, int state)
        {
            return reportResourceListDal.GetReportSourceByRootID(rootid, state);
        }

        /// <summary>
        /// 根据报表ID获取RoleId和报表权限的操作对象
        /// </summary>
        /// <param name="roleid"></param>
        /// <param name="rootid"></param>
        /// <returns></returns>
        public List<ReportResourceList> GetReportSourceByRootIdAndRoleID(string roleid, Guid rootid)
        {
            return reportResourceListDal.GetReportSourceByRootIDAndRoleID(roleid, rootid);
        }

        /// <summary>
        /// 根据报表ID获取ReportSourceId的操作对象
        /// </summary>
        /// <param name="rootid"></param>
        /// <returns></returns>
        public ReportResourceList GetReportSourceByOrderId( Guid rootid, int orderid)
        {
            // Unlike GetById, this lookup and the list lookups below pass the data layer's result
            // through as is, with no not-found exception.
            return reportResourceListDal.GetReportSourceByOrderID(rootid,orderid);
        }

        /// <summary>
        /// 根据用户角色获取报表权限列表
        /// </summary>
        /// <param name="RoleCode"></param>
        /// <returns></returns>
        public List<ReportResourceList> GetReportSourceByRoleID(string RoleCode)
        {
            return reportResourceListDal.GetReportSourceByRoleId(RoleCode);
        }

        /// <summary>
        /// 获取所有角色集合
        /// </summary>
        /// <returns></returns>
        public List<Tb_e_UserRole> GetUserRoleList()
        {
            return reportResourceListDal.GetAllRoles();
        }

        #endregion
    }
}
