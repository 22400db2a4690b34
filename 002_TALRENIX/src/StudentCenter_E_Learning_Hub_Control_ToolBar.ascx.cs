/*
 * On first load Base64-encodes the session student's login name and password and keeps them, with
 * the plain login name, in protected fields of the control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_E_Learning_Hub_Control_ToolBar : System.Web.UI.UserControl
{    
    protected string strUserName = "";
    protected string str64UserName = "";
    protected string str64Password = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentBaseInfo studentObj = WebSession.Student;
            strUserName = studentObj.LoginName;
            // ASCII encoding turns any non-ASCII character into '?' before the Base64 step, so
            // such names do not decode back to the original.
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            byte[] byteConverted = asciiEncoding.GetBytes(strUserName);
            byte[] byteConverted2 = asciiEncoding.GetBytes(studentObj.UserPassword);
            str64UserName = System.Convert.ToBase64String(byteConverted);
            str64Password = System.Convert.ToBase64String(byteConverted2);
        }
    }
}
