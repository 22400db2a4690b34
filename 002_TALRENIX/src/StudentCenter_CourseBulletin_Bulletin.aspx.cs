/*
 * Hosts the Bulletin1 article user control inside Content1; the page adds no logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class StudentCenter_CourseBulletin_Bulletin : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Content Content1;
    protected StudentCenter_CourseBulletin_Bulletin_ascx Bulletin1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
