/*
 * Master page code-behind for teacher pages that declares the head, an anchor, the form and the
 * placeholder fields; its Page_Load is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OEMSEWebBase;
using TALRENIX.LMS.WebBase;


public partial class MasterPage_MasterPageTeacher : System.Web.UI.MasterPage
{
    protected HtmlHead Head1;
    protected HtmlAnchor A1;
    protected HtmlForm form1;
    protected ContentPlaceHolder ContentPlaceHolder1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
