/*
 * Confirms and removes one sent-object record. On first load the delete button is disabled when
 * SentObjectID is missing or the teacher fails the course check; a click passes SentObjectID to
 * ArticleLogic.DeleteSendObjects and closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_ArticlePublish_ArticleDelete : System.Web.UI.Page
{
    /// <summary>
    /// Returns the raw query text, or "0" when it is absent, and passes it on without parsing.
    /// </summary>
    private string SentObjectID
    {
        get
        {
            string result = string.Empty;
            if (Request.QueryString["SentObjectID"] == null)
            {
                result = "0";
            }
            else
            {
                result = Request.QueryString["SentObjectID"].ToString();
            }
            return result;
        }

    }
    /// <summary>
    /// A missing CourseID gives 0, and non-numeric text makes int.Parse throw.
    /// </summary>
    private int CourseID
    {
        get
        {
            int result = 0;
            if (Request.QueryString["CourseID"] != null)
            {
                result = int.Parse(Request.QueryString["CourseID"].ToString());
            }
            return result;
        }

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            if (Request.QueryString["SentObjectID"] == null)
            {
                btnDelete.Enabled = false;
            }
            TeacherCourseLogic tcLogic = new TeacherCourseLogic();
            // CourseID 0 is also checked here, and a result of 0 disables deletion.
            if (tcLogic.IsValidCourse(WebSession.Teacher.TeacherID, CourseID) == 0)
            {
                btnDelete.Enabled = false;
            }
            
            // Sets the button caption through its generated client ID, which depends on the button
            // sitting inside the content placeholder.
            this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), "", "document.getElementById('ctl00_ContentPlaceHolder1_btnDelete').value=\"确定\";", true);
        }


    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Any exception is swallowed, so a failed delete leaves the window open with no message,
        // while success closes it.
        try
        {
            ArticleLogic articleLogic = new ArticleLogic();
            articleLogic.DeleteSendObjects(SentObjectID);
            ClientScript.RegisterStartupScript(this.GetType(), "back", "<script language='jscript'>window.close();</script>");
        }
        catch (Exception)
        {

        }
    }
}
