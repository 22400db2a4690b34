// Small stand-in for the AjaxControlToolkit package, which no registry serves. A tab holds the
// controls of its ContentTemplate, which the page declares as its own fields.
using System;
using System.ComponentModel;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// One tab of a TabContainer: a header text and its content.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : Control
    {
        private ITemplate _contentTemplate;

        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        [Browsable(false)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate
        {
            get { return _contentTemplate; }
            set { _contentTemplate = value; }
        }

        /// <summary>
        /// Whether this is the tab shown first; set by the container.
        /// </summary>
        internal bool Active { get; set; }

        protected override void OnInit(EventArgs e)
        {
            if (_contentTemplate != null)
            {
                _contentTemplate.InstantiateIn(this);
            }
            base.OnInit(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ajax__tab_panel");
            if (!Active)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
