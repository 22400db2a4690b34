/*
 * Provides business operations for questionnaires (Tb_e_Query): XML builders, paging, join checks,
 * and create, update and delete. Each operation passes through to static data-access objects
 * shared by all instances. For updates and deletes, the data layer is written first, then
 * InquiryViewManager is called, then a business log entry is written. GetById turns a missing row
 * into Tb_e_QueryNotFoundException, and other lookups here rely on that. Paging keeps the last
 * total in an instance field, so GetRowCount must be called on the same instance after
 * GetPagedList.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using System.Data;
namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
	/// <summary>
	/// 类名:Tb_e_QueryLogic.cs
	/// 摘要:Tb_e_QueryLogic 的摘要说明。
	/// </summary>
	public class Tb_e_QueryLogic
	{
        #region 成员变量及公共操作

        private static readonly Tb_e_QueryDataAccess tb_e_QueryDal = new Tb_e_QueryDataAccess();
        private static readonly Tb_r_UserResourceQueryResultDataAccess tb_r_UserResourceQueryResultDal = new Tb_r_UserResourceQueryResultDataAccess();

        /// <summary>
        /// Set by GetPagedList through its out parameter and read back by GetRowCount. It is 0
        /// until the first GetPagedList on this instance.
        /// </summary>
        private int totalRecords;

        #endregion 成员变量及公共操作

        #region 下面是自定义的方法

        /// <summary>
        /// 获取设计Query 的操作内容
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateXMLByQueryID(int queryID)
        {
            return tb_e_QueryDal.CreateXMLByQueryID(queryID);
        }

        /// <summary>
        /// 获取Query 的答案XML
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateAnswerXMLByQueryID(int queryID)
        {
            return tb_e_QueryDal.CreateAnswerXMLByQueryID(queryID);
        }

        /// <summary>
        /// 获取用户主次问卷调查的XML
        /// </summary>
        /// <param name="batchID"></param>
        /// <returns></returns>
        public string CreateAnswerXMLOfUserByQueryID(int batchID)
        {
            return tb_e_QueryDal.CreateAnswerXMLOfUserByQueryID(batchID);
        }

        /// <summary>
        /// 获取调查问卷统计的XML
        /// </summary>
        public string CreateStatResultXMLByQueryID(int queryID, string resourceType, string resourceCode)
        {
            return tb_e_QueryDal.CreateStatResultXMLByQueryID(queryID, resourceType, resourceCode);
        }

        /// <summary>
        /// 获得用以导出统计结果的XML
        /// </summary>
        public string CreateStatResultXMLExportByQueryID(int queryID, string resourceType, string resourceCode)
        {
            return tb_e_QueryDal.CreateStatResultXMLExportByQueryID(queryID, resourceType, resourceCode);
        }

        /// <summary>
        /// 查询前的条
        /// </summary>
        /// <returns></returns>
        public DataTable GetPagedListByCount(int topCount)
        {
            return tb_e_QueryDal.GetPagedListByCount(topCount);
        }

        /// <summary>
        /// 调查问卷列表分页处理
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <returns></returns>
        public DataTable GetInquiryPageList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The out parameter here is the caller's own and shadows the totalRecords field, so
            // this call does not change what GetRowCount returns.
            return tb_e_QueryDal.GetInquiryPageList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 获取问卷调查是否已经参与
        /// </summary>
        /// <param name="queryID">问卷调查</param>
        /// <param name="userName">用户名称</param>
        /// <param name="userType">用户类型</param>
        /// <param name="resourceType">资源类型</param>
        /// <param name="resourceCode">资源编号</param>
        /// <returns></returns>
        public bool IsHasJoined(int queryID, string userName, string userType, string resourceType, string resourceCode)
        {
            return tb_r_UserResourceQueryResultDal.IsHasJoined(queryID, userName, userType, resourceType, resourceCode);
        }

        /// <summary>
        /// 获取问卷调查是否允许重新登录
        /// </summary>
        /// <param name="queryID">问卷调查</param>
        /// <param name="userName">用户名称</param>
        /// <param name="userType">用户类型</param>
        /// <param name="resourceType">资源类型</param>
        /// <param name="resourceCode">资源编号</param>
        /// <returns></returns>
        public bool IsAllowMultJoin(int queryID, string userName, string userType, string resourceType, string resourceCode)
        {
            //问卷本身是否允许重复登录
            Tb_e_Query tb_e_Query = new Tb_e_QueryLogic().GetById(queryID);
            // The questionnaire was loaded above through GetById, so an unknown queryID has
            // already thrown Tb_e_QueryNotFoundException before this join lookup.
            bool isJoin = this.IsHasJoined(queryID, userName, userType, resourceType, resourceCode);
            // IsRepeat 0 and already joined gives false, and IsRepeat 0 and not joined gives true.
            // Any other IsRepeat value gives true whether or not the user has joined.
            if (tb_e_Query.IsRepeat == 0)       //0为不能，1为可以
            {
                return !isJoin; //在问卷本身不允许重复登录的情况下返回反值
            }
            return true;
        }
        #endregion 下面是自定义的方法及函数

        #region 基本方法
        /// <summary>
        /// 增加。返回QueryID
        /// </summary>
        public int Add(Tb_e_Query tb_e_Query)
        {
            // The id returned is read from the entity after the data-layer Add call.
            tb_e_QueryDal.Add(tb_e_Query);
            Tb_e_QueryLog.WriteLog(tb_e_Query, BusinessLogic.Logging.BaseOperationEnum.Add);
            return tb_e_Query.QueryID;
        }

        /// <summary>
        /// 删除一个实体
        /// </summary>
        public void Remove(int queryID)
        {
            tb_e_QueryDal.Remove(queryID);
            // Runs only after the row delete succeeds. If the delete throws, neither this call nor
            // the log entry happens.
            InquiryViewManager.DeleteAllHtmlFileForInquiry(queryID);
            Tb_e_QueryLog.WriteLog(queryID, BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(Tb_e_Query tb_e_Query)
        {
            // Only the entity's QueryID is used.
            Remove(tb_e_Query.QueryID);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public void Remove(List<Tb_e_Query> tb_e_Querys)
        {
            // Complete is called only after every item is removed. An exception from any item
            // skips it, so disposing the scope rolls back the ambient transaction for the work
            // enlisted in it. An empty list completes with nothing removed.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Tb_e_Query tb_e_Query in tb_e_Querys)
                {
                    Remove(tb_e_Query);
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// 更新一个实体
        /// </summary>
        public void Save(Tb_e_Query tb_e_Query)
        {
            tb_e_QueryDal.Save(tb_e_Query);
            // Same follow-up as Remove, keyed by the saved entity's QueryID.
            InquiryViewManager.DeleteAllHtmlFileForInquiry(tb_e_Query.QueryID);
            Tb_e_QueryLog.WriteLog(tb_e_Query, BusinessLogic.Logging.BaseOperationEnum.Save);
        }

        /// <summary>
        /// 取一个实体,根据ID
        /// </summary>
        public Tb_e_Query GetById(int queryID)
        {
            Tb_e_Query tb_e_Query = tb_e_QueryDal.GetById(queryID);
            // A null from the data layer becomes Tb_e_QueryNotFoundException, so callers never
            // receive null from this method.
            if (null == tb_e_Query)
            {
                throw new Tb_e_QueryNotFoundException(queryID);
            }
            return tb_e_Query;
        }
        ///<summary>
        /// 获得所有List
        /// </summary>
        public List<Tb_e_Query> GetAll()
        {
            return tb_e_QueryDal.GetAll();
        }
        #endregion 基本方法

        #region 用于分页

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<Tb_e_Query> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Writes the total into the totalRecords field for GetRowCount.
            return tb_e_QueryDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 获得总数
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Returns the count from the most recent GetPagedList on this instance; the arguments
            // do not affect it.
            return totalRecords;
        }


        /// <summary>
        /// 获得所有可用调查表
        /// </summary>
        /// <returns></returns>
        public List<Tb_e_Query> GetValidList()
        {
            // Start row 0 with Int32.MaxValue rows fetches every match in one page, newest
            // BeginTime first. The criteria keep Status 1 and EndTime not before the current local
            // time, formatted into the text with the current culture's DateTime string. This call
            // also refreshes totalRecords.
            return GetPagedList(0, Int32.MaxValue, " BeginTime DESC ", string.Format(" AND [Status]=1 AND [EndTime]>='{0}' ", DateTime.Now));
        }

        #endregion 用于分页
    }
}
