/*
 * Renders the current page's HTML-encoded title inside a span.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Open.Foundation.Controls
{
    /// <summary>
    /// 站点路径：显示当前页面的位置（页面标题）
    /// </summary>
    public class SitePath : WebControl
    {
        public SitePath()
            : base(HtmlTextWriterTag.Span)
        {
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Page.Title throws when the page has no server-side head, so this Header check makes
            // the control render empty instead.
            if (this.Page != null && this.Page.Header != null)
                writer.Write(HttpUtility.HtmlEncode(this.Page.Title));
        }
    }
}
