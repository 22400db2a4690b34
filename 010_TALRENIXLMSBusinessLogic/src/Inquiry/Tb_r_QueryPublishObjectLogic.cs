/*
 * Provides business operations for questionnaire publish links (Tb_r_QueryPublishObject), the rows
 * that tie a QueryID to a resource type and resource code. Most methods pass straight through to
 * one static data-access object. Add, Save and the two key-based Remove overloads also write a
 * business log entry afterwards. GetQueryListByResource turns link rows into full Tb_e_Query
 * objects through Tb_e_QueryLogic and can serve them from InquiryCache. The current and history
 * paged listings each keep their last total in their own instance field for the matching row-count
 * method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using System.Data.SqlClient;

using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Logging;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Caching;
namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 类名:Tb_r_QueryPublishObjectLogic.cs
    /// 摘要:Tb_r_QueryPublishObjectLogic 的摘要说明。
    /// </summary>
    public class Tb_r_QueryPublishObjectLogic
    {
        #region 成员变量及公共操作

        /// <summary>
        /// Total from the last GetPagedList on this instance, read by GetRowCount.
        /// </summary>
        private int totalRecords;
        /// <summary>
        /// Kept apart from totalRecords so that, on one instance, the history listing and the
        /// current listing do not overwrite each other's counts.
        /// </summary>
        private int historyTotalRecords;
        private static readonly Tb_r_QueryPublishObjectDataAccess tb_r_QueryPublishObjectDal=new Tb_r_QueryPublishObjectDataAccess();

        #endregion 成员变量及公共操作

        #region 自定义方法及函数


        /// <summary>
        /// 获取调查问卷列表
        /// </summary>
        /// <param name="resourceType">资源类型</param>
        /// <param name="resourceCode">资源编号</param>
        /// <returns>调查列表</returns>
        public List<Tb_e_Query> GetQueryListByResource(string resourceType, string resourceCode)
        {
            // Passes true, so this overload always reads the database and leaves the cache
            // untouched.
            return GetQueryListByResource(resourceType, resourceCode, true);
        }

        /// <summary>
        /// With isRealTime false, the cache is tried first, and the list is loaded from the
        /// database only when the cache returns null. With true, the cache is neither read nor
        /// written. For example, isRealTime false with a cache hit skips the loop, and the same
        /// list is then added back to the cache below.
        /// </summary>
        public List<Tb_e_Query> GetQueryListByResource(string resourceType, string resourceCode, bool isRealTime)
        {
            List<Tb_e_Query> inquiryList = null;
            if (!isRealTime)
            {
                inquiryList = InquiryCache.GetInquiryList(resourceType, resourceCode);
            }
            if (null == inquiryList || isRealTime)
            {
                Tb_e_QueryLogic queryBLL = new Tb_e_QueryLogic();
                inquiryList = new List<Tb_e_Query>();
                // Each row's questionnaire is loaded by id, so a link whose questionnaire is gone
                // throws Tb_e_QueryNotFoundException and no list is returned.
                foreach (DataRow dr in tb_r_QueryPublishObjectDal.GetQueryListByResource(resourceType, resourceCode).Rows)
                {
                    Tb_e_Query queryResult = queryBLL.GetById(Convert.ToInt32(dr["QueryID"]));
                    // The link row's CreateTime replaces the questionnaire's own, and the
                    // QueryPublishID is stored in IsDisplayColumn. Both are direct casts, so a
                    // DBNull or a value of another type throws InvalidCastException.
                    queryResult.CreateTime = (DateTime)dr["CreateTime"];
                    queryResult.IsDisplayColumn = (int)dr["QueryPublishID"];
                    inquiryList.Add(queryResult);
                }
            }
            if (!isRealTime)
            {
                // Runs after both a hit and a miss. A freshly loaded list is stored, and because
                // an empty list is not null, an empty result is cached too.
                InquiryCache.AddInquiryList(resourceType, resourceCode, inquiryList);
            }
            return inquiryList;
        }

        /// <summary>
        /// 通过资源获得关联的问卷调查编号(单个编号将返回first or defalt的一条记录)
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceCode"></param>
        /// <returns></returns>
        public string GetQueryIdByResourceAttribute(string resourceType, string resourceCode)
        {
            return tb_r_QueryPublishObjectDal.GetQueryIdByResourceAttribute(resourceType, resourceCode);
        }

        /// <summary>
        /// 获取调查选择发登记
        /// </summary>
        /// <param name="queryID">调查表主键</param>
        /// <returns></returns>
        public int GetPublishObjectCountByQuery(int queryID)
        {
            return tb_r_QueryPublishObjectDal.GetPublishObjectCountByQuery(queryID);
        }

        /// <summary>
        /// 获取有效调查表登记总数
        /// </summary>
        /// <param name="resourceCode">资源编号</param>
        /// <returns></returns>
        public int GetPublishObjectCountByResourceCode(string resourceCode)
        {
            return tb_r_QueryPublishObjectDal.GetPublishObjectCountByResourceCode(resourceCode);
        }

        #endregion 自定义方法及函数

        #region 基本方法
        /// <summary>
        /// 增加
        /// </summary>
        public void Add(Tb_r_QueryPublishObject tb_r_QueryPublishObject)
        {
            tb_r_QueryPublishObjectDal.Add(tb_r_QueryPublishObject);
            Tb_r_QueryPublishObjectLog.WriteLog(tb_r_QueryPublishObject, BusinessLogic.Logging.BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据调查表主键，资源类型删除
        /// </summary>
        /// <param name="queryID">调查表主键</param>
        /// <param name="resourceType">资源类型</param>
        public void Remove(int queryID, string resourceType)
        {
            // The string overload below deletes by resource code instead. The overload is picked
            // by the first argument's type, so a query id passed as a string reaches that one.
            tb_r_QueryPublishObjectDal.Remove(queryID, resourceType);
            Tb_r_QueryPublishObjectLog.WriteLog(queryID, resourceType, BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 根据资源编码，资源类型删除
        /// </summary>
        /// <param name="resourceCode">资源表主键</param>
        /// <param name="resourceType">资源类型</param>
        public void Remove(string resourceCode, string resourceType)
        {
            tb_r_QueryPublishObjectDal.Remove(resourceCode, resourceType);
            Tb_r_QueryPublishObjectLog.WriteLog(resourceCode, resourceType, BusinessLogic.Logging.BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(Tb_r_QueryPublishObject tb_r_QueryPublishObject)
        {
            // Deletes by QueryPublishID only and, unlike the key-based Remove overloads, writes no
            // log entry.
            tb_r_QueryPublishObjectDal.Remove(tb_r_QueryPublishObject.QueryPublishID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(List<Tb_r_QueryPublishObject> tb_r_QueryPublishObjects)
        {
            // Rows are deleted one by one with no transaction scope here, so an exception part way
            // through leaves the earlier rows deleted. ReleaseAssociate in the questionnaire
            // managers passes its lookup results here.
            foreach (Tb_r_QueryPublishObject tb_r_QueryPublishObject in tb_r_QueryPublishObjects)
            {
                Remove(tb_r_QueryPublishObject);
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Save(Tb_r_QueryPublishObject tb_r_QueryPublishObject)
        {
            tb_r_QueryPublishObjectDal.Save(tb_r_QueryPublishObject);
            Tb_r_QueryPublishObjectLog.WriteLog(tb_r_QueryPublishObject, BusinessLogic.Logging.BaseOperationEnum.Save);
        }

        /// <summary>
        /// 取一个实体,根据ID
        /// </summary>
        public Tb_r_QueryPublishObject GetById(int queryPublishID)
        {
            Tb_r_QueryPublishObject tb_r_QueryPublishObject = tb_r_QueryPublishObjectDal.GetById(queryPublishID);
            // A missing row becomes Tb_r_QueryPublishObjectNotFoundException instead of null.
            if (null == tb_r_QueryPublishObject)
            {
                throw new Tb_r_QueryPublishObjectNotFoundException(queryPublishID);
            }
            return tb_r_QueryPublishObject;
        }

        /// <summary>
        /// 根据调查表主键、资源代码、资源类型获取登记情况
        /// </summary>
        /// <param name="resourceCode">资源代码</param>
        /// <param name="queryID">调查表主键</param>
        /// <param name="resourceType">资源类型</param>
        /// <returns></returns>
        public List<Tb_r_QueryPublishObject> GetQueryPublishObjectList(string resourceCode, string resourceType, int queryID)
        {
            return tb_r_QueryPublishObjectDal.GetQueryPublishObjectList(resourceCode, resourceType, queryID);
        }



        /// <summary>
        /// [through query]:设置本问卷公布的课程
        /// 根据调查表主键、资源代码、资源类型获取登记情况
        /// </summary>
        /// <param name="resourceCode">资源代码</param>
        /// <param name="queryID">调查表主键</param>
        /// <param name="resourceType">资源类型</param>
        /// <returns></returns>
        public List<Tb_r_QueryPublishObject> GetQueryPublishObjectSearch(string resourceCode, string resourceType, int queryID)
        {
            return tb_r_QueryPublishObjectDal.GetQueryPublishObjectSearch(resourceCode, resourceType, queryID);
        }

        #endregion 基本方法

        #region 用于分页

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Fills totalRecords through the out parameter for GetRowCount.
            return tb_r_QueryPublishObjectDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// Returns the total from the most recent GetPagedList on this instance, or 0 before any
        /// call; the parameters do not affect the result.
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return this.totalRecords;
        }
        #endregion 用于分页

        #region 历史记录用于分页

        /// <summary>
        /// 分页获取发布课件历史列表
        /// </summary>
        public DataTable GetGetQueryPublishObjectHistoryPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Fills historyTotalRecords, which only GetGetQueryPublishObjectHistoryRowCount reads.
            return tb_r_QueryPublishObjectDal.GetGetQueryPublishObjectHistoryPagedList(startRowIndex, maximumRows, sortExpression, criteria,out historyTotalRecords);
        }

        public int GetGetQueryPublishObjectHistoryRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return this.historyTotalRecords;
        }

        #endregion 历史记录用于分页


        
    }
}
