using System.Web.UI;

namespace TALRENIX.LMS.Controls.MonoCompatibility
{
    /// <summary>
    /// Web 部件管理器。Mono 的 System.Web 没有 WebParts 的 WebPartManager，
    /// 个性化工具栏只创建它，不调用其成员。
    /// </summary>
    public class WebPartManager : Control
    {
    }
}
