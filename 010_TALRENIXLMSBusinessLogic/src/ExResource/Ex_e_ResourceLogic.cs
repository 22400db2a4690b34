/*
 * Business layer for the resource exchange table, covering writes, state changes and three paged
 * listings. Each write goes to the shared data access object first and is logged only after that
 * call returns. Save logs only when the data layer reports 1, and it passes that result up to the
 * caller. UpdateState is a read-modify-write built on GetById and Save, so it inherits both the
 * not-found exception and the conditional logging. The list Remove runs inside one
 * TransactionScope. The paged reads differ in their filter input and in whether they return
 * entities or a DataTable.
 */
using System.Collections.Generic;
using System.Transactions;

using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.DataAccess.SQLServer.ExResource;
using TALRENIX.LMS.BusinessLogic.ExResource.Exceptions;
using TALRENIX.LMS.BusinessLogic.ExResource.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.ExResource
{
    /// <summary>
    /// 表:Ex_e_Resource业务逻辑类
    /// </summary>
     public class Ex_e_ResourceLogic
    {
        #region 成员变量
        
        private static readonly Ex_e_ResourceDataAccess  ex_e_ResourceDal = new Ex_e_ResourceDataAccess ();

        #endregion

        #region 写操作
        
        #region Add
        /// <summary>
        /// 添加资源物料兑换表
        /// </summary>
        /// <param name="ex_e_Resource">资源物料兑换表</param>
        public void Add(Ex_e_Resource ex_e_Resource)
        {
            ex_e_ResourceDal.Add(ex_e_Resource);
            // Runs only if Add returned without throwing, so a failed insert is never passed to
            // the log writer.
            Ex_e_ResourceLog.WriteLog(ex_e_Resource, BaseOperationEnum.Add);
        }
        #endregion

        #region Remove

        /// <summary>
        /// 删除资源物料兑换表
        /// </summary>
        /// <param name="resourceID">资源物料兑换表_Key</param>
        public void Remove(int resourceID)
        {
            ex_e_ResourceDal.Remove(resourceID);
            Ex_e_ResourceLog.WriteLog(resourceID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除资源物料兑换表
        /// </summary>
        /// <param name="ex_e_Resource">资源物料兑换表</param>
        public void Remove(Ex_e_Resource ex_e_Resource)
        {
            Remove(ex_e_Resource.ResourceID);
        }

        /// <summary>
        /// 删除资源物料兑换表列表
        /// </summary>
        /// <param name="ex_e_Resources">资源物料兑换表列表</param>
        public void Remove(List<Ex_e_Resource> ex_e_Resources)
        {
            // One ambient transaction covers the batch, and Complete is reached only when every
            // Remove succeeds. Each item is passed to the log writer as soon as its own removal
            // returns. Those log calls have already been made by the time a later item throws and
            // the scope is disposed uncompleted.
            using(TransactionScope scope = new TransactionScope ())
            {
            foreach (Ex_e_Resource ex_e_Resource in ex_e_Resources)
            {
                Remove(ex_e_Resource);
            }
            scope.Complete ();
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// 更新资源物料兑换表
        /// </summary>
        /// <param name="ex_e_Resource">资源物料兑换表</param>
        public int Save(Ex_e_Resource ex_e_Resource)
        {
            int ret = ex_e_ResourceDal.Save(ex_e_Resource);
            // Any result other than 1, such as 0, skips logging but is still returned. Callers
            // must check the value themselves to learn whether the update applied.
            if (ret == 1)
            {
                Ex_e_ResourceLog.WriteLog(ex_e_Resource, BaseOperationEnum.Save);
            }
            return ret;
        }
        #endregion
        #region UpdateState

        /// <summary>
        /// 更新资源物料兑换表状态
        /// </summary>
        /// <param name="resourceID">资源物料兑换表_Key</param>
        /// <param name="state">状态</param>
        public int UpdateState(int resourceID,int state)
        {
            // GetById throws for an unknown ID, so UpdateState never returns a value for a missing
            // row. For an existing row it reloads the whole entity, so every other field is
            // written back exactly as just read and only ResourceState changes.
            Ex_e_Resource ex_e_Resource = GetById(resourceID);
            ex_e_Resource.ResourceState = state;
            return Save(ex_e_Resource);
        }

        #endregion

        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 取得资源物料兑换表
        /// </summary>
        /// <param name="resourceID">资源物料兑换表_Key</param>
        /// <returns>资源物料兑换表</returns>
        public Ex_e_Resource GetById(int resourceID)
        {
            Ex_e_Resource ex_e_Resource = ex_e_ResourceDal.GetById(resourceID);
            // A null from the data layer becomes a not-found exception carrying the requested ID.
            if (ex_e_Resource == null)
                throw new Ex_e_ResourceNotFoundException(resourceID);

            return ex_e_Resource;
        }
        #endregion

        #region GetAll

        /// <summary>
        /// 取得资源物料兑换表列表
        /// </summary>
        /// <returns>资源物料兑换表列表</returns>
        public List<Ex_e_Resource> GetAll()
        {
            return ex_e_ResourceDal.GetAll();
        }

        #endregion

        #region GetPagedList
        
        /// <summary>
        /// 取得分页资源物料兑换表列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>List</returns>
        public List<Ex_e_Resource> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            return ex_e_ResourceDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }
        
        /// <summary>
        /// 取得资源文件列表（外部系统管理用）
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="param">参数</param>
        /// <returns>DataTable</returns>
        public DataTable GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, ResourceParmBase param, out int totalRecords)
        {
            // This overload differs from the criteria-string one only in taking a parameter object
            // and returning a DataTable. In both, the data layer fills totalRecords.
            return ex_e_ResourceDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, param, out totalRecords);
        }

        /// <summary>
        /// 取得资源列表（用于资源交易显示资源列表（排除已兑换的资源））
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="studentCode">用户ID</param>
        /// <param name="pointsRuleID">积分规则ID</param>
        /// <param name="exPointsFrom">兑换最低积分</param>
        /// <param name="exPointsTo">兑换最高积分</param>
        /// <param name="resTypeCode">资源类别</param>
        /// <param name="resourceName">资源名称</param>
        /// <returns>DataTable</returns>
        public DataTable GetPagedListForExchange(int startRowIndex, int maximumRows,string sortExpression,
            string studentCode, int pointsRuleID,int exPointsFrom,int exPointsTo,
            string resTypeCode, string resourceName,
            out int totalRecords)
        {
            // Every filter, from the student code to the exPointsFrom–exPointsTo range, is
            // forwarded unchanged. This method adds no filtering of its own.
            return ex_e_ResourceDal.GetPagedListForExchange(startRowIndex, maximumRows, sortExpression,
                studentCode, pointsRuleID, exPointsFrom, exPointsTo, resTypeCode, resourceName, out totalRecords);
        }
        #endregion

        #endregion
    }
}
