/*
 * User control that copies the TelphoneText property into LiteralTel on each load. The text is
 * kept in view state, with a built-in default used until a caller assigns another.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;

public class Ascx_Hoteline : System.Web.UI.UserControl
{
    protected Literal LiteralTel;

    public string TelphoneText 
    {
        get 
        {
            // When nothing is stored yet, the default text is written to view state, so later
            // reads and postbacks return that same value.
            if (this.ViewState["TelphoneText"] == null)
            {
                this.ViewState["TelphoneText"] = "客服热线：400-555-0100(免长话费)";
            }
            return this.ViewState["TelphoneText"].ToString();
        }
        set {
            this.ViewState["TelphoneText"] = value;
        }
     }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A value assigned before this runs, such as a markup attribute, replaces the default.
        LiteralTel.Text=TelphoneText; 
    }
}
