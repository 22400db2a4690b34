// Small stand-in for the AjaxControlToolkit package, which no registry serves. The tabs are plain
// HTML: a row of headers and one block for each tab, of which a small inline script shows the one
// whose header is clicked.
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// A set of tabs; its child controls are TabPanels.
    /// </summary>
    public class TabContainer : Control
    {
        public int ActiveTabIndex
        {
            get { return ViewState["ActiveTabIndex"] == null ? 0 : (int)ViewState["ActiveTabIndex"]; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_container");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_header");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            int index = 0;
            foreach (Control control in Controls)
            {
                TabPanel panel = control as TabPanel;
                if (panel == null || !panel.Visible)
                {
                    continue;
                }
                // A header click only switches which block the browser shows, and the choice is
                // not posted back, so ActiveTabIndex keeps its server value. The toolkit's
                // TabContainer instead keeps the chosen tab in its client state across postbacks.
                string script = string.Format("var b=document.getElementById('{0}_body').children;for(var i=0;i<b.length;i++){{b[i].style.display=i=={1}?'':'none';}}return false;", ClientID, index);
                writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_tab");
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.Write(HttpUtility.HtmlEncode(panel.HeaderText));
                writer.RenderEndTag();
                index++;
            }
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_body");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_body");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            index = 0;
            foreach (Control control in Controls)
            {
                TabPanel panel = control as TabPanel;
                if (panel == null || !panel.Visible)
                {
                    continue;
                }
                panel.Active = index == ActiveTabIndex;
                panel.RenderControl(writer);
                index++;
            }
            writer.RenderEndTag();

            writer.RenderEndTag();
        }
    }
}
