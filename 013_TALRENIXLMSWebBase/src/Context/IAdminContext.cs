using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.WebBase.Context
{
    /// <summary>
    /// 管理员用户信息接口
    /// </summary>
    public interface IAdminContext
    {
        /// <summary>
        /// Context of the user being impersonated by this administrator; read it when acting on
        /// that user's behalf rather than as the administrator.
        /// </summary>
        IUserContext ImpersonUserContext { get; }
        /// <summary>
        /// 管理员基本信息
        /// </summary>
        IManageUser AdminInfo { get; }
        /// <summary>
        /// 当前环境
        /// </summary>
        IEnvironment CurrentEnvironment { get;  }
        /// <summary>
        /// 环境列表
        /// </summary>
        IEnvironment[] Environments { get;  }
    }

}
