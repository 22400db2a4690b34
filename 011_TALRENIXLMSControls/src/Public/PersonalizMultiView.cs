/*
 * Gives the Web part that wraps a user control a default title.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 可个性化的多视图控件：其中的用户控件作为 Web 部件时，由所在部件显示标题
    /// </summary>
    public class PersonalizMultiView : MultiView
    {
        /// <summary>
        /// 用户控件由 Web 部件包装时，设置部件的默认标题（部件已有标题时不变）
        /// </summary>
        public static void SetProxyWebPartDesignTitle(Control control, string title)
        {
            IWebPart part = control.Parent as IWebPart;
            // Only the direct parent is checked, so a control nested below the part's immediate
            // child is left untouched.
            if (part != null && string.IsNullOrEmpty(part.Title))
            {
                part.Title = title;
            }
        }
    }
}
