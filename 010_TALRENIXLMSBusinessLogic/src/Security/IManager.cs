using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 关系管理器：管理一个管理者（如角色）与其成员（如角色功能）之间的关联
    /// </summary>
    public interface IManager
    {
        /// <summary>
        /// 管理者
        /// </summary>
        IReportPk Manager { get; set; }

        /// <summary>
        /// 建立成员与管理者的关联
        /// </summary>
        void Associate(IReportPk member);

        /// <summary>
        /// 解除成员与管理者的关联
        /// </summary>
        void ReleaseAssociate(IReportPk member);

        /// <summary>
        /// 管理者的全部成员（filter为附加条件）
        /// </summary>
        IReportPk[] GetAllMembers(string filter);

        /// <summary>
        /// 管理者的成员（分页）
        /// </summary>
        IReportPk[] GetAllMembers(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount);

        /// <summary>
        /// 按主键取成员
        /// </summary>
        IReportPk GetMemberByPkValue(IReportPk pk);
    }
}
