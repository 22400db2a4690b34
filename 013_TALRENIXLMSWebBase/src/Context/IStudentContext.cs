/*
 * Adds student base information on top of the shared user context properties.
 */
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.WebBase.Context
{
    public interface IStudentContext : IUserContext
    {
        /// <summary>
        /// 学生基本信息
        /// </summary>
        StudentBaseInfo StudentBaseInfo { get;  }
    }
}
