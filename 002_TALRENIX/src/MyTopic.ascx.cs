/*
 * Renders a forum-topic iframe into lblBBSLeft on every request, addressed with the session
 * student's login name and a Usertype of 0. A student whose university code equals either of two
 * excluded values gets no iframe, and the literal keeps its markup text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//用户数据的引用
using TALRENIX.LMS.BusinessEntities.User;
//用户基础数据的引用
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;

public partial class StudentCenter_Controls_MyTopic : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Literal lblBBSLeft;

    protected void Page_Load(object sender, EventArgs e)
    {
        StudentBaseInfo stuInfo = WebSession.Student;
        StudentSchoolInfo sSchoolInfo = WebSession.StudentSchoolInfomation;
        string universityCode = sSchoolInfo.UniversityCode;

        // Both comparisons must be true to build the iframe, so matching either code is enough to
        // skip it.
        if (universityCode != "10001" && universityCode != "10635")
        {
            lblBBSLeft.Text = "<div class=\"myQuesConBorder\"><iframe src=\"" + string.Format("{0}?UserName={1}&Usertype={2}", WebUtility.BBSTopicURL, stuInfo.LoginName, 0) + "\" width=\"100%\" frameborder=\"0\" scrolling=\"no\" height=\"210\"></iframe><div class=\"rightBottom\"></div></div>";
        }  
    }
}
