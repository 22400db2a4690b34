/*
 * Prepares values for the toolbar markup on the first request. These are the student's login name
 * and Base64 forms of the login name and stored password, both taken as ASCII bytes. It also sets
 * a digital library link built from the session user's login name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_p_learning_Control_ToolBar : System.Web.UI.UserControl
{
    protected string strUserName = "";
    protected string str64UserName = "";
    protected string str64Password ="";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentBaseInfo vStudent = WebSession.Student;

            strUserName = vStudent.LoginName;
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();

            byte[] byName = asciiEncoding.GetBytes(strUserName);
            byte[] byPassword = asciiEncoding.GetBytes(vStudent.UserPassword);

            str64UserName  = Convert.ToBase64String(byName);
            str64Password =Convert.ToBase64String(byPassword);



            UserInfo user = WebSession.User;

            // WebUtility.DigitalLibrary is used as a format string: {0} receives the user's login
            // name and {1} an empty string.
            hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, user.LoginName, "");
        }
    }
}
