/*
 * Handles business rules for comment items. Inserts, saves and deletes go through one data-access
 * instance that every object of the class shares, and each of these writes is followed by a
 * synchronous business-log entry. Deleting by entity or by list funnels into delete-by-ID, so each
 * removed row is logged once. A lookup by ID turns a missing row into a not-found exception.
 * Paging stores the matching-row total in the instance, so GetRowCount must be called on the same
 * object afterwards.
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
    /// (问卷、评估)评价项表(Tb_e_CommentItem)业务逻辑类
    /// </summary>
    public class Tb_e_CommentItemLogic
    {
        #region 表数据访问对象定义
        /// <summary>
        /// 表(Tb_e_CommentItem)数据访问逻辑类实例
        /// </summary>
        private static readonly Tb_e_CommentItemDataAccess tb_e_CommentItemDal = new Tb_e_CommentItemDataAccess();
        #endregion

        /// <summary>
        /// totalRecords
        /// </summary>
        private int totalRecords;

        #region 增/删/改/查操作方法
        /// <summary>
        /// 向表Tb_e_CommentItem中插入一条记录
        /// </summary>
        /// <param name="tb_e_CommentItem">Tb_e_CommentItem实体类对象</param>
        public void Add(Tb_e_CommentItem tb_e_CommentItem)
        {
            // The row is written before the log call, so an insert that throws leaves no log
            // entry.
            tb_e_CommentItemDal.Add(tb_e_CommentItem);

            //写业务日志(同步操作)
            Tb_e_CommentItemLog.WriteLog(tb_e_CommentItem, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据指定编号删除表Tb_e_CommentItem中的一条记录
        /// </summary>
        /// <param name="commentItemID">CommentItemID(对应表Tb_e_CommentItem中的主键CommentItemID)</param>
        public void Remove(int commentItemID)
        {
            // The log records only the key, because no entity is loaded on this path.
            tb_e_CommentItemDal.Remove(commentItemID);

            //写业务日志(同步操作)
            Tb_e_CommentItemLog.WriteLog(commentItemID, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 从表Tb_e_CommentItem中删除一条记录
        /// </summary>
        /// <param name="tb_e_CommentItem">Tb_e_CommentItem实体类对象</param>
        public void Remove(Tb_e_CommentItem tb_e_CommentItem)
        {
            // Only CommentItemID is read from the entity, so passing null throws
            // NullReferenceException here.
            this.Remove(tb_e_CommentItem.CommentItemID);
        }

        /// <summary>
        /// 从表Tb_e_CommentItem中删除一批记录
        /// </summary>
        /// <param name="tb_e_CommentItems">Tb_e_CommentItem实体类对象集合</param>
        public void Remove(List<Tb_e_CommentItem> tb_e_CommentItems)
        {
            // All deletes share one ambient transaction. If any Remove throws, Complete is never
            // reached, and disposing the scope rolls back work done on connections that enlisted
            // in it. An empty list completes an empty scope.
            using (System.Transactions.TransactionScope scope = new System.Transactions.TransactionScope())
            {
                foreach (Tb_e_CommentItem item in tb_e_CommentItems)
                {
                    this.Remove(item);
                }

                // Complete must follow the loop; without it, disposing the scope rolls back even
                // when every delete succeeded.
                scope.Complete();
            }
        }

        /// <summary>
        /// 将Tb_e_CommentItem实体类对象持久化到表Tb_e_CommentItem中
        /// </summary>
        /// <param name="tb_e_CommentItem">Tb_e_CommentItem实体类对象</param>
        public void Save(Tb_e_CommentItem tb_e_CommentItem)
        {
            tb_e_CommentItemDal.Save(tb_e_CommentItem);

            //写业务日志(同步操作)
            Tb_e_CommentItemLog.WriteLog(tb_e_CommentItem, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save);
        }

        /// <summary>
        /// 将从表Tb_e_CommentItem中根据(问卷、评估)评价项编号查询的一条记录填充为Tb_e_CommentItem实体类
        /// </summary>
        /// <param name="commentItemID">CommentItemID(对应表Tb_e_CommentItem中的主键CommentItemID)</param>
        /// <returns>Tb_e_CommentItem实体类</returns>
        public Tb_e_CommentItem GetById(int commentItemID)
        {
            Tb_e_CommentItem tb_e_CommentItem = tb_e_CommentItemDal.GetById(commentItemID);
            // The data layer returns null when no row has the key. Callers get
            // Tb_e_CommentItemNotFoundException instead, so a returned value is never null.
            if (tb_e_CommentItem == null)
            {
                throw new Tb_e_CommentItemNotFoundException(commentItemID);
            }

            return tb_e_CommentItem;
        }

        /// <summary>
        /// 将表Tb_e_CommentItem中的所有行都填充为Tb_e_CommentItem实体类
        /// </summary>
        /// <returns>由Tb_e_CommentItem实体类构成的集合</returns>
        public List<Tb_e_CommentItem> GetAll()
        {
            return tb_e_CommentItemDal.GetAll();
        }

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最多返回的行数</param>
        /// <param name="sortExpression">排序条件</param>
        /// <param name="criteria">过滤条件</param>
        /// <returns>记录集</returns>
        public List<Tb_e_CommentItem> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {   
            // The out argument writes the count of rows matching criteria into totalRecords, which
            // GetRowCount later reads.
            return tb_e_CommentItemDal.GetPagedList(startRowIndex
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
            // All four parameters are ignored. The result is whatever the last GetPagedList on
            // this instance stored, or 0 if none has run yet.
            return totalRecords;
        }
        #endregion
    }
}
