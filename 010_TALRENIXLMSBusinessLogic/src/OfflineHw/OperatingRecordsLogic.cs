/*
 * Handles operation records in front of a shared data-access object, a per-record cache and the
 * business log. Writes go to the store first, then to the log. Remove and Save then evict the
 * cached copy, so the next GetById reloads it. GetById reads the cache first and fills it on a
 * miss. Paging works in two steps on one instance: GetPagedList stores the total row count in a
 * field, and GetRowCount returns that field.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// 操作记录业务处理类
    /// </summary>
    public class OperatingRecordsLogic
    {
        /// <summary>
        /// Total row count from the most recent GetPagedList call on this instance. It stays 0
        /// until that call is made, so GetRowCount depends on call order and on using the same
        /// instance.
        /// </summary>
        private int totalRecords;
        /// <summary>
        /// Static, so every instance and thread uses this one data-access object.
        /// </summary>
        private static readonly OperatingRecordsDataAccess operatingRecordsDal = new OperatingRecordsDataAccess();

        #region 持久性操作

        /// <summary>
        /// 添加操作记录
        /// </summary>
        /// <param name="operatingRecords">要添加的操作记录</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public void Add(OperatingRecords operatingRecords)
        {
            // Add leaves the cache alone, because GetById caches only records it has already
            // loaded.
            operatingRecordsDal.Add(operatingRecords);
            Logging.OperatingRecordsLog.WriteLog(operatingRecords, BusinessLogic.Logging.BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除操作记录
        /// </summary>
        /// <param name="recordsCode">操作记录编号</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public void Remove(string recordsCode)
        {
            // The steps run in order: delete, log, evict. If the delete throws, nothing is logged
            // and the cache entry stays.
            operatingRecordsDal.Remove(recordsCode);
            Logging.OperatingRecordsLog.WriteLog(recordsCode, BusinessLogic.Logging.BaseOperationEnum.Remove);
            Caching.OperatingRecordsCache.RemoveOperatingRecords(recordsCode);
        }

        /// <summary>
        /// 删除操作记录
        /// </summary>
        /// <param name="operatingRecords">要删除的操作记录</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public void Remove(OperatingRecords operatingRecords)
        {
            // Delegates by RecordsCode, so removing by entity and removing by code follow the same
            // steps.
            Remove(operatingRecords.RecordsCode);
        }

        /// <summary>
        /// 删除操作记录集
        /// </summary>
        /// <param name="operatingRecordss">要删除的操作记录集</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public void Remove(List<OperatingRecords> operatingRecordss)
        {
            // Records are removed one by one. If one fails, the records before it stay removed and
            // the rest are left untouched.
            foreach (OperatingRecords operatingRecords in operatingRecordss)
            {
                Remove(operatingRecords);
            }
        }

        /// <summary>
        /// 修改操作记录
        /// </summary>
        /// <param name="operatingRecords">要修改的操作记录</param>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public void Save(OperatingRecords operatingRecords)
        {
            // The cached copy is evicted after saving, so the next GetById reads the updated row
            // from the store.
            operatingRecordsDal.Save(operatingRecords);
            Logging.OperatingRecordsLog.WriteLog(operatingRecords, BusinessLogic.Logging.BaseOperationEnum.Save);
            Caching.OperatingRecordsCache.RemoveOperatingRecords(operatingRecords.RecordsCode);
        }
        #endregion

        #region 查询操作

        /// <summary>
        /// 根据操作记录编号读出操作记录
        /// </summary>
        /// <param name="recordsCode">操作记录编号</param>
        /// <returns>对应的操作记录对象</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        /// <exception cref="TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions.OperatingRecordsNotFoundException">
        /// 未找到操作记录时抛出未找到操作记录异常
        /// </exception>
        public OperatingRecords GetById(string recordsCode)
        {
            // Read-through lookup. A cache hit returns at once. On a miss the record is loaded
            // from the store. If the store has no such record, OperatingRecordsNotFoundException
            // is thrown. Otherwise the record is cached under recordsCode before it is returned.
            OperatingRecords operatingRecords = Caching.OperatingRecordsCache.GetOperatingRecords(recordsCode);
            if (operatingRecords == null)
            {
                operatingRecords = operatingRecordsDal.GetById(recordsCode);
                if (operatingRecords == null)
                {
                    throw new TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions.OperatingRecordsNotFoundException(recordsCode);
                }
                else
                {
                    TALRENIX.LMS.BusinessLogic.OfflineHw.Caching.OperatingRecordsCache.AddOperatingRecords(recordsCode, operatingRecords);
                }
            }
            return operatingRecords;
        }

        /// <summary>
        /// 读出所有操作记录信息
        /// </summary>
        /// <returns>所有操作记录的列表</returns>
        public List<OperatingRecords> GetAll()
        {
            // Goes straight to the store and neither reads nor fills the cache.
            return operatingRecordsDal.GetAll();
        }

        /// <summary>
        /// 根据条件分页显示查询操作记录列表
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序类</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>分页后的操作记录列表</returns>
        /// <seealso cref="TALRENIX.LMS.BusinessEntities.OfflineHw.OperatingRecords"/>
        public List<OperatingRecords> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The data layer writes the total match count into totalRecords through the out
            // parameter. GetRowCount reads that value later.
            return operatingRecordsDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 用条件查询操作记录多条数据
        /// </summary>
        /// <param name="startRowIndex">开始行索引</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序类</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>操作记录多条数据集条数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // All parameters are ignored. The result is whatever count the last GetPagedList on
            // this instance stored, or 0 if it has not run.
            return totalRecords;
        }
        #endregion
    }
}
