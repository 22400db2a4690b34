/*
 * Vocational logo user control that sets strLogo on every load. University code "60008" yields
 * "systemlogoSt60008". Any other code yields "v_Logo" plus the student's learning-center code, so
 * center "L01" gives "v_LogoL01".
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

public class Ascx_LogoVocation : System.Web.UI.UserControl
{
    protected string strLogo = "systemlogoSt999999";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebSession.StudentSchoolInfomation.UniversityCode == "60008")
        {
            strLogo = "systemlogoSt" + WebSession.StudentSchoolInfomation.UniversityCode;
        }
        else {
            string LcenterCode = WebSession.StudentSchoolInfomation.LcenterCode;
            strLogo = "v_Logo" + LcenterCode; 
        }
        
    }
}
