/*
 * Handles business rules for article click records through one data-access instance shared by
 * every object of the class. Saves and deletes are followed by a synchronous business-log entry,
 * but inserts are not logged. Deleting by entity or by list always ends in delete-by-ID. A lookup
 * by ID throws a not-found exception for a missing row. Paging keeps the matching-row total in the
 * instance for a later GetRowCount call on the same object.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Caching;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 资讯点击率记录表(Tb_r_InfoClickRecord)业务逻辑类
    /// </summary>
    public class Tb_r_InfoClickRecordLogic
    {
        #region 表数据访问对象定义
        /// <summary>
        /// 表(Tb_r_InfoClickRecord)数据访问逻辑类实例
        /// </summary>
        private static readonly Tb_r_InfoClickRecordDataAccess tb_r_InfoClickRecordDal = new Tb_r_InfoClickRecordDataAccess();
        #endregion

        /// <summary>
        /// totalRecords
        /// </summary>
        private int totalRecords;

        #region 增/删/改/查操作方法
        /// <summary>
        /// 向表Tb_r_InfoClickRecord中插入一条记录
        /// </summary>
        /// <param name="tb_r_InfoClickRecord">Tb_r_InfoClickRecord实体类对象</param>
        public void Add(Tb_r_InfoClickRecord tb_r_InfoClickRecord)
        {
            // Only the insert runs here; unlike Remove and Save, no business-log entry is written
            // for an added click record.
            tb_r_InfoClickRecordDal.Add(tb_r_InfoClickRecord);
            
        }

        /// <summary>
        /// 根据指定编号删除表Tb_r_InfoClickRecord中的一条记录
        /// </summary>
        /// <param name="articleClickID">ArticleClickID(对应表Tb_r_InfoClickRecord中的主键ArticleClickID)</param>
        public void Remove(int articleClickID)
        {
            // The row is deleted before the log call, so a failed delete leaves no log entry. The
            // log gets only the key.
            tb_r_InfoClickRecordDal.Remove(articleClickID);

            //写业务日志(同步操作)
            Tb_r_InfoClickRecordLog.WriteLog(articleClickID, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 从表Tb_r_InfoClickRecord中删除一条记录
        /// </summary>
        /// <param name="tb_r_InfoClickRecord">Tb_r_InfoClickRecord实体类对象</param>
        public void Remove(Tb_r_InfoClickRecord tb_r_InfoClickRecord)
        {
            // Only ArticleClickID is read from the entity, so passing null throws
            // NullReferenceException here.
            this.Remove(tb_r_InfoClickRecord.ArticleClickID);
        }

        /// <summary>
        /// 从表Tb_r_InfoClickRecord中删除一批记录
        /// </summary>
        /// <param name="tb_r_InfoClickRecords">Tb_r_InfoClickRecord实体类对象集合</param>
        public void Remove(List<Tb_r_InfoClickRecord> tb_r_InfoClickRecords)
        {

            // Every delete runs inside one ambient transaction. An exception skips Complete, and
            // disposing the scope then rolls back work on enlisted connections. An empty list
            // completes an empty scope.
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
            {
                foreach (Tb_r_InfoClickRecord item in tb_r_InfoClickRecords)
                {
                    this.Remove(item);
                }

                // Complete is reached only after the whole list is processed; leaving it out would
                // roll back even fully successful batches.
                scope.Complete();
            }
        }

        /// <summary>
        /// 将Tb_r_InfoClickRecord实体类对象持久化到表Tb_r_InfoClickRecord中
        /// </summary>
        /// <param name="tb_r_InfoClickRecord">Tb_r_InfoClickRecord实体类对象</param>
        public void Save(Tb_r_InfoClickRecord tb_r_InfoClickRecord)
        {
            tb_r_InfoClickRecordDal.Save(tb_r_InfoClickRecord);

            //写业务日志(同步操作)
            Tb_r_InfoClickRecordLog.WriteLog(tb_r_InfoClickRecord, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save);
        }

        /// <summary>
        /// 将从表Tb_r_InfoClickRecord中根据(PK)编号查询的一条记录填充为Tb_r_InfoClickRecord实体类
        /// </summary>
        /// <param name="articleClickID">ArticleClickID(对应表Tb_r_InfoClickRecord中的主键ArticleClickID)</param>
        /// <returns>Tb_r_InfoClickRecord实体类</returns>
        public Tb_r_InfoClickRecord GetById(int articleClickID)
        {
            Tb_r_InfoClickRecord tb_r_InfoClickRecord = tb_r_InfoClickRecordDal.GetById(articleClickID);
            // A null from the data layer means no row has that key. It becomes
            // Tb_r_InfoClickRecordNotFoundException, so callers never receive null.
            if (tb_r_InfoClickRecord == null)
            {
                throw new Tb_r_InfoClickRecordNotFoundException(articleClickID);
            }

            return tb_r_InfoClickRecord;
        }

        /// <summary>
        /// 将表Tb_r_InfoClickRecord中的所有行都填充为Tb_r_InfoClickRecord实体类
        /// </summary>
        /// <returns>由Tb_r_InfoClickRecord实体类构成的集合</returns>
        public List<Tb_r_InfoClickRecord> GetAll()
        {
            return tb_r_InfoClickRecordDal.GetAll();
        }

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最多返回的行数</param>
        /// <param name="sortExpression">排序条件</param>
        /// <param name="criteria">过滤条件</param>
        /// <returns>记录集</returns>
        public List<Tb_r_InfoClickRecord> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {   
            // The data layer fills totalRecords through the out parameter with the number of rows
            // matching criteria, not the size of this page.
            return tb_r_InfoClickRecordDal.GetPagedList(startRowIndex
                                                , maximumRows
                                                , sortExpression
                                                , criteria
                                                , out totalRecords);
        }

        /// <summary>
        /// 获取符合过滤条件的记录总数
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最多返回的行数</param>
        /// <param name="sortExpression">排序条件</param>
        /// <param name="criteria">过滤条件</param>
        /// <returns>记录总数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The parameters are not used. The result comes from the most recent GetPagedList on
            // this instance, or is 0 before any call.
            return totalRecords;
        }
        #endregion
    }
}
