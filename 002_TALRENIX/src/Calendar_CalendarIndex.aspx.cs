/*
 * Sets the date and frame name that the page's markup reads on first load. Each value comes from
 * the query string if present; otherwise the date falls back to the session and then today, and
 * the target falls back to "fraWork".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Calendar_CalendarIndex : BasePage
{
    /// <summary>
    /// Both fields are protected so the .aspx markup can read them. They stay empty on postbacks
    /// because they are set only when the page first loads.
    /// </summary>
    protected String currentDate = "";
    protected String currentTarget = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            if (Request.QueryString["currentDate"] != null)
            {
                currentDate = Request.QueryString["currentDate"].ToString ();
            }
            else
            {
                // Falls back to the date stored in the session, or to today's short date if the
                // session has none.
                currentDate = Session["CalendarCurrentDate"] == null ? System.DateTime.Today.ToShortDateString () : Session["CalendarCurrentDate"].ToString ();
            }
            if (Request.QueryString["currentTarget"] != null)
            {
                currentTarget = Request.QueryString["currentTarget"].ToString();
            }
            else
            {
                currentTarget = "fraWork";
            }
        }
    }
}
