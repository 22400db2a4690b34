/*
 * Page class for the SCORM index page; its constructor and Page_Load do nothing, so the page shows
 * only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;


using TALRENIX.LMS.BusinessLogic.Scorm;



public class Scorm_index : System.Web.UI.Page
{
    public Scorm_index()
    {
        
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
