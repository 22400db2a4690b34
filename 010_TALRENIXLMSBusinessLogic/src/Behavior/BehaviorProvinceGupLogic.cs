/*
 * Forwards learning-statistics queries to a data-access object and returns its DataTables
 * unchanged. The queries are keyed by learning-center and province codes. This class adds no
 * caching, logging or input checks of its own.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.DataAccess.SQLServer.Behavior;

namespace TALRENIX.LMS.BusinessLogic.Behavior
{
    /// <summary>
    /// 大学学习情况(Behavior)业务逻辑类
    /// </summary>
    public class BehaviorProvinceGupLogic 
    {

        #region 表数据访问对象定义
        /// <summary>
        /// 表(Behavior)数据访问逻辑类实例
        /// </summary>
        private BehaviorCyriFenDataAccess Behavoir = new BehaviorCyriFenDataAccess();
        #endregion

        #region 增/删/改/查操作方法

        /// <summary>
        ///  GetProvinceLCenter
        /// </summary>
        /// <param name="lcenterCode"></param>
        /// <param name="ProvinceCode"></param>
        /// <returns></returns>
        public DataTable GetProvinceLCenter(string lcenterCode, string ProvinceCode)
        {
            // Both codes go to the data layer as given; nothing here checks them for null or
            // empty.
            return Behavoir.GetProvinceLCenter(lcenterCode, ProvinceCode);
        }
        /// <summary>
        /// GetProvinceByLCenterCode
        /// </summary>
        /// <param name="lcenterCode"></param>
        /// <returns></returns>
        public DataTable GetProvinceByLCenterCode(string lcenterCode)
        {
            // Returns the data layer's table directly; a null result is passed on unchanged.
            return Behavoir.GetProvinceByLCenterCode(lcenterCode);
        }
        /// <summary>
        /// GetStudentStatisticByLCenterCode
        /// </summary>
        /// <param name="lcenterCode"></param>
        /// <returns></returns>
        public DataTable GetStudentStatisticByLCenterCode(string lcenterCode)
        {
            // Same pass-through pattern as the two lookups above, keyed by learning-center code
            // only.
            return Behavoir.GetStudentStatisticByLCenterCode(lcenterCode);
        }

        #endregion
    }
}
