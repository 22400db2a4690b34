// Small stand-in for the AjaxControlToolkit package, which no registry serves. The watermark of an
// empty text box is the browser's placeholder text.
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Shows a hint in the target text box while it is empty.
    /// </summary>
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText
        {
            get { return (string)ViewState["WatermarkText"] ?? ""; }
            set { ViewState["WatermarkText"] = value; }
        }

        protected override void Extend(WebControl target)
        {
            target.Attributes["placeholder"] = WatermarkText;
        }
    }
}
