using System.Web;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.WebBase
{
    // Summary:
    //     各userwork类需要实现此接口才能获取，userwork中的UserInfo属性信息
    public interface IUserWork
    {
        // Summary:
        //     用户编号：学生编号或教师编号
        int UserWorkID { get; set; }
    }
}
