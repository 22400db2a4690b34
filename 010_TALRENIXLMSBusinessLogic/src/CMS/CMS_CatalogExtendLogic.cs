/*
 * Wraps one shared data-access object for catalog extension records. Add and Save pass the entity
 * straight through, and GetById turns a missing record into an exception so that callers never
 * receive null.
 */
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessLogic.CMS.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.CMS;

namespace TALRENIX.LMS.BusinessLogic.CMS
{
    /// <summary>
    /// 栏目扩展信息（栏目类型等）业务逻辑类
    /// </summary>
    public class CMS_CatalogExtendLogic
    {
        /// <summary>
        /// Static and readonly, so every instance of this class shares the one data-access object
        /// created when the type is first used.
        /// </summary>
        private static readonly CMS_CatalogExtendDataAccess cMS_CatalogExtendDal = new CMS_CatalogExtendDataAccess();

        /// <summary>
        /// 添加栏目扩展信息
        /// </summary>
        public void Add(CMS_CatalogExtend cMS_CatalogExtend)
        {
            cMS_CatalogExtendDal.Add(cMS_CatalogExtend);
        }

        /// <summary>
        /// 保存栏目扩展信息
        /// </summary>
        public void Save(CMS_CatalogExtend cMS_CatalogExtend)
        {
            cMS_CatalogExtendDal.Save(cMS_CatalogExtend);
        }

        /// <summary>
        /// 根据栏目编号获取栏目扩展信息
        /// </summary>
        /// <exception cref="CMS_CatalogExtendNotFoundException" />
        public CMS_CatalogExtend GetById(int catalogID)
        {
            CMS_CatalogExtend cMS_CatalogExtend = cMS_CatalogExtendDal.GetById(catalogID);
            // A null lookup result is the not-found signal, and it becomes
            // CMS_CatalogExtendNotFoundException carrying the requested catalogID.
            if (cMS_CatalogExtend == null)
            {
                throw new CMS_CatalogExtendNotFoundException(catalogID);
            }
            return cMS_CatalogExtend;
        }
    }
}
