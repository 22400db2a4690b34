/*
 * Fills LiteralCanStudy for the SCORM blank page and sends a loading text. For university code
 * ZJ002, compared case-insensitively, it asks ItemResourceLogic.CanStudy about the item and user
 * up to ten times. It waits 500 ms after each answer other than 1, so a learner who never gets 1
 * waits about five seconds; every other university gets "1" at once.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Threading;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Scorm;

public class Scorm_blank : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Literal Literal1;
    protected System.Web.UI.WebControls.Literal LiteralCanStudy;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebSession.StudentSchoolInfomation.UniversityCode.ToUpper() == "ZJ002")
        {
            if (Request["ItemID"] != null && Request["ItemID"].ToString() != string.Empty)
            {
                // new Guid throws when ItemID is not a valid GUID.
                Guid itemID = new Guid(Request["ItemID"]);
                ItemResourceLogic itemResourceLogic = new ItemResourceLogic();
                int canStudy = 0;
                for (int i = 0; i < 10; i++)
                {
                    canStudy = itemResourceLogic.CanStudy(itemID, WebSession.User.UserID);
                    if (canStudy != 1)
                    {
                        Thread.Sleep(500);
                    }
                    else
                    {
                        break;
                    }
                }
                // Holds 1 or the last other answer; without an ItemID the literal keeps whatever
                // the markup gives it.
                LiteralCanStudy.Text = canStudy.ToString();
            }
        }
        else
        {
            LiteralCanStudy.Text = "1";
        }

        Literal1.Text = "Loading...";
        // Flush sends the buffered output to the browser at this point.
        Response.Flush();            
    }
}
