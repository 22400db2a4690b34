using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 关系管理器：管理一个主体（Manager）与其成员之间的关联
    /// </summary>
    public interface IManager
    {
        /// <summary>
        /// 获取主体已关联的全部成员
        /// </summary>
        /// <param name="filter">附加的查询条件</param>
        /// <returns>成员列表</returns>
        IReportPk[] GetAllMembers(string filter);
    }
}
