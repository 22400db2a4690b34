/*
 * Administrator page for auditing student course evaluations. The chosen university fills the
 * course list, and the chosen course plus a status filter select which evaluations appear in a
 * paged grid. PageSet1 is given the grid and QueryData on every load and calls QueryData whenever
 * it needs a page of rows; the search and audit buttons ask it to run the query again. Checked
 * rows are collected as a comma-separated ID list and passed to AuditEvaluation with status -1 or
 * 1, the current administrator and the current time. The status filter decides which audit buttons
 * are shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Collections.Generic;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;

public partial class Admin_Message_CourseEvaluationAudit : System.Web.UI.Page
{
    protected string TotalRowCount;
    protected void Page_Load(object sender, EventArgs e)
    {
        // pageInit runs on every request, postbacks included, so the pager has its grid and data
        // callback before any click handler calls QueryChange.
        PageSet1.pageInit(gvw_Evaluation, QueryData);
        if (!IsPostBack)
        {
            InitPage();
        }
    }

    private void InitPage(){
        BindUniversity();
        // Courses are bound only when at least one university exists, because BindCourse reads the
        // selected university.
        if (ddl_University.Items.Count > 0)
        {
            BindCourse();
        }
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        Course_r_EvaluationLogic evaluationLogic = new Course_r_EvaluationLogic();
        // Turns the 1-based page number into a starting row offset. For example, page 3 with 20
        // rows per page starts at row 40.
        int rowIndex = (pageIndex - 1) * pageSize;
        // The course and status filters are read from the drop-downs as integers. The logic call
        // fills totalRecords with the full matching count for the pager.
        DataTable evaluationList = evaluationLogic.GetPagedListByCourse(rowIndex, pageSize, "", int.Parse(ddl_Course.SelectedValue), EvaluationType.StudentCourse, int.Parse(ddlStatus.SelectedValue), out totalRecords);
        // The returned table is wrapped together with the page number and page size to form the
        // pager's data source.
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds2 = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(evaluationList, pageIndex, pageSize);
        return (pds2.PageDataSource);
    }

    private void BindUniversity()
    {
        // Universities come from the "University" environment entries. Name is shown, and Parm is
        // kept as the value that BindCourse passes on.
        ddl_University.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddl_University.DataTextField = "Name";
        ddl_University.DataValueField = "Parm";
        ddl_University.DataBind();
    }

    private void BindCourse()
    {
        UniversityLogic uLogic = new UniversityLogic();
        DataTable courses = uLogic.GetCoursesByUniversity(ddl_University.SelectedValue);
        ddl_Course.DataSource = courses;
        ddl_Course.DataTextField = "CourseName";
        ddl_Course.DataValueField = "CourseID";
        ddl_Course.DataBind();
    }

    /// <summary>
    /// Rebinds the course list for the new university. This handler does not query the grid again.
    /// </summary>
    protected void ddl_University_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCourse();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // A query runs only when a course is selected, because QueryData parses the selected
        // course value.
        if (ddl_Course.SelectedIndex >= 0)
            PageSet1.QueryChange();
    }
    protected void btnInvalid_Click(object sender, EventArgs e)
    {
        Course_r_EvaluationLogic evaluationLogic = new Course_r_EvaluationLogic();
        string evaluationIds = GetCheckedEvaluation();
        if (evaluationIds != "")
        {
            // btnInvalid passes status -1 for the checked IDs, and btnValid passes 1; the grid is
            // then queried again.
            evaluationLogic.AuditEvaluation(evaluationIds, -1, WebSession.Administrator.UserID, System.DateTime.Now);
            PageSet1.QueryChange();
        }
        else
        {
            // When no row is checked, nothing is sent and a message box is shown instead.
            BasePage.MessgeBox("请选择要处理的课程评价！", this.Page);
        }
    }
    protected void btnValid_Click(object sender, EventArgs e)
    {
        Course_r_EvaluationLogic evaluationLogic = new Course_r_EvaluationLogic();
        string evaluationIds = GetCheckedEvaluation();
        if (evaluationIds != "")
        {
            evaluationLogic.AuditEvaluation(evaluationIds, 1, WebSession.Administrator.UserID, System.DateTime.Now);
            PageSet1.QueryChange();
        }
        else
        {
            BasePage.MessgeBox("请选择要处理的课程评价！", this.Page);
        }
    }
    /// <summary>
    /// Builds the ID list from the rows on the current grid page only, using each row's
    /// "chk_select" box and its "EvaluationID" data key. Checked IDs 7 and 12 give "7,12"; no
    /// checked rows gives an empty string.
    /// </summary>
    private string GetCheckedEvaluation(){
        string evaluationIds = string.Empty;
        foreach (GridViewRow gr in gvw_Evaluation.Rows)
        {
            CheckBox chk = (CheckBox)gr.FindControl("chk_select");
            if (chk.Checked)
            {
                evaluationIds += gvw_Evaluation.DataKeys[gr.RowIndex].Values["EvaluationID"].ToString() + ",";
            }
        }
        // Removes the trailing comma left by the loop.
        if (evaluationIds.EndsWith(","))
        {
            evaluationIds = evaluationIds.Substring(0, evaluationIds.Length - 1);
        }
        return evaluationIds;
    }
    protected void ddlStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Status "0" shows both buttons, "1" shows only btnInvalid, and any other value shows only
        // btnValid.
        if (ddlStatus.SelectedValue == "0")
        {
            btnInvalid.Visible = true;
            btnValid.Visible = true;
        }
        else if (ddlStatus.SelectedValue == "1")
        {
            btnInvalid.Visible = true;
            btnValid.Visible = false;
        }
        else {
            btnInvalid.Visible = false;
            btnValid.Visible = true;
        }
    }
}
