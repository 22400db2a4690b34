/*
 * Redirects the session student once, on the first request, to NetPayUrl formatted with the
 * student code as {0}. Placeholder {1} gets an MD5 check string over the student code concatenated
 * with NetPaySecretKey.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

/*费用项目*/
public partial class StudentCenter_NetPay_NetPayInterface : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentSchoolInfo studentSchoolInfo = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation;
            // A missing NetPayUrl or NetPaySecretKey setting yields null, and calling ToString on
            // it throws.
            string netPayUrl = ConfigurationManager.AppSettings["NetPayUrl"].ToString();
            string confirmUserName = studentSchoolInfo.StudentCode.ToString();
            string netPaySecretKey = ConfigurationManager.AppSettings["NetPaySecretKey"].ToString();
            string checkstring = SecurityUtility.MD5(confirmUserName + netPaySecretKey);
            Response.Redirect(string.Format(netPayUrl, confirmUserName, checkstring));
        }
    }
}
