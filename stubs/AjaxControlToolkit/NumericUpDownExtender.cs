// Small stand-in for the AjaxControlToolkit package, which no registry serves. The up-down buttons
// of a number box are the browser's own: the target text box is rendered as a number input.
using System.Globalization;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// Makes the target text box a number box with a range and a step.
    /// </summary>
    public class NumericUpDownExtender : ExtenderControlBase
    {
        public double Minimum
        {
            get { return ViewState["Minimum"] == null ? double.MinValue : (double)ViewState["Minimum"]; }
            set { ViewState["Minimum"] = value; }
        }

        public double Maximum
        {
            get { return ViewState["Maximum"] == null ? double.MaxValue : (double)ViewState["Maximum"]; }
            set { ViewState["Maximum"] = value; }
        }

        public double Step
        {
            get { return ViewState["Step"] == null ? 1 : (double)ViewState["Step"]; }
            set { ViewState["Step"] = value; }
        }

        /// <summary>
        /// Width of the box in pixels; 0 keeps the box's own width.
        /// </summary>
        public int Width
        {
            get { return ViewState["Width"] == null ? 0 : (int)ViewState["Width"]; }
            set { ViewState["Width"] = value; }
        }

        protected override void Extend(WebControl target)
        {
            target.Attributes["type"] = "number";
            if (Minimum != double.MinValue)
            {
                target.Attributes["min"] = Minimum.ToString(CultureInfo.InvariantCulture);
            }
            if (Maximum != double.MaxValue)
            {
                target.Attributes["max"] = Maximum.ToString(CultureInfo.InvariantCulture);
            }
            target.Attributes["step"] = Step.ToString(CultureInfo.InvariantCulture);
            if (Width > 0)
            {
                target.Width = Unit.Pixel(Width);
            }
        }
    }
}
