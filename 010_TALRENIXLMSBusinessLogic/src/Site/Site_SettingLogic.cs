/*
 * Reads site settings by ID through one static data-access object that all instances share. A
 * missing setting is reported with a plain Exception, not a typed not-found exception.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.Site;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// Site_Setting（站点设置）业务逻辑类。
    /// </summary>
    /// <FileName>Site_SettingLogic.cs</FileName>
    public class Site_SettingLogic
    {
        #region static fields
        /// <summary>
        /// Static and read-only, so all instances share one data-access object.
        /// </summary>
        private static readonly Site_SettingDataAccess site_SettingDal = new Site_SettingDataAccess();
        #endregion

        #region methods
        /// <summary>
        /// 根据编号返回一Site_Setting实体，不存在时抛出异常。
        /// </summary>
        /// <param name="settingID">站点设置编号（即门户配置中的站点编号）</param>
        /// <returns>Site_Setting实体</returns>
        public Site_Setting GetById(int settingID)
        {
            // The data layer returns null when no setting matches settingID.
            Site_Setting item = site_SettingDal.GetById(settingID);
            // Throws a general Exception whose message embeds the ID. For settingID 7, the message
            // contains "7". Callers cannot catch this case by a specific type.
            if (item == null) { throw new Exception(string.Format("未找到编号为\"{0}\"信息！", settingID)); }
            return item;
        }
        #endregion
    }
}
