/*
 * Requires a login, then keeps the small ad control only for students, hiding it for students with
 * one university code.
 */
using System;
using System.Web.UI;
using TALRENIX.LMS.WebBase;
public partial class Address_AddLeft : System.Web.UI.Page
{

    /// <summary>
    /// Init runs before Page_Load, so the login requirement applies before WebSession.User is read.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        SecurityUtility.RequireLoggedin();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // the student centre's ad control reads the student's school: only students have it
        if (WebSession.User.UserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student)
        {
            // Taken out of the parent's control tree rather than just hidden, so it plays no part
            // in the page.
            AdsSmallLocation1.Parent.Controls.Remove(AdsSmallLocation1);
        }
        if (WebSession.User.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student && WebSession.StudentSchoolInfomation.UniversityCode == "10048")
        {
            AdsSmallLocation1.Visible = false;
        }
    }
}
