using System.Collections.Generic;
using System.Transactions;

using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.BusinessLogic.CourseWare.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// 表:Rs_e_CwCopyrightInfo业务逻辑类
    /// </summary>
     public class Rs_e_CwCopyrightInfoLogic
    {
        #region 成员变量
        
        /// <summary>
        /// Static and readonly, so one data access instance is shared by every instance of this
        /// class and by every thread that uses it.
        /// </summary>
        private static readonly Rs_e_CwCopyrightInfoDataAccess  rs_e_CwCopyrightInfoDal = new Rs_e_CwCopyrightInfoDataAccess ();

        #endregion

        #region 写操作
        
        #region Add
        /// <summary>
        /// 添加课件其他信息
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfo">课件其他信息</param>
        public void Add(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo)
        {
            rs_e_CwCopyrightInfoDal.Add(rs_e_CwCopyrightInfo);
            Rs_e_CwCopyrightInfoLog.WriteLog(rs_e_CwCopyrightInfo, BaseOperationEnum.Add);
        }
        #endregion

        #region Remove

        /// <summary>
        /// 删除课件其他信息
        /// </summary>
        /// <param name="copyrightInfoID">课件其他信息_Key</param>
        public void Remove(int copyrightInfoID)
        {
            rs_e_CwCopyrightInfoDal.Remove(copyrightInfoID);
            Rs_e_CwCopyrightInfoLog.WriteLog(copyrightInfoID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除课件其他信息
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfo">课件其他信息</param>
        public void Remove(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo)
        {
            Remove(rs_e_CwCopyrightInfo.CopyrightInfoID);
        }

        /// <summary>
        /// 删除课件其他信息列表
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfos">课件其他信息列表</param>
        public void Remove(List<Rs_e_CwCopyrightInfo> rs_e_CwCopyrightInfos)
        {
                // No transaction scope wraps this loop, so each item is removed and logged on its
                // own. If one throws, the items before it stay removed and the rest are not
                // attempted.
                foreach (Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo in rs_e_CwCopyrightInfos)
                {
                    Remove(rs_e_CwCopyrightInfo);
                }
        }
        #endregion

        #region Save

        /// <summary>
        /// 更新课件其他信息
        /// </summary>
        /// <param name="rs_e_CwCopyrightInfo">课件其他信息</param>
        public void Save(Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo)
        {
            rs_e_CwCopyrightInfoDal.Save(rs_e_CwCopyrightInfo);
            Rs_e_CwCopyrightInfoLog.WriteLog(rs_e_CwCopyrightInfo, BaseOperationEnum.Save);
        }
        #endregion

        #endregion

        #region 读操作

        #region GetById

        /// <summary>
        /// 取得课件其他信息
        /// </summary>
        /// <param name="copyrightInfoID">课件其他信息_Key</param>
        /// <returns>课件其他信息</returns>
        public Rs_e_CwCopyrightInfo GetById(int copyrightInfoID)
        {
            Rs_e_CwCopyrightInfo rs_e_CwCopyrightInfo = rs_e_CwCopyrightInfoDal.GetById(copyrightInfoID);
            // A null from the data layer becomes a not-found exception carrying the requested key,
            // so callers never get null back from this method.
            if (rs_e_CwCopyrightInfo == null)
                throw new Rs_e_CwCopyrightInfoNotFoundException(copyrightInfoID);

            return rs_e_CwCopyrightInfo;
        }
        #endregion
        #endregion
    }
}
