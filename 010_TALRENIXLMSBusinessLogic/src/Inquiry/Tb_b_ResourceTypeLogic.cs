/*
 * Manages resource type records keyed by a string code through one static data-access object. Add,
 * Remove and Save each write to the database first and then log the operation, so a failed write
 * leaves no log entry. GetPagedList saves the total row count in an instance field, and
 * GetRowCount returns that saved value, so the two must be called on the same instance, in that
 * order. Removing a list runs inside one TransactionScope.
 */
namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    using System.Collections.Generic;
    using System.Transactions;

    using TALRENIX.LMS.BusinessEntities;
    using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
    using TALRENIX.LMS.BusinessLogic.Logging;
    using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
    using TALRENIX.LMS.BusinessEntities.Inquiry;
    using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;

    /// <summary>
    /// 表"Tb_b_ResourceType"的逻辑类
    /// </summary>
    public class Tb_b_ResourceTypeLogic
    {
        /// <summary>
        /// Tb_b_ResourceTypeDataAccess对象
        /// </summary>
        private static readonly Tb_b_ResourceTypeDataAccess tb_b_ResourceTypeDal = new Tb_b_ResourceTypeDataAccess();

        /// <summary>
        /// 查询总记录数
        /// </summary>
        private int totalRecords = 0;

        /// <summary>
        /// 新增主体
        /// </summary>
        /// <param name="tb_b_ResourceType">主体对象</param>
        public void Add(Tb_b_ResourceType tb_b_ResourceType)
        {
            // Logging happens only after the insert returns; an exception from the data layer
            // skips the log write.
            tb_b_ResourceTypeDal.Add(tb_b_ResourceType);
            // The log entry records the entity's ResourceTypeCode, not its other fields.
            Tb_b_ResourceTypeLog.WriteLog(tb_b_ResourceType, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="resourceTypeCode"></param>
        public void Remove(string resourceTypeCode)
        {
            // The key is a string code, so the match rules (case, trimming) are set by the data
            // layer.
            tb_b_ResourceTypeDal.Remove(resourceTypeCode);
            // The log uses the code that was passed in, whether or not a row actually matched.
            Tb_b_ResourceTypeLog.WriteLog(resourceTypeCode, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 移除对象
        /// </summary>
        /// <param name="tb_b_ResourceType"></param>
        public void Remove(Tb_b_ResourceType tb_b_ResourceType)
        {
            // A null entity throws when ResourceTypeCode is read, before any delete or log.
            Remove(tb_b_ResourceType.ResourceTypeCode);
        }

        /// <summary>
        /// 移除对象结合
        /// </summary>
        /// <param name="tb_b_ResourceTypes"></param>
        public void Remove(List<Tb_b_ResourceType> tb_b_ResourceTypes)
        {
            // Each item's delete and its log write both run inside this scope. Only work that
            // enlists in the ambient transaction is rolled back if a later item fails.
            using (TransactionScope transactionScope = new TransactionScope())
            {
                foreach (Tb_b_ResourceType tb_b_ResourceType in tb_b_ResourceTypes)
                {
                    Remove(tb_b_ResourceType);
                }
                // Skipped when any removal throws, so disposal rolls back the enlisted deletes
                // instead of committing them.
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// 保存主体
        /// </summary>
        /// <param name="tb_b_ResourceType">主体对象</param>
        public void Save(Tb_b_ResourceType tb_b_ResourceType)
        {
            tb_b_ResourceTypeDal.Save(tb_b_ResourceType);
            Tb_b_ResourceTypeLog.WriteLog(tb_b_ResourceType, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主体的id获取实体对象
        /// </summary>
        /// <param name="resourceTypeCode">主体的id</param>
        /// <returns>主体实体对象</returns>
        public Tb_b_ResourceType GetById(string resourceTypeCode)
        {
            // Null from the data layer means no row has this code.
            Tb_b_ResourceType tb_b_ResourceType = tb_b_ResourceTypeDal.GetById(resourceTypeCode);
            if (tb_b_ResourceType == null)
            {
                // A missing code becomes a typed exception, so this method never returns null.
                throw new Tb_b_ResourceTypeNotFoundException(resourceTypeCode);
            }
            return tb_b_ResourceType;
        }

        /// <summary>
        /// 获取主体的集合
        /// </summary>
        /// <returns>分页结果集</returns>
        public List<Tb_b_ResourceType> GetAll()
        {
            // Returns every row the data layer gives, with no paging.
            return tb_b_ResourceTypeDal.GetAll();
        }

        /// <summary>
        /// 获取分页结果集
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>分页结果集</returns>
        public List<Tb_b_ResourceType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The out argument overwrites the totalRecords field on this instance. If the data
            // layer reports 57 matching rows for a 10-row page, the field holds 57 afterwards.
            return tb_b_ResourceTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 获取主体的总记录数
        /// </summary>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The arguments are ignored. The method returns whatever the last GetPagedList on this
            // instance stored, or 0 on a fresh instance. The paging and criteria parameters exist
            // only to match the GetPagedList signature.
            return totalRecords;
        }
    }
}
