using System.Collections.Generic;
using System.Data;
using System.Transactions;
using TALRENIX.LMS.BusinessLogic.ExResource.Logging;
using TALRENIX.LMS.BusinessLogic.ExResource.Exceptions;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.ExResource;

namespace TALRENIX.LMS.BusinessLogic.ExResource
{
    /// <summary>
    /// 资源交换表
    /// <seealso cref="TALRENIX.LMS.BusinessEntities.ExResource.Ex_r_ResourceExchange"/>
    /// </summary>
    public class Ex_r_ResourceExchangeLogic
    {
        /// <summary>
        /// This field is static, so every instance of this logic class shares one data-access
        /// object.
        /// </summary>
        private static readonly Ex_r_ResourceExchangeDataAccess ex_r_ResourceExchangeDal = new Ex_r_ResourceExchangeDataAccess();

		#region CRUD
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="ex_r_ResourceExchange">The ex_r_ResourceExchange.</param>
        public void Add(Ex_r_ResourceExchange ex_r_ResourceExchange)
        {
            // The record is written before the log entry. If the data-access call throws, nothing
            // is logged.
            ex_r_ResourceExchangeDal.Add(ex_r_ResourceExchange);
            Ex_r_ResourceExchangeLog.WriteLog(ex_r_ResourceExchange, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="resourceExchangeID">The ResourceExchangeID.</param>
        public void Remove(int resourceExchangeID)
        {
            // The log is written only after the data-access removal returns. A removal that throws
            // leaves no log entry.
            ex_r_ResourceExchangeDal.Remove(resourceExchangeID);
            Ex_r_ResourceExchangeLog.WriteLog(resourceExchangeID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ex_r_ResourceExchange">The ex_r_ResourceExchange.</param>
        public void Remove(Ex_r_ResourceExchange ex_r_ResourceExchange)
        {
            // Only ResourceExchangeID is read from the entity. Its other fields play no part in
            // the removal.
            Remove(ex_r_ResourceExchange.ResourceExchangeID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ex_r_ResourceExchanges">The ex_r_ResourceExchanges.</param>
        public void Remove(List<Ex_r_ResourceExchange> ex_r_ResourceExchanges)
        {
            // Every removal in the list runs inside one ambient transaction. Work that enlists in
            // the scope commits only if all items succeed. An empty list completes with no
            // changes.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (Ex_r_ResourceExchange ex_r_ResourceExchange in ex_r_ResourceExchanges)
                {
                    Remove(ex_r_ResourceExchange);
                }
                // Complete only marks the scope for commit. The commit happens when the using
                // block disposes it. If any Remove throws first, the scope is disposed without
                // committing.
                ts.Complete();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="ex_r_ResourceExchange">The ex_r_ResourceExchange.</param>
        public void Save(Ex_r_ResourceExchange ex_r_ResourceExchange)
        {
            // Save is logged only after the data-access call returns.
            ex_r_ResourceExchangeDal.Save(ex_r_ResourceExchange);
            Ex_r_ResourceExchangeLog.WriteLog(ex_r_ResourceExchange, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 获取
        ///</summary>
        /// <param name="resourceExchangeID">The ResourceExchangeID.</param>
        /// <example>
        /// This sample shows how to call the <see cref="GetById"/> method.
        /// <code>
        /// int resourceExchangeID = 1;
        /// Ex_r_ResourceExchange ex_r_ResourceExchange = new Ex_r_ResourceExchangeLogic().GetById(resourceExchangeID);
        /// </code>
        /// </example>
        public Ex_r_ResourceExchange GetById(int resourceExchangeID)
        {
            // The data-access call may return null for an unknown ID. This layer turns that into
            // an exception.
            Ex_r_ResourceExchange ex_r_ResourceExchange = ex_r_ResourceExchangeDal.GetById(resourceExchangeID);
            if (ex_r_ResourceExchange == null)
            {
                // Callers get an exception rather than null, so they need no null check after
                // GetById.
                throw new Ex_r_ResourceExchangeNotFoundException(resourceExchangeID);
            }
            return ex_r_ResourceExchange;
        }

        /// <summary>
        /// 获取所有Ex_r_ResourceExchange
        ///</summary>
        /// <example>
        /// This sample shows how to call the <see cref="GetAll"/> method.
        /// <code>
        /// return new Ex_r_ResourceExchangeLogic().GetAll();
        /// </code>
        /// </example>
        public List<Ex_r_ResourceExchange> GetAll()
        {
            // All rows are returned with no paging or filtering.
            return ex_r_ResourceExchangeDal.GetAll();
        }

        /// <summary>
        /// 根据参数获取对象
        ///</summary>
        ///<param name="startRowIndex">要检索的起始行。</param>
        ///<param name="maximumRows">要检索的最大行数。</param>
        ///<param name="sortExpression">用于对数据进行排序的表达式。</param>
        ///<param name="criteria">检索的查询参数。</param>
        ///<param name="totalRecords">输出表查询的记录数。</param>
        /// <example>
        /// This sample shows how to call the <see cref="GetPagedList"/> method.
        /// <code>
        /// startRowIndex = 0;
        /// maximumRows = 10;
        /// sortExpression = "ID ASC";
        /// criteria = "ID = 1";
        /// new Ex_r_ResourceExchangeLogic().GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        /// </code>
        /// </example>
        public List<Ex_r_ResourceExchange> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // sortExpression and criteria are passed on as raw strings. Nothing here checks them,
            // and totalRecords is whatever the data access sets.
            return ex_r_ResourceExchangeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 根据资源ID获取该资源的兑换信息
        /// </summary>
        /// <param name="startRowIndex">要检索的起始行。</param>
        /// <param name="maximumRows">要检索的最大行数。</param>
        /// <param name="sortExpression">用于对数据进行排序的表达式。</param>
        /// <param name="resourceID">资源ID.</param>
        /// <returns></returns>
        public DataTable GetByResourceID(int startRowIndex ,int maximumRows ,string sortExpression, int resourceID, out int totalRecords)
        {
            // The result is a DataTable rather than entities, so callers read the results by
            // column name.
            return ex_r_ResourceExchangeDal.GetByResourceID(startRowIndex, maximumRows, sortExpression, resourceID, out totalRecords);
        }

        /// <summary>
        /// 根据学生用户获取该学生的资源兑换信息
        /// </summary>
        /// <param name="startRowIndex">要检索的起始行。</param>
        /// <param name="maximumRows">要检索的最大行数。</param>
        /// <param name="sortExpression">用于对数据进行排序的表达式。</param>
        /// <param name="studentCode">学生用户学号.</param>
        /// <returns></returns>
        public DataTable GetByStudent(int startRowIndex ,int maximumRows ,string sortExpression, string studentCode, int pointsRuleID, string resTypeCode, string resourceName, out int totalRecords)
        {
            // All filters are passed to the data access unchanged. This layer applies no defaults.
            return ex_r_ResourceExchangeDal.GetByStudent(startRowIndex, maximumRows, sortExpression, studentCode, pointsRuleID, resTypeCode, resourceName, out totalRecords);
        }

        /// <summary>
        /// 添加资源兑换，更新相关表
        /// </summary>
        /// <param name="resourceID">资源ID</param>
        /// <param name="studentcode">学生学号</param>
        /// <param name="errorMessage">错误信息</param>
        /// <returns></returns>
        public int AddExchange(int resourceID, string studentcode, out string errorMessage)
        {
            // The whole exchange is carried out by the data-access call, and errorMessage comes
            // from it. Unlike Add, Remove and Save, no business log is written here.
            return ex_r_ResourceExchangeDal.AddExchange(resourceID, studentcode, out errorMessage);
        }
        #endregion
    }
}
