/*
 * Renders a div holding three spans: a page summary built from PageFormatString, navigation
 * buttons chosen by PagerSettings.Mode, and an optional jump box with a Go button. Every button
 * that navigates posts back an argument shaped Page$<command>. That argument targets the host
 * control when one was given, and this pager otherwise. On postback, LoadPostData first captures
 * the jump box text. RaisePostBackEvent then parses the argument, keeps the target index within
 * the pages, and passes it to OnPageIndexChanging. Nothing is written unless the pager is visible
 * and there are more records than fit on one page.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace TALRENIX.LMS.Controls.Interactive
{
    using System.Web.UI.WebControls;

    [DefaultProperty("AllowPaging"), ToolboxData("<{0}:DefaultPager runat=server></{0}:DefaultPager>")]
    public sealed class DefaultPager : BasePager
    {
        private string JumpPageNumKey
        {
            get
            {
                // The same string is the jump box's ID and the key LoadPostData reads from the
                // posted form; with a host, that key is the host's UniqueID.
                return (_container ?? this).UniqueID;
            }
        }

        /// <summary>
        /// Holds the raw jump box text, set in LoadPostData before RaisePostBackEvent reads it; it
        /// is null when the field was not posted.
        /// </summary>
        private string JumpPageNum;

        public DefaultPager(ExtendPagerSettings settings, Control container) : base(settings, container) { }
        public DefaultPager() { }

        public override void RenderControl(HtmlTextWriter writer)
        {
            // Right alignment is added only when no CSS class is set.
            if (string.IsNullOrEmpty(CssClass)) Style.Add(HtmlTextWriterStyle.TextAlign, "right");
            // For example, 10 records at size 10 render nothing, while 11 records render the
            // pager.
            if (Visible && PagerSettings.Visible && RecordCount > PageSize)
            {
                Render(writer);
            }
        }

        private IButtonControl CreateIButtonControl(string imageUrl, string text, string pagerArgument)
        {
            IButtonControl button;
            if (imageUrl == null || imageUrl.Length == 0)
            {
                button = new LinkButton();
                button.Text = System.Web.HttpUtility.HtmlDecode(text);
            }
            else
            {
                button = new ImageButton();
                ((ImageButton)button).ImageUrl = imageUrl;
                ((ImageButton)button).AlternateText = System.Web.HttpUtility.HtmlDecode(text);
            }
            // A null or empty argument leaves the button with no postback; the current page's
            // number button is rendered this way.
            if (!string.IsNullOrEmpty(pagerArgument))
            {
                // Image inputs ignore href, so they post back from their click handler instead.
                if (button is ImageButton) ((ImageButton)button).OnClientClick = GetPagerPostBacklink(pagerArgument) + "; return false;";
                else ((WebControl)button).Attributes.Add(HtmlTextWriterAttribute.Href.ToString(), GetPagerPostBacklink(pagerArgument));
            }
            return button;
        }
        private String GetPagerPostBacklink(string argument)
        {
            // Turns Next into Page$Next, which is the shape RaisePostBackEvent splits on '$'.
            argument = "Page" + '$' + argument;
            // When a host is set, the host receives the postback and has to pass it on to this
            // pager's RaisePostBackEvent.
            if (_container == null) return Page.ClientScript.GetPostBackClientHyperlink(this, argument);
            else return _container.Page.ClientScript.GetPostBackClientHyperlink(_container, argument);
        }

        private void RenderPagerInfo(HtmlTextWriter writer)
        {
            Literal l = new Literal();
            string pageInfo = PagerSettings.PageFormatString;
            // Tokens are replaced as plain text: {%p} is the one-based page, {%c} the page count
            // and {%r} the record count. For example, index 1 of 3 pages with 25 records turns
            // "{%p}/{%c} ({%r})" into "2/3 (25)".
            pageInfo = pageInfo.Replace("{%p}", (PageIndex + 1).ToString());
            pageInfo = pageInfo.Replace("{%c}", PageCount.ToString());
            pageInfo = pageInfo.Replace("{%r}", RecordCount.ToString());
            l.Text = pageInfo;
            l.RenderControl(writer);
            writer.Write(' ');
        }

        private void RenderNavigation(HtmlTextWriter writer)
        {
            writer.Write(' ');
            IButtonControl button;
            // First and Last appear only in the two FirstLast modes; the else-if below makes
            // Previous/Next and the numbered buttons exclusive.
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                // This button is disabled on the first page; the WebControl cast holds for both
                // LinkButton and ImageButton.
                button = CreateIButtonControl(PagerSettings.FirstPageImageUrl, PagerSettings.FirstPageText, "First");
                ((WebControl)button).Enabled = !IsFirstPage;
                ((Control)button).RenderControl(writer);
                writer.Write(' ');
            }
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast || PagerSettings.Mode == PagerButtons.NextPrevious)
            {
                button = CreateIButtonControl(PagerSettings.PreviousPageImageUrl, PagerSettings.PreviousPageText, "Prev");
                ((WebControl)button).Enabled = !IsFirstPage;
                ((Control)button).RenderControl(writer);
                writer.Write(' ');
                button = CreateIButtonControl(PagerSettings.NextPageImageUrl, PagerSettings.NextPageText, "Next");
                ((WebControl)button).Enabled = !IsLastPage;
                ((Control)button).RenderControl(writer);
                writer.Write(' ');
            }
            else if (PagerSettings.Mode == PagerButtons.Numeric || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                int startPageIndex = 0;
                // The numbered window is centred on the current page, shifted left if it would run
                // past the last page, then kept at 0 or above. For example, 12 pages, 5 buttons
                // and index 10: 10 - 2 = 8, and 8 + 5 > 12, so the start is 7 and pages 8 to 12
                // are shown.
                if (PageIndex - PagerSettings.PageButtonCount / 2 > 0) startPageIndex = PageIndex - PagerSettings.PageButtonCount / 2;
                if (startPageIndex + PagerSettings.PageButtonCount > PageCount) startPageIndex = PageCount - PagerSettings.PageButtonCount;
                if (startPageIndex < 0) startPageIndex = 0;
                writer.Write(' ');
                // The loop also stops at PageCount, so when there are fewer pages than buttons,
                // only the existing pages appear.
                for (int pageIndex = startPageIndex; pageIndex < startPageIndex + PagerSettings.PageButtonCount && pageIndex < PageCount; pageIndex++)
                {
                    if (PageIndex == pageIndex)
                    {
                        button = CreateIButtonControl(null,string.Format("[{0}]",(pageIndex + 1).ToString()), null);
                        ((WebControl)button).Font.Bold = true;
                    }
                    else
                    {
                        // Numeric arguments are zero-based indexes, which the default case of
                        // RaisePostBackEvent parses.
                        button = CreateIButtonControl(null, string.Format("[{0}]",(pageIndex + 1).ToString()), pageIndex.ToString());
                    }
                    ((Control)button).RenderControl(writer);
                    writer.Write(' ');
                }
            }
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                button = CreateIButtonControl(PagerSettings.LastPageImageUrl, PagerSettings.LastPageText, "Last");
                ((WebControl)button).Enabled = !IsLastPage;
                ((Control)button).RenderControl(writer);
                writer.Write(' ');
            }
            writer.Write(' ');

        }

        private void RenderJumper(HtmlTextWriter writer)
        {
            if (PagerSettings.ButtonGoVisible)
            {
                System.Web.UI.WebControls.TextBox tb = new System.Web.UI.WebControls.TextBox();
                tb.ID = JumpPageNumKey;
                tb.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                // Client script strips non-digits on key-up and after paste; the server still
                // parses the value with TryParse and keeps it within range.
                tb.Attributes.Add("onkeyup", "this.value=this.value.replace(/\\D/g,'')");
                tb.Attributes.Add("onafterpaste", "this.value=this.value.replace(/\\D/g,'')");
                // Go sends only its command; the page number travels in the jump box field.
                IButtonControl button = CreateIButtonControl(PagerSettings.ButtonGoImageUrl, PagerSettings.ButtonGoText, "Go");
                tb.RenderControl(writer);
                writer.Write(' ');
                ((Control)button).RenderControl(writer);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderPagerInfo(writer);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderNavigation(writer);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderJumper(writer);
            writer.RenderEndTag();
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        public override void RaisePostBackEvent(string eventArgument)
        {
            int newIndex;
            // Any argument other than Page$<x> with exactly one '$' is ignored, and no event is
            // raised.
            string[] args = eventArgument.Split('$');
            if (args != null && args.Length == 2 && args[0] == "Page")
            {
                switch (args[1])
                {
                    case "Go":
                        // The box holds a one-based number, so entering 3 targets index 2. Numbers
                        // past the end go to the last page, and 0 or below go to index 0. Empty or
                        // non-numeric input keeps the current page.
                        if (!string.IsNullOrEmpty(JumpPageNum) && int.TryParse(JumpPageNum, out newIndex))
                        {
                            newIndex--;
                            if (newIndex >= PageCount) newIndex = PageCount - 1;
                            if (newIndex < 0) newIndex = 0;
                        }
                        else
                        {
                            newIndex = PageIndex;
                        }
                        break;
                    case "First":
                        newIndex = 0;
                        break;
                    case "Last":
                        newIndex = PageCount - 1;
                        break;
                    case "Prev":
                        // Prev and Next stay on the first or last page instead of stepping past
                        // it.
                        newIndex = IsFirstPage ? 0 : PageIndex - 1;
                        break;
                    case "Next":
                        newIndex = IsLastPage ? PageCount - 1 : PageIndex + 1;
                        break;
                    default:
                        // Numbered buttons send a zero-based index, which is kept within the pages
                        // the same way as Go.
                        if (string.IsNullOrEmpty(args[1]) || !int.TryParse(args[1], out newIndex))
                        {
                            newIndex = PageIndex;
                        }
                        else
                        {
                            if (newIndex >= PageCount) newIndex = PageCount - 1;
                            if (newIndex < 0) newIndex = 0;
                        }
                        break;
                }
                // The event is raised even when the index does not change, for example Prev on the
                // first page.
                OnPageIndexChanging(new PagerEventArgs(newIndex, PageSize));
            }
        }

        public override bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // The page loads post data before it raises postback events, so JumpPageNum is already
            // set when Go is handled.
            JumpPageNum = postCollection.Get(JumpPageNumKey);
            return base.LoadPostData(postDataKey, postCollection);
        }
    }
}
