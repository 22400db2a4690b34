/*
 * Prepares values for the control's markup on the first load only. These are the student's login
 * name and Base64 forms of the login name, password and open-university student number, stored in
 * protected fields the page can read. It also points hlDigitalLibrary at the
 * WebUtility.DigitalLibrary format, filled with the login name and an empty second argument.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_Controls_WordStation : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.HyperLink hlDigitalLibrary;
    protected System.Web.UI.WebControls.Literal lblInterface;

    /// <summary>
    /// These fields start empty and are filled only on a non-postback load, so on postbacks they
    /// stay empty.
    /// </summary>
    protected string strUserName = "";
    protected string str64UserName = "";
    protected string str64Password = "";
    protected string str64OpenStuNo = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            StudentBaseInfo student = WebSession.Student;

            this.strUserName = student.LoginName;
            // ASCIIEncoding turns any non-ASCII character into '?', so Base64 of a name or
            // password with such characters does not round-trip to the original.
            System.Text.ASCIIEncoding ASCII = new System.Text.ASCIIEncoding();
            Byte[] byteUserName = ASCII.GetBytes(strUserName);
            Byte[] bytePassword = ASCII.GetBytes(student.UserPassword);
            Byte[] byteOpenStuNo = ASCII.GetBytes(student.OpenStudentCardNo);//开放大学学号
            this.str64UserName = Convert.ToBase64String(byteUserName);//BASE64转码
            this.str64Password = Convert.ToBase64String(bytePassword);
            this.str64OpenStuNo = Convert.ToBase64String(byteOpenStuNo);//开放大学学号

            //学生数字图书馆
            UserInfo user = WebSession.User;
            this.hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, user.LoginName, "");

        }
    }
}
