/*
 * On first load, fills three protected fields for the markup from the current student: the login
 * name, and the Base64 of the ASCII bytes of the login name and of the password. It also points
 * the digital-library link at the formatted URL.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_kjbCourseWare_Control_ToolBar : System.Web.UI.UserControl
{
    /// <summary>
    /// These fields are set only when the request is not a postback and are not kept in view state,
    /// so on postbacks they hold empty strings.
    /// </summary>
    protected string strUserName = "";
    protected string str64UserName = "";
    protected string str64Password = "";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo stuInfo = WebSession.Student;

            strUserName = stuInfo.LoginName;
            // ASCIIEncoding turns every non-ASCII character into '?', so a name or password
            // containing such characters is Base64-encoded in that replaced form.
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] byteEncode = ascii.GetBytes(strUserName);//得到 userName
            byte[] byteEncode1 = ascii.GetBytes(stuInfo.UserPassword);//得到 pass
            str64UserName = Convert.ToBase64String(byteEncode);//转换为 base64
            str64Password = Convert.ToBase64String(byteEncode1);//转换为 base64

            TALRENIX.LMS.BusinessEntities.User.UserInfo info = WebSession.User;
            this.hlDigitalLibrary.NavigateUrl = string.Format(WebUtility.DigitalLibrary, info.LoginName, "");
        }
    }
}
