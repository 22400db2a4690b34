/*
 * An ASP.NET page whose only code-behind logic is a login requirement for students and teachers,
 * checked at initialization; loading adds nothing further.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessEntities.Address;

public partial class Address_AddTop : System.Web.UI.Page
{
    protected void Page_Init(object sender, EventArgs e)
    {
        // Running the check in Init means it happens before Page_Load and any postback control
        // events for this request.
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.AllStudentAndTeacher);
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
