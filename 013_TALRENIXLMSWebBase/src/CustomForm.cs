using System.Web.UI.HtmlControls;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 自定义表单：母板页（CustomMasterPage）把其提交地址（Action）设为当前站点的页面地址
    /// </summary>
    public class CustomForm : HtmlForm
    {
    }
}
