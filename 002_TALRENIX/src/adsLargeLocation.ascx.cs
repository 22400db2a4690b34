/*
 * On first load, points the exam link at an address taken from the RedChannel app setting. Its {0}
 * is filled with the encoded text "long date,login name,fixed page path".
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Controls_adsLargeLocation : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strRedURL = "";
            string strUserName = WebSession.User.LoginName;

            string strURL = "{0},{1},/new_homepages/tongkao/tongkaofudao/tongkao.htm";

            strRedURL = string.Format(strURL, DateTime.Now.ToLongDateString(), strUserName);
            // A missing RedChannel setting makes the ToString call throw a NullReferenceException.
            string strformat = System.Configuration.ConfigurationManager.AppSettings["RedChannel"].ToString();
            string strRedURL2 = string.Format(strformat, WebUtility.RedChannelBase64Code(strRedURL));
            hlExam.NavigateUrl = strRedURL2;
        }
    }
}
