/*
 * Student logo user control that, on every load, replaces strLogo's default with "systemlogoSt"
 * followed by the session student's university code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.Teaching;

public class Ascx_LogoStudent : System.Web.UI.UserControl
{
    protected string strLogo = "systemlogoSt999999";
    protected void Page_Load(object sender, EventArgs e)
    {
        string universityCode = WebSession.StudentSchoolInfomation.UniversityCode;

        // For code "10001" this gives "systemlogoSt10001". A null code gives just "systemlogoSt",
        // because string concatenation treats null as empty.
        strLogo = "systemlogoSt" + universityCode;
    }
}
