/*
 * Hosts several student-center panels. On every request it fills lblBBSRight with a forum-topic
 * iframe 180 pixels high, with a "more" footer, unless the university code is one of two excluded
 * values. It also switches off the activity panel's link when the university code is empty.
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


public partial class StudentCenter_Controls_PairgeAreal : System.Web.UI.UserControl
{
    protected StudentCenter_Controls_jwMessage JwMessage1;
    protected StudentCenter_Controls_IndexQuery IndexQuery2;
    protected System.Web.UI.WebControls.Literal lblBBSRight;
    protected StudentCenter_Controls_StudentActivity StudentActivity3;
    protected StudentCenter_Controls_WordStation WordStation2;

    protected void Page_Load(object sender, EventArgs e)
    {
        StudentBaseInfo stuInfo = WebSession.Student;
        StudentSchoolInfo sSchoolInfo = WebSession.StudentSchoolInfomation;
        string universityCode = sSchoolInfo.UniversityCode;
        // Both comparisons must be true to build the iframe, so matching either code is enough to
        // skip it.
        if (universityCode != "10001" && universityCode != "10635")
        {
            lblBBSRight.Text = "<div class=\"myQuesConParirageBorder\"><iframe src=\"" + string.Format("{0}?UserName={1}&Usertype={2}", WebUtility.BBSTopicURL, stuInfo.LoginName, 0) + "\" width=\"100%\" frameborder=\"0\" scrolling=\"no\" height=\"180\"></iframe><div class=\"rightBottom\"><a href=\"#\">更多...</a><img src=\"../App_Themes/ThemeDefault/Images/Icos/more.gif\" width=\"13\" height=\"14\"/></div></div>";
        }
        // This works because ASP.NET raises a parent's Load before its children's, so
        // StudentActivity3 reads the flag after it is set. Only an empty code matches; a null code
        // leaves the panel visible.
        if(universityCode=="")
            StudentActivity3.bVisible = false;
    }    
}
