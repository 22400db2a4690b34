using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.WebBase.Context
{
    /// <summary>
    /// 用户接口
    /// </summary>
    public interface IUserContext
    {
        /// <summary>
        /// Role flags for the signed-in user; nothing in this contract forces them to be exclusive,
        /// so check each flag rather than inferring one from the other.
        /// </summary>
        bool IsStudent { get; }
        bool IsTeacher { get; }
        /// <summary>
        /// 用户基本信息
        /// </summary>
        UserInfo UserInfo { get;  }
       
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
