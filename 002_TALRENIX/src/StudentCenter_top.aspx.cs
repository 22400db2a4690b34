/*
 * Builds the student header. On first load it sets the forum and calendar links and picks which
 * course-forum control shows by university code. On every request it hides help and resources for
 * one code. The link button's click handler builds a forum jump URL from the CourseID query value,
 * or the main forum when that value is absent. For one school code it replaces that URL with the
 * BDCourseBBS template, then opens it in a new window through a startup script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

/// <summary>
/// 头部区域
/// 
/// 包括：
/// 1、系统LOGO
/// 2、用户信息
/// </summary>
public partial class StudentCenter_top : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            UserInfo ui = WebSession.User;
            StudentSchoolInfo std = WebSession.StudentSchoolInfomation;
            // The placeholders are filled as {2} app path, {0} cmd and {1} parm, giving for
            // example AppPath/BBS/JumpToOpenBBS.aspx?cmd=main&parm= with an empty parm.
            hlxj.NavigateUrl = string.Format("{2}/BBS/JumpToOpenBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
          
            this.hlCalendar.NavigateUrl = string.Format(@"~/Calendar/CalendarIndex.aspx?currentDate={0}", DateTime.Today.ToShortDateString());
            string s = WebSession.StudentSchoolInfomation.UniversityCode;
            if (s == "10635")
            {
                this.ltnCourseBBS.Visible = false;
            }
            
            // With code 10001 the link button is hidden and the hyperlink gets the template filled
            // with the student's university number. Every other code hides the hyperlink, so code
            // 10635 ends up showing neither control.
            if (s == "10001")
            {
                this.ltnCourseBBS.Visible = false;
                this.HlCourseBBS.NavigateUrl = string.Format(WebUtility.BDCourseBBS, std.UniversityStuNo);
            }
            else
            {
                this.HlCourseBBS.Visible = false;
            }   
        }

        //该学校的学生没权限查看广告，直接屏蔽
        if (WebSession.StudentSchoolInfomation.UniversityCode == "10048")
        {
            help.Visible = false;
            mySource.Visible = false;
        }
    }

    /// <summary>
    /// 导学论坛
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ltnCourseBBS_Click(object sender, EventArgs e)
    {
        StudentSchoolInfo std = WebSession.StudentSchoolInfomation;
        string s = std.UniversityCode;
        
        string url = string.Empty;
        //不是援教课程，指直接跳课程论坛
        if (Request.QueryString["CourseID"] != null)
        {
                url = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "forum", Request.QueryString["CourseID"],WebUtility.AppPath);
        }
        else
        {
            url = string.Format("{2}/BBS/JumpToBBS.aspx?cmd={0}&parm={1}", "main", "", WebUtility.AppPath);
        }

        
        
        // This check runs after the CourseID choice, so for this code the template URL wins even
        // when CourseID is present.
        if (s == "10001")
        {
            url = string.Format(WebUtility.BDCourseBBS,std.UniversityStuNo);  
        }

        // JavaScriptStringEncode escapes quotes and backslashes so the URL stays inside the
        // single-quoted window.open argument.
        ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", string.Format("<script language='jscript'>window.open('{0}')</script>", HttpUtility.JavaScriptStringEncode(url)));
    }
}
