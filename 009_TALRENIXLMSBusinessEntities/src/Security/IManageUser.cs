using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 后台管理用户接口
    /// </summary>
    public interface IManageUser
    {
        /// <summary>
        /// 是否系统管理员
        /// </summary>
        bool IsSysAdmin
        { get; }
    }
}
