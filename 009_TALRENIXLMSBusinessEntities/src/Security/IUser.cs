using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 用户接口
    /// </summary>
    public interface IUser
    {
        /// <summary>
        /// 密码
        /// </summary>
        string PassWord
        { get; set; }

        /// <summary>
        /// 用户所对应的角色
        /// </summary>
        IRole MapRole
        { get; set; }
    }
}
