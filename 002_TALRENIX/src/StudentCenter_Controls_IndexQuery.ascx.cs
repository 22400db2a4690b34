/*
 * Builds an HTML list of the surveys published to the student's university and learning centre.
 * Each survey becomes one list item linking to the survey view page in a new window. Items created
 * within the last month are shown in red with a New icon.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Controls_IndexQuery : System.Web.UI.UserControl
{
    /// <summary>
    /// Placeholders: {0} is the link, {1} the survey name, {2} the list-item style, {3} the link
    /// style, {4} the New icon, and {5} to {7} the creation year, month and day.
    /// </summary>
    private const string ItemFormat = "<li {2}><a href=\"{0}\" {3} target=\"_blank\">{1}（{5}年{6}月{7}日）</a>{4}</li>";
    private const string ViewURLFormat = "~/Inquiry/View.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";

    private const string ResourceCode = "23859035-DD61-4C02-AB27-59190ABBC524";//学生首页问卷列表权限资源代码
    private const string ResourceType = "R1";//学生首页问卷列表权限资源代码

    protected string QueryList = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        List<Tb_e_Query> qList = new Tb_r_QueryAreaLogic().QueryArea(
            WebSession.StudentSchoolInfomation.UniversityCode, WebSession.StudentSchoolInfomation.LcenterCode);
        string liStyle = "";
        string aStyle = "";
        string NewTip = "";
        for (int i = 0; i < qList.Count; i++)
        {
            liStyle = ""; aStyle = ""; NewTip = "";
            if (i + 1 >= qList.Count)
                liStyle = "style='border: none;'";
            // A survey created 20 days ago passes the test (creation time plus one month is at or
            // after now) and is marked new; one created 40 days ago is not. Separately, the last
            // item drops its border.
            if (qList[i].CreateTime.AddMonths(1) >= System.DateTime.Now)
            {
                aStyle = "style='color:Red;'";
                NewTip = "<img alt='New'src='../App_Themes/ThemeDefault/Images/tIcos/newimg.gif' />";
            }
            // "~" becomes the application path before the link is inserted.
            QueryList += string.Format(ItemFormat,
                string.Format(ViewURLFormat, qList[i].QueryID, ResourceType, ResourceCode).Replace("~", WebUtility.AppPath),
                qList[i].QueryName, liStyle, aStyle, NewTip, qList[i].CreateTime.Year.ToString(), qList[i].CreateTime.Month.ToString(), qList[i].CreateTime.Day.ToString());
        }
    }
}
