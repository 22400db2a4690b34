/*
 * Adds teacher base information on top of the shared user context properties.
 */
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.WebBase.Context
{
    public interface ITeacherContext : IUserContext
    {
        /// <summary>
        /// 教师基本信息
        /// </summary>
        TeacherBaseInfo TeacherBaseInfo { get;  }
    }
}
