/*
 * Answers any request with a small XML document whose result element is always true, whatever the
 * caller sends.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic;

public class InterFace_check_login : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Clears any buffered output so the XML declaration is the first thing sent.
        Response.Clear();
        Response.Write(@"<?xml version=""1.0"" encoding=""utf-8"" ?>");
        Response.Write("<result>true</result>");
        // Ends the response here, so no page markup follows the XML.
        Response.End();
    }
}
