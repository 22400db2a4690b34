/*
 * Runs the business operations for privacy categories. Each write goes to one shared
 * PrivacyTypeDataAccess and then writes a log entry through PrivacyTypeLog. Reads pass through to
 * the same data access, and GetById turns a missing record into PrivacyTypeNotFoundException.
 * Paging takes two calls on the same instance: GetPagedList stores the total row count in a field,
 * and GetRowCount later returns it.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive.Logging;
using TALRENIX.LMS.BusinessLogic.Interactive.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    public class PrivacyTypeLogic
    {
        /// <summary>
        /// Static, so every instance of this class shares one data access object.
        /// </summary>
        private static readonly PrivacyTypeDataAccess privacyTypeDal = new PrivacyTypeDataAccess();
        
        /// <summary>
        /// Assigned only as the out value of GetPagedList, so it stays 0 on a new instance until
        /// that call has run.
        /// </summary>
        private int totalRecords;

        #region PrivacyType


        #region Add
        /// <summary>
        /// 取得新建隐私类别数据操作对象
        /// </summary>
        /// <param name="privacyType">隐私类别实体</param>
        public void Add(PrivacyType privacyType)
        {
            privacyTypeDal.Add(privacyType);
            // The log entry comes after the data access call, so if Add throws, no log entry is
            // written.
            PrivacyTypeLog.WriteLog(privacyType, BaseOperationEnum.Add);
        }
        #endregion

        #region Remove
        /// <summary>
        /// 取得删除隐私类别数据操作对象
        /// </summary>
        /// <param name="privacyTypeID">隐私类别ID</param>
        public void Remove(int privacyTypeID)
        {
            privacyTypeDal.Remove(privacyTypeID);
            // Logs the ID as given, whether or not a row with that ID existed.
            PrivacyTypeLog.WriteLog(privacyTypeID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 取得删除隐私类别数据操作对象
        /// </summary>
        /// <param name="privacyType">隐私类别实体</param>
        public void Remove(PrivacyType privacyType)
        {
            Remove(privacyType.PrivacyTypeID);
        }

        /// <summary>
        /// 取得删除隐私类别数据操作对象
        /// </summary>
        /// <param name="privacyTypes">隐私类别列表</param>
        public void Remove(List<PrivacyType> privacyTypes)
        {
            // Each item is removed and logged separately. If one throws, earlier items stay
            // removed and later items are left untouched.
            foreach (PrivacyType privacyType in privacyTypes)
            {
                Remove(privacyType);
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// 取得更新隐私类别数据操作对象
        /// </summary>
        /// <param name="privacyType">隐私类别实体</param>
        public void Save(PrivacyType privacyType)
        {
            privacyTypeDal.Save(privacyType);
            PrivacyTypeLog.WriteLog(privacyType, BaseOperationEnum.Save);
        }
        #endregion

        #region GetById
        /// <summary>
        /// 根据隐私类别ID
        /// </summary>
        /// <param name="privacyTypeID">隐私类别ID</param>
        /// <returns>隐私类别实体(隐私类别未找到)</returns>
        public PrivacyType GetById(int privacyTypeID)
        {
            PrivacyType privacyType = privacyTypeDal.GetById(privacyTypeID);
            if (privacyType == null)
            {
                // A missing ID surfaces as an exception rather than a null return, so callers need
                // not null-check the result.
                throw new PrivacyTypeNotFoundException(privacyTypeID);
            }
            return privacyType;
        }
        #endregion

        #region GetAll
        /// <summary>
        /// 获得所有隐私类别
        /// </summary>
        /// <returns>隐私类别信息实体</returns>
        public List<PrivacyType> GetAll()
        {
            return privacyTypeDal.GetAll();
        }

        /// <summary>
        /// 获得所有隐私类别分页列表
        /// </summary>
        /// <param name="startRowIndex">分页起始行</param>
        /// <param name="maximumRows">分页一次读取的资源数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>隐私类别信息分页列表</returns>
        public List<PrivacyType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return privacyTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// The parameters are unused. It returns whatever the last GetPagedList call on this
        /// instance stored, or 0 if there has been none.
        /// </summary>
        public int GetRowCount(int startRowIndex,int maximumRows,string sortExpression,string criteria)
        {
            return totalRecords;
        }
        #endregion
        #endregion
    }
}
