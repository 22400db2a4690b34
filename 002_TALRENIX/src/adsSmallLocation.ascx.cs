/*
 * Shows advertising blocks and links on the student page. The host can hide the main image and ad
 * block through bVisible, and GetUrl builds a login link that carries the user's names.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Controls_adsSmallLocation : System.Web.UI.UserControl
{
    private bool _bVisible = true;
    public bool bVisible
    {
        set { _bVisible = value; }
        get { return _bVisible; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Applied on every request, unlike the link setup below. bVisible defaults to true.
        Image1.Visible = _bVisible;
        DivAd.Visible = _bVisible;

        if (!IsPostBack)
        {
            string strRedURL2 = "http://tutoring.example/standard/electroniccommerce/product/list.aspx?channelid=41&typeid=640";
            hlExam.NavigateUrl = strRedURL2;

            //专升本学生隐藏课程辅导，课内辅导板块
            if (WebSession.StudentSchoolInfomation.StudyType == "08")
            {
                div2.Visible = false;
                div3.Visible = false;
                div4.Visible = false;
            }
        }
    }
    protected string GetUrl()
    {
        // Only the real name is URL-encoded; the login name is inserted as it is.
        return string.Format("http://knowledge.example/web/login.aspx?loginname={0}&realname={1}", WebSession.User.LoginName, System.Web.HttpUtility.UrlEncode(WebSession.User.RealName));
    }
}
