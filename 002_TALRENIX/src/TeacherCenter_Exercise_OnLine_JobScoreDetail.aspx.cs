/*
 * Shows every answer attempt one student made on one course exercise in a paged grid and numbers
 * the rows across pages. The student code comes from the query string key stu and the course
 * exercise ID from Course. A missing key returns null and makes ToString throw
 * NullReferenceException. A non-numeric Course makes int.Parse throw FormatException.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Exercise;

using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;

public class TeacherCenter_Exercise_OnLine_JobScoreDetail : System.Web.UI.Page
{
    protected Content Content1;
    protected GridView gw_HomeWork;
    protected Label lblDescription;
    protected Label Label2;
    protected TextBox TextBox1;
    protected HyperLink hl_Review;
    protected Ascx_PageSet PageSet1;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gw_HomeWork, QueryData);
        if (!IsPostBack)
        {
            // Loads the grid on the first request, without waiting for any user action.
            PageSet1.QueryChange();
        }
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        string StudentCode = Request.QueryString["stu"].ToString();
        int CourseExerciseId = int.Parse(Request.QueryString["Course"].ToString());
        Online_r_HomeworkDataAccess rHwDa = new Online_r_HomeworkDataAccess();
        DataTable dt = rHwDa.StudentGetList(StudentCode, CourseExerciseId);
        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }
    protected void gw_HomeWork_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType ==DataControlRowType.DataRow )
        {
            //序号从1开始
            Label lblDescription = (Label)e.Row.FindControl("lblDescription");
            // The running number continues across pages, assuming PageIndex starts at 1. For
            // example, PageSize 10, PageIndex 2 and DataItemIndex 0 give 10 × 1 + 1 = 11.
            lblDescription.Text = "第<font size=5 color=red>" + (PageSet1.PageSize * (PageSet1.PageIndex - 1) + (e.Row.DataItemIndex + 1)).ToString() + "</font>次作答记录";
        }
    }
}
