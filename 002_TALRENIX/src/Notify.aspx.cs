/*
 * Lets a teacher send reminders about one offline job to a course's students by SMS, email and
 * site message, each in two sets (1 and 2). The first request loads the job from the JobID query
 * value and checks that the teacher is assigned to its course. It keeps the job and course name in
 * ViewState, which the postback handlers read. Ticking a channel's checkbox shows its panel and
 * fills its text from an appSettings template. The send button passes every channel's flag and
 * text to the message logic in one call. NextOp=Return decides whether the page goes back to its
 * referrer or closes.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions;
using TALRENIX.LMS.WebBase;

using System.Configuration;


public partial class TeacherCenter_OfflineHw_Notify : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // int.Parse throws when JobID is missing or not numeric, so this page needs a valid
            // JobID on its first request.
            int homeworkId = int.Parse(Request.QueryString["JobID"]);
            Tb_e_OffLineJobLogic homeworkLogic = new Tb_e_OffLineJobLogic();
            Tb_e_OffLineJob homework = homeworkLogic.GetById(homeworkId);

            // The course check runs before anything is stored or shown, so an unassigned teacher
            // gets an exception and no page.
            TeacherCourseAuth(homework.CourseID);

            // The job entity is kept in ViewState for postbacks, so its type has to be
            // serializable by ViewState.
            ViewState["Homework"] = homework;
            ViewState["CourseName"] = GetCourseName(homework.CourseID);

            LiteralTitle.Text = string.Format("提醒学生下载/提交离线作业--{0}", homework.JobName);

            // Sets the notify button's caption through its hard-coded client ID once the page has
            // loaded.
            Page.ClientScript.RegisterStartupScript(Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_ButtonNotify').value=\"确定\";", true);

            // 如果是从提醒学生下载/提交离线作业界面跳转过来的，页面返回到提醒学生下载/提交离线作业界面。否则，页面返回到作业考试信息管理界面
            if (Request.QueryString["NextOp"] == "Return")
            {
                // The referrer is captured only on the first request, because on later postbacks
                // the referrer is this page itself.
                ViewState["RedirectBackUrl"] = Request.UrlReferrer.ToString();
                ButtonReturn.PostBackUrl = (string)ViewState["RedirectBackUrl"];
                ButtonClose.Visible = false;
            }
            else
            {
                ButtonReturn.Visible = false;
            }

        }
    }

    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        return logic.GetCourseNameByCourseID(courseId);
    }

    /// <summary>
    /// Title templates take the course name as {0}. Content templates take the course name, job
    /// name, and begin and end dates as long dates ("D") as {0} to {3}. Unticking hides the panel
    /// but keeps the text, and ticking again overwrites any edits.
    /// </summary>
    protected void CheckBoxIsMessage1_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelMessage1.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            // string.Format throws if the appSettings key is missing, because the template is then
            // null.
            TextBoxMessage1Title.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwNetworkMessageTitle"], (String)ViewState["CourseName"]);
            TextBoxMessage1.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwNetworkMessageContent"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    /// <summary>
    /// Same pattern for SMS set 1, but with no title and the content template only.
    /// </summary>
    protected void CheckBoxIsSms1_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelSms1.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            TextBoxSms1.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwSmsContent"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    protected void CheckBoxIsEmail1_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelEmail1.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            TextBoxEmail1Title.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwEmailTitle"], (String)ViewState["CourseName"]);
            TextBoxEmail1.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwEmailContent"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    /// <summary>
    /// Set 2 handlers mirror set 1 but read the templates whose keys end in "2".
    /// </summary>
    protected void CheckBoxIsMessage2_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelMessage2.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            TextBoxMessage2Title.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwNetworkMessageTitle2"], (String)ViewState["CourseName"]);
            TextBoxMessage2.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwNetworkMessageContent2"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    protected void CheckBoxIsSms2_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelSms2.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            TextBoxSms2.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwSmsContent2"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    protected void CheckBoxIsEmail2_CheckedChanged(object sender, EventArgs e)
    {
        bool blnIfChecked = ((CheckBox)sender).Checked;
        PanelEmail2.Visible = blnIfChecked;
        if (blnIfChecked)
        {
            TextBoxEmail2Title.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwEmailTitle2"], (String)ViewState["CourseName"]);
            TextBoxEmail2.Text = string.Format(ConfigurationManager.AppSettings["OfflineHwEmailContent2"], (String)ViewState["CourseName"], ((Tb_e_OffLineJob)ViewState["Homework"]).JobName, ((Tb_e_OffLineJob)ViewState["Homework"]).BeginDate.ToString("D"), ((Tb_e_OffLineJob)ViewState["Homework"]).EndDate.ToString("D"));
        }
    }

    /// <summary>
    /// Sends the texts as they stand in the boxes, including the teacher's edits, not freshly
    /// formatted templates.
    /// </summary>
    protected void ButtonNotify_Click(object sender, EventArgs e)
    {
        OfflineHwMessageLogic offlineHwMessageLogic = new OfflineHwMessageLogic();

        // 向课程中未下载或未提交作业的学生发送信息
        bool isSms1 = false;
        // Unticked channels pass false with null texts, so the logic call always receives all
        // eighteen values in a fixed order.
        string text1 = null;
        bool isEmail1 = false;
        string title1 = null;
        string content1 = null;
        bool isMessage1 = false;
        string title11 = null;
        string content11 = null;
        bool isSms2 = false;
        string text2 = null;
        bool isEmail2 = false;
        string title2 = null;
        string content2 = null;
        bool isMessage2 = false;
        string title22 = null;
        string content22 = null;


        if (this.CheckBoxIsSms1.Checked)
        {
            isSms1 = true;
            text1 = this.TextBoxSms1.Text;
        }
        if (this.CheckBoxIsEmail1.Checked)
        {
            isEmail1 = true;
            title1 = this.TextBoxEmail1Title.Text;
            content1 = this.TextBoxEmail1.Text;
        }
        if (this.CheckBoxIsMessage1.Checked)
        {
            isMessage1 = true;
            title11 = this.TextBoxMessage1Title.Text;
            content11 = this.TextBoxMessage1.Text;
        }
        if (this.CheckBoxIsSms2.Checked)
        {
            isSms2 = true;
            text2 = this.TextBoxSms2.Text;
        }
        if (this.CheckBoxIsEmail2.Checked)
        {
            isEmail2 = true;
            title2 = this.TextBoxEmail2Title.Text;
            content2 = this.TextBoxEmail2.Text;
        }
        if (this.CheckBoxIsMessage2.Checked)
        {
            isMessage2 = true;
            title22 = this.TextBoxMessage2Title.Text;
            content22 = this.TextBoxMessage2.Text;
        }

        // When no channel is ticked, nothing is sent and the teacher is asked to choose one.
        if (isSms1 || isEmail1 || isMessage1 || isSms2 || isEmail2 || isMessage2)
        {
            // The job ID, course ID and teacher ID come from the job stored in ViewState on the
            // first request.
            offlineHwMessageLogic.SendToUndownloadOrUnsubmitStudentByCourse(((Tb_e_OffLineJob)ViewState["Homework"]).JobID, ((Tb_e_OffLineJob)ViewState["Homework"]).CourseID, ((Tb_e_OffLineJob)ViewState["Homework"]).TeacherID,
            isSms1, text1,
            isEmail1, title1, content1,
            isMessage1, title11, content11,
            isSms2, text2,
            isEmail2, title2, content2,
            isMessage2, title22, content22);

            // 如果是从作业考试信息管理界面跳转过来，提示消息已发送并页面返回到作业考试信息管理界面；否则，提示消息已发送并关闭本窗口
            if (Request.QueryString["NextOp"] == "Return")
            {
                JsUtility.MessageBox("提示消息已发送！", Page);
                RedirectBack();
            }
            else
            {
                JsUtility.MessageBoxAndClose("提示消息已发送！", Page);
            }
        }
        else
        {
            JsUtility.MessageBox("请选择需要发送的消息！", Page);
        }
    }

    private void RedirectBack()
    {
        // Uses the URL saved on the first request, which is stored only when NextOp is "Return";
        // only that path calls this method.
        Response.Redirect((string)ViewState["RedirectBackUrl"]);
    }

    protected void ButtonClose_Click(object sender, EventArgs e)
    {
        JsUtility.CloseWindow(this.Page);
    }

    private void TeacherCourseAuth(int courseId)
    {
        TeacherCourseLogic logic = new TeacherCourseLogic();
        // A result of 0 from IsValidCourse means the logged-in teacher is not assigned to the
        // course.
        if (logic.IsValidCourse(WebSession.Teacher.TeacherID, courseId) == 0)
        {
            throw new TeacherCourseNotAuthorizedException(courseId);
        }
    }
}
