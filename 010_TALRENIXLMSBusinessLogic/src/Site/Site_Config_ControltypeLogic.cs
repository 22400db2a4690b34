/*
 * Business-layer wrapper for portal module control-type records that forwards add, remove, save
 * and queries to one shared data-access object and writes no business log. Deleting a list runs
 * all of its removals inside one TransactionScope. GetById turns a missing row into
 * Site_Config_ControltypeNotFoundException. Paging returns the total count to the caller through
 * an out parameter instead of keeping it in the object.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 门户系统模块控件表数据处理类
    /// </summary>
    public class Site_Config_ControltypeLogic
    {
        #region 静态字段

        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Site_Config_ControltypeDataAccess site_Config_ControltypeDal = new Site_Config_ControltypeDataAccess();

        #endregion

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="site_Config_Controltype">要添加的实体</param>
        /// <exception cref="Site_Config_ControltypeExistsException" />
        public void Add(Site_Config_Controltype site_Config_Controltype)
        {
            site_Config_ControltypeDal.Add(site_Config_Controltype);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="Site_Config_ControltypeNotFoundException" />
        public void Remove(int iD)
        {
            site_Config_ControltypeDal.Remove(iD);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="Site_Config_ControltypeNotFoundException" />
        public void Remove(Site_Config_Controltype site_Config_Controltype)
        {
            // Delegates to Remove(int), so entity and ID deletions take the same path.
            Remove(site_Config_Controltype.ID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="Site_Config_ControltypeNotFoundException" />
        public void Remove(List<Site_Config_Controltype> site_Config_Controltypes)
        {
            // The scope opens an ambient transaction that covers every removal in the loop.
            using (TransactionScope ts = new TransactionScope())
            {
                foreach (Site_Config_Controltype site_Config_Controltype in site_Config_Controltypes)
                {
                    // If any removal throws, control leaves the loop before Complete, and
                    // disposing the scope without Complete aborts the transaction instead of
                    // committing it. An empty list completes without removing anything.
                    Remove(site_Config_Controltype);
                }
                //提交事务
                ts.Complete();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="site_Config_Controltype">要保存的实体</param>
        /// <exception cref="Site_Config_ControltypeNotFoundException" />
        public void Save(Site_Config_Controltype site_Config_Controltype)
        {
            site_Config_ControltypeDal.Save(site_Config_Controltype);
        }
        /// <summary>
        /// 按编号查询
        /// </summary>
        /// <param name="iD">编号</param>
        /// <exception cref="Site_Config_ControltypeNotFoundException" />
        public Site_Config_Controltype GetById(int iD)
        {
            Site_Config_Controltype site_Config_Controltype = site_Config_ControltypeDal.GetById(iD);
            // A null from the data layer becomes the not-found exception, so callers never receive
            // null.
            if (site_Config_Controltype == null)
            {
                throw new Site_Config_ControltypeNotFoundException(iD);
            }
            return site_Config_Controltype;
        }
        /// <summary>
        /// 查询全部列表
        /// </summary>
        public List<Site_Config_Controltype> GetAll()
        {
            return site_Config_ControltypeDal.GetAll();
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        public List<Site_Config_Controltype> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The total goes into the caller's own out variable, so no count is kept between
            // calls.
            return site_Config_ControltypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out  totalRecords);
        }
    }
}
