/*
 * On first load only, points hlExam at a URL built from the RedChannel appSettings format, filled
 * with an encoded string made of today's long date, the login name and a fixed page path.
 */
using System;
using System.Web;
using System.Web.UI;
using TALRENIX.LMS.WebBase;
using System.Configuration;

public partial class StudentCenter_Controls_OtherItem : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.HyperLink hlExam;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string loginName = WebSession.User.LoginName;
            string p = "{0},{1},/new_homepages/tongkao/tongkaofudao/tongkao.htm";
            string param = string.Format(p, DateTime.Now.ToLongDateString(), loginName);
            // If the RedChannel key is absent, AppSettings returns null and ToString throws.
            string format = ConfigurationManager.AppSettings["RedChannel"].ToString();
            string url = string.Format(format, WebUtility.RedChannelBase64Code(param));
            this.hlExam.NavigateUrl = url;
        }
    }
}
