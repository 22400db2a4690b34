using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 角色接口
    /// </summary>
    public interface IRole
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        int RoleID
        { get; set; }

        /// <summary>
        /// 角色代码
        /// </summary>
        string RoleCode
        { get; set; }

        /// <summary>
        /// 映射的角色代码
        /// </summary>
        string RoleMapCode
        { get; set; }

        /// <summary>
        /// 是否系统管理员角色
        /// </summary>
        bool IsSysAdminRole
        { get; }
    }
}
