/*
 * Asks the SQL Server data layer whether a user may study a SCORM learning item now.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.Scorm;

namespace TALRENIX.LMS.BusinessLogic.Scorm
{
    /// <summary>
    /// SCORM 课件学习项资源业务逻辑类
    /// </summary>
    public class ItemResourceLogic
    {
        private static readonly ItemResourceDataAccess itemResourceDal = new ItemResourceDataAccess();

        /// <summary>
        /// 用户现在能否学习某学习项，1为可以
        /// </summary>
        /// <param name="itemID">学习项编号</param>
        /// <param name="userID">用户编号</param>
        public int CanStudy(Guid itemID, int userID)
        {
            // The data layer's number is returned unchanged; no value other than 1 is interpreted
            // here.
            return itemResourceDal.CanStudy(itemID, userID);
        }
    }
}
