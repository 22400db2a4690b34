/*
 * Shows the logged-in student's admission notice by binding the offer table for the session's
 * student code to a FormView, once on the first request; postbacks rely on view state.
 */
using System;
using System.Web.UI;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 录取通知书：学生录取页的“打印”在新窗口打开，列出通知书的各项
/// </summary>
public partial class StudentCenter_TeachingQuery_OfferView_AutoCreate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentQueryDataAccess student = new StudentQueryDataAccess();
            FormViewOffer.DataSource = student.GetStudentOfferTable(WebSession.StudentSchoolInfomation.StudentCode);
            FormViewOffer.DataBind();
        }
    }
}
