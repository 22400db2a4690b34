/*
 * Business layer for the query result table, with logged writes and a paged read whose row count
 * is held on the instance. Add, Remove and Save call the shared data access object and then the
 * log writer, and the list Remove runs in one TransactionScope. GetPagedList stores the data
 * layer's total row count in the totalRecords field, and GetRowCount returns that field. For the
 * count to match, the two must be called in that order on the same instance.
 */
using System.Collections.Generic;
using System.Transactions;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 表:Tb_r_QueryResult业务逻辑类
    /// </summary>
     public class Tb_r_QueryResultLogic
    {
        #region 成员变量
        
        /// <summary>
        /// The data access object is static and shared, but the row count beside it belongs to each
        /// instance. A fresh instance reports 0 rows until its own GetPagedList has run.
        /// </summary>
        private static readonly Tb_r_QueryResultDataAccess  tb_r_QueryResultDal = new Tb_r_QueryResultDataAccess ();
		//记录总行数
        private int totalRecords;

        #endregion

        #region 写操作
        
        #region Add
        /// <summary>
        /// 添加Tb_r_QueryResult
        /// </summary>
        /// <param name="tb_r_QueryResult">Tb_r_QueryResult</param>
        public void Add(Tb_r_QueryResult tb_r_QueryResult)
        {
            tb_r_QueryResultDal.Add(tb_r_QueryResult);
            Tb_r_QueryResultLog.WriteLog(tb_r_QueryResult, BaseOperationEnum.Add);
        }
        #endregion

        #region Remove

        /// <summary>
        /// 删除Tb_r_QueryResult
        /// </summary>
        /// <param name="queryResultID">Tb_r_QueryResult_Key</param>
        public void Remove(int queryResultID)
        {
            tb_r_QueryResultDal.Remove(queryResultID);
            // Logs by key, since the key is all this overload has; the entity overload below also
            // ends up here.
            Tb_r_QueryResultLog.WriteLog(queryResultID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除Tb_r_QueryResult
        /// </summary>
        /// <param name="tb_r_QueryResult">Tb_r_QueryResult</param>
        public void Remove(Tb_r_QueryResult tb_r_QueryResult)
        {
            Remove(tb_r_QueryResult.QueryResultID);
        }

        /// <summary>
        /// 删除Tb_r_QueryResult列表
        /// </summary>
        /// <param name="tb_r_QueryResults">Tb_r_QueryResult列表</param>
        public void Remove(List<Tb_r_QueryResult> tb_r_QueryResults)
        {
            // Complete is called only after all removals return. An exception leaves the scope
            // uncompleted, so enlisted deletions are rolled back, while the log calls already made
            // for earlier items stay made.
            using(TransactionScope scope = new TransactionScope ())
            {
            foreach (Tb_r_QueryResult tb_r_QueryResult in tb_r_QueryResults)
            {
                Remove(tb_r_QueryResult);
            }
            scope.Complete ();
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// 更新Tb_r_QueryResult
        /// </summary>
        /// <param name="tb_r_QueryResult">Tb_r_QueryResult</param>
        public void Save(Tb_r_QueryResult tb_r_QueryResult)
        {
            tb_r_QueryResultDal.Save(tb_r_QueryResult);
            Tb_r_QueryResultLog.WriteLog(tb_r_QueryResult, BaseOperationEnum.Save);
        }
        #endregion

        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 取得Tb_r_QueryResult
        /// </summary>
        /// <param name="queryResultID">Tb_r_QueryResult_Key</param>
        /// <returns>Tb_r_QueryResult</returns>
        public Tb_r_QueryResult GetById(int queryResultID)
        {
            Tb_r_QueryResult tb_r_QueryResult = tb_r_QueryResultDal.GetById(queryResultID);
            // A missing row becomes a not-found exception carrying the requested ID.
            if (tb_r_QueryResult == null)
                throw new Tb_r_QueryResultNotFoundException(queryResultID);

            return tb_r_QueryResult;
        }
        #endregion

        #region GetAll

        /// <summary>
        /// 取得Tb_r_QueryResult列表
        /// </summary>
        /// <returns>Tb_r_QueryResult列表</returns>
        public List<Tb_r_QueryResult> GetAll()
        {
            return tb_r_QueryResultDal.GetAll();
        }

        #endregion

        #region GetPagedList

        /// <summary>
        /// 取得分页Tb_r_QueryResult列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>List</returns>
        public List<Tb_r_QueryResult> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria)
        {
            // The out argument is the instance field, so this call overwrites the count that any
            // earlier paged query on this instance left behind.
            return tb_r_QueryResultDal.GetPagedList(startRowIndex, maximumRows,
                sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 取得分页Tb_r_QueryResult列表记录行数
        /// </summary>
        /// <param name="startRowIndex">开始行</param>
        /// <param name="maximumRows">结束行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        /// <returns>记录行数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // All four parameters are ignored. The result is whatever the last GetPagedList on
            // this instance stored, for example 42 after a query matching 42 rows, whatever
            // criteria are passed now.
            return totalRecords;
        }

        #endregion

        #endregion
    }
}
