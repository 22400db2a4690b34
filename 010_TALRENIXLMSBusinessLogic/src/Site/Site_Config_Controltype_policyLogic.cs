/*
 * Handles portal control-type policies through one static data-access object that all instances
 * share. Add, Remove and Save pass straight through to it. GetById is the one method with its own
 * logic: it turns a missing row into a typed not-found exception, so callers never get null back
 * and must catch the exception instead of testing for null.
 */
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 门户控件类型策略数据处理类
    /// </summary>
    public class Site_Config_Controltype_policyLogic
    {
        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Site_Config_Controltype_policyDataAccess site_Config_Controltype_policyDal = new Site_Config_Controltype_policyDataAccess();

        /// <summary>
        /// 添加
        /// </summary>
        public void Add(Site_Config_Controltype_policy site_Config_Controltype_policy)
        {
            // The entity goes to the data layer unchanged. This class does no checks before the
            // insert.
            site_Config_Controltype_policyDal.Add(site_Config_Controltype_policy);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(int pathID)
        {
            // Deletes by pathID. This layer does not check first that the row exists.
            site_Config_Controltype_policyDal.Remove(pathID);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Site_Config_Controltype_policy site_Config_Controltype_policy)
        {
            // Passes the whole entity to the data layer to update.
            site_Config_Controltype_policyDal.Save(site_Config_Controltype_policy);
        }

        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <exception cref="Site_Config_Controltype_policyNotFoundException" />
        public Site_Config_Controltype_policy GetById(int pathID)
        {
            // The data layer returns null when no row matches pathID.
            Site_Config_Controltype_policy site_Config_Controltype_policy = site_Config_Controltype_policyDal.GetById(pathID);
            // A null lookup becomes an exception here. For example, GetById(5) with no row 5
            // throws an exception whose ID is 5.
            if (site_Config_Controltype_policy == null)
            {
                // The pathID is passed to the exception so a handler can tell which policy was
                // missing.
                throw new Site_Config_Controltype_policyNotFoundException(pathID);
            }
            // Reached only when the lookup found a row, so the result is never null.
            return site_Config_Controltype_policy;
        }
    }
}
