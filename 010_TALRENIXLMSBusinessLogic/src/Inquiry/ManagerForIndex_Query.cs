/*
 * Lists the query records published to one site index. A manager is built around the site index,
 * and ResourceType is "R1" unless the two-argument constructor sets it. GetAllMembers asks the
 * inherited DAL for publish-object rows using the Manager key as a string, the resource type and
 * 0. It then loads each row's query through a single shared Tb_e_QueryLogic, one GetById call per
 * row. doGetMemberByPkValue loads one query directly from a key.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 站点索引_查询对象 中，某一个查询所存在的 站点索引
    /// </summary>
    public class ManagerForIndex_Query : ManagerForQuery_Resource
    {
        /// <summary>
        /// Value returned by ResourceType when no resourceType argument is given.
        /// </summary>
        private string m_ResourceType = "R1";
        /// <summary>
        /// 构造站点索引对象：
        /// 获取查询对象索引下的查询资源.
        /// </summary>
        /// <param name="siteIndex">站点索引对象</param>
        public ManagerForIndex_Query(IReportPk siteIndex)
            : base(siteIndex)
        {
        }

        /// <summary>
        /// 构造站点索引对象：
        /// 获取查询对象索引下的查询资源，并指定资源类型。
        /// </summary>
        /// <param name="siteIndex">站点索引对象</param>
        /// <param name="resourceType">文本资源为：R1、图片资源为：R2</param>
        public ManagerForIndex_Query(IReportPk siteIndex, string resourceType)
            : base(siteIndex)
        {
            // Field initializers run before the base constructor, so during base(siteIndex)
            // ResourceType still returns "R1"; this argument takes effect only afterwards.
            m_ResourceType = resourceType;
        }

        public ManagerForIndex_Query()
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
        /// Static, so every instance shares one logic object.
        /// </summary>
        private static readonly Tb_e_QueryLogic queryLogic=new Tb_e_QueryLogic();
        /// <summary>
        /// The filter argument is not used; the Manager key is passed as text and the last argument
        /// is fixed at 0.
        /// </summary>
        public override IReportPk[] GetAllMembers(string filter = null)
        {
            return doGetAllMembers(DAL.GetQueryPublishObjectSearch(Manager.KeyValue.ToString(), ResourceType,0));
        }
        /// <summary>
        /// 根据查询发布对象获取调查对象
        /// </summary>
        /// <param name="items">查询资源</param>
        /// <returns></returns>
        private IReportPk[] doGetAllMembers(IList<BusinessEntities.Inquiry.Tb_r_QueryPublishObject> items)
        {
            // A null row list returns null, while an empty list yields an empty array.
            if (items == null)
                return null;

            Tb_e_Query[] exams = new Tb_e_Query[items.Count];

            for (int i = 0; i < items.Count; i++)
            {
                // One GetById per row in row order; rows sharing a QueryID yield repeated entries.
                exams[i] = queryLogic.GetById(items[i].QueryID);
            }

            // The Tb_e_Query array is returned as IReportPk[] through array covariance, so storing
            // a different IReportPk type into it throws ArrayTypeMismatchException.
            return exams;
        }

        protected override IReportPk doGetMemberByPkValue(IReportPk pk)
        {
            return queryLogic.GetById((int)pk.KeyValue);
        }
    }
}
