/*
 * Does the reverse lookup: given one query, it finds the site index it is published to.
 * GetAllMembers searches publish-object rows with an empty first argument, ResourceType and the
 * Manager key cast to int. From the first returned row it builds a single tb_e_SiteIndex out of
 * that row's ResourceCode. ResourceType defaults to "R1" and can be replaced through the
 * two-argument constructor.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 查询对象- 索引. 即: 某一个站点的查询对象
    /// </summary>
    public class ManagerForQuery_Index : ManagerForQuery_Resource
    {
        /// <summary>
        /// Returned by ResourceType unless the two-argument constructor replaces it.
        /// </summary>
        private string m_ResourceType = "R1";
        /// <summary>
        /// 构造ManagerForQuery_Index对象：
        /// 获取站点索引下的查询资源.
        /// </summary>
        /// <param name="query">站点索引对象</param>
        public ManagerForQuery_Index(IReportPk query)
            : base(query)
        {
        }

        /// <summary>
        /// 构造ManagerForQuery_Index对象：
        /// 获取站点索引下的查询资源，并指定资源类型。
        /// </summary>
        /// <param name="query">站点索引对象</param>
        /// <param name="resourceType">文本资源为：R1、图片资源为：R2</param>
        public ManagerForQuery_Index(IReportPk query, string resourceType)
            : base(query)
        {
            // Assigned after base(query) has run, so any ResourceType read inside the base
            // constructor sees "R1".
            m_ResourceType = resourceType;
        }


        /// <summary>
        ///  构造ManagerForQuery_Index对象：获取站点索引下的查询资源
        /// </summary>
        public ManagerForQuery_Index()
        {
        }


        /// <summary>
        /// 获取查询资源类型
        /// </summary>
        protected override string ResourceType
        {
            get
            {
                return m_ResourceType;
            }
        }

        /// <summary>
        /// The filter is ignored; the search is narrowed only by the resource type and the query
        /// key, with the first argument left empty.
        /// </summary>
        public override IReportPk[] GetAllMembers(string filter)
        {
            return doGetAllMembers(DAL.GetQueryPublishObjectSearch("", ResourceType, (int)Manager.KeyValue));
        }

        /// <summary>
        /// 根据查询发布对象获取站点索引
        /// </summary>
        /// <param name="items">查询资源</param>
        /// <returns></returns>
        private IReportPk[] doGetAllMembers(IList<BusinessEntities.Inquiry.Tb_r_QueryPublishObject> items)
        {
            // Null and empty both give null here, unlike ManagerForIndex_Query, which returns an
            // empty array for an empty list.
            if (items == null||items.Count==0)
                return null;

            //查询站点索引中查询对象. 这是一对多的关系...
            return new BusinessEntities.Inquiry.tb_e_SiteIndex[] { new BusinessEntities.Inquiry.tb_e_SiteIndex(items[0].ResourceCode)};
        }



        protected override IReportPk doGetMemberByPkValue(IReportPk pk)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
