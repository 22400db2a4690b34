// Small stand-in for the AjaxControlToolkit package, which no registry serves. An extender adds
// plain HTML attributes to the control that TargetControlID names, when it is enabled.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Base of the extenders: finds the target control beside it and extends it before rendering.
    /// </summary>
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        public bool Enabled
        {
            get { return ViewState["Enabled"] == null || (bool)ViewState["Enabled"]; }
            set { ViewState["Enabled"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled || TargetControlID == "")
            {
                return;
            }
            WebControl target = NamingContainer.FindControl(TargetControlID) as WebControl;
            if (target == null)
            {
                throw new InvalidOperationException("The TargetControlID '" + TargetControlID + "' of '" + ID + "' is not a web control beside it.");
            }
            Extend(target);
        }

        /// <summary>
        /// Adds this extender's behaviour to the target control.
        /// </summary>
        protected abstract void Extend(WebControl target);

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
