// Small stand-in for the FredCK.FCKeditorV2 package (the FCKeditor rich-text editor control), which
// no registry serves. It edits the HTML of its Value as source in a plain text area and reads the
// edited HTML back on postback; the editor's own scripts and skins are not part of it, so BasePath,
// SkinPath and ToolbarSet are only kept.
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FredCK.FCKeditorV2
{
    /// <summary>
    /// Rich-text editor of an HTML value.
    /// </summary>
    public class FCKeditor : WebControl, IPostBackDataHandler
    {
        public FCKeditor()
            : base(HtmlTextWriterTag.Textarea)
        {
        }

        /// <summary>
        /// The edited HTML.
        /// </summary>
        public string Value
        {
            get { return (string)ViewState["Value"] ?? ""; }
            set { ViewState["Value"] = value; }
        }

        public string BasePath
        {
            get { return (string)ViewState["BasePath"] ?? ""; }
            set { ViewState["BasePath"] = value; }
        }

        public string SkinPath
        {
            get { return (string)ViewState["SkinPath"] ?? ""; }
            set { ViewState["SkinPath"] = value; }
        }

        public string ToolbarSet
        {
            get { return (string)ViewState["ToolbarSet"] ?? ""; }
            set { ViewState["ToolbarSet"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Rows, "15");
            writer.AddAttribute(HtmlTextWriterAttribute.Cols, "80");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(HttpUtility.HtmlEncode(Value));
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == Value)
            {
                return false;
            }
            Value = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
        }
    }
}
