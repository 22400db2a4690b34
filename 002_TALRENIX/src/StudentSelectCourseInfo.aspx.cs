/*
 * Shows the session student's courses in five grids. databind runs each query with the student
 * code and the session's teach plan ID and binds the result to its grid. Each grid has its own
 * RowDataBound handler and its own credit field. Data rows add their CreditHour, and the footer
 * row is rebuilt as a total label cell, the sum, and a blank filler cell. The handlers differ only
 * in how CreditHour is read and in the filler width.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_TeachingQuery_StudentSelectCourseInfo : System.Web.UI.Page
{
    /// <summary>
    /// Per-grid credit totals, each written only by its grid's handler; they reset on each request
    /// and are filled during databind.
    /// </summary>
    private decimal courseInStudyCredit = 0;
    private decimal courseFreeCredit = 0;
    private decimal coursePassedCredit = 0;
    private decimal courseFailedCredit = 0;
    private decimal courseOtherCredit = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only the first request binds; postbacks reuse view state and do not rerun the
            // totals.
            databind();
        }
    }
    protected void databind()
    {

        StudentSchoolInfo item = WebSession.StudentSchoolInfomation;

        StudentSelectCourseLogic ssLogic = new StudentSelectCourseLogic();

        // Each query gets its own Hashtable with the same two keys, StudentCode and TeachPlanID.
        Hashtable ht = new Hashtable();
        ht.Add("StudentCode", item.StudentCode);
        ht.Add("TeachPlanID", item.TeachPlanID);

        // Each DataBind call fires its grid's handler row by row, so every total is final by the
        // time that grid's footer is created.
        DataTable dt = ssLogic.GetStudentStudyCourse(ht);
        this.GridViewCourseInStudy.DataSource = dt;
        this.GridViewCourseInStudy.DataBind();


        Hashtable ht1 = new Hashtable();
        ht1.Add("StudentCode", item.StudentCode);
        ht1.Add("TeachPlanID", item.TeachPlanID);


        DataTable dt1 = ssLogic.GetStudentAvoidCourse(ht1);
        this.GridViewCourseFree.DataSource = dt1;
        this.GridViewCourseFree.DataBind();


        Hashtable ht2 = new Hashtable();
        ht2.Add("StudentCode", item.StudentCode);
        ht2.Add("TeachPlanID", item.TeachPlanID);

        DataTable dt2 = ssLogic.GetStudentFinishCourse(ht2);
        this.GridViewCoursePassed.DataSource = dt2;
        this.GridViewCoursePassed.DataBind();


        Hashtable ht3 = new Hashtable();
        ht3.Add("StudentCode", item.StudentCode);
        ht3.Add("TeachPlanID", item.TeachPlanID);

        DataTable dt3 = ssLogic.GetStudentUnFinishCourse(ht3);
        this.GridViewCourseFailed.DataSource = dt3;
        this.GridViewCourseFailed.DataBind();


        Hashtable ht4 = new Hashtable();
        ht4.Add("StudentCode", item.StudentCode);
        ht4.Add("TeachPlanID", item.TeachPlanID);

        DataTable dt4 = ssLogic.GetStudentNotTeachPlanCourse(ht4);
        this.GridViewCourseOther.DataSource = dt4;
        this.GridViewCourseOther.DataBind();
    }

    protected void GridViewCourseInStudy_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // In this grid CreditHour is cast to string, so the column must hold text; an empty
            // string counts as zero and any other text goes through decimal.Parse.
            string strCreditHour = (String)drv["CreditHour"];

            // Example: values "3", "" and "2.5" give 5.5.
            courseInStudyCredit += (strCreditHour == String.Empty) ? 0 : decimal.Parse(strCreditHour);
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            // Cells are cleared so the footer can be rebuilt with spans: 4 + 1 + 5 gives ten
            // columns here.
            e.Row.Cells.Clear();

            TableCell tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Center;
            // The label spans the first four columns, and the total follows in the next cell.
            tc.ColumnSpan = 4;
            tc.Text = "合计";
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Right;
            tc.Text = courseInStudyCredit.ToString();
            e.Row.Cells.Add(tc);

            // Blank filler covering the remaining five columns.
            tc = new TableCell();
            tc.ColumnSpan = 5;
            e.Row.Cells.Add(tc);
        }
    }

    protected void GridViewCourseFree_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Here CreditHour must unbox as decimal, unlike the string column of
            // GridViewCourseInStudy.
            courseFreeCredit += (decimal)drv["CreditHour"];
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            // The rebuilt footer covers 4 + 1 + 3 = 8 columns, two fewer than the in-study grid.
            e.Row.Cells.Clear();

            TableCell tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Center;
            tc.ColumnSpan = 4;
            tc.Text = "合计";
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Right;
            tc.Text = courseFreeCredit.ToString();
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.ColumnSpan = 3;
            e.Row.Cells.Add(tc);
        }
    }

    protected void GridViewCoursePassed_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Same sum-then-footer pattern as GridViewCourseFree, with a decimal CreditHour and an
            // eight-column footer.
            coursePassedCredit += (decimal)drv["CreditHour"];
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells.Clear();

            TableCell tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Center;
            tc.ColumnSpan = 4;
            tc.Text = "合计";
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Right;
            tc.Text = coursePassedCredit.ToString();
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.ColumnSpan = 3;
            e.Row.Cells.Add(tc);
        }
    }

    protected void GridViewCourseFailed_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Credits add up into courseFailedCredit; e.g. rows of 2 and 3 show 5 in the second
            // footer cell.
            courseFailedCredit += (decimal)drv["CreditHour"];
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells.Clear();

            TableCell tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Center;
            tc.ColumnSpan = 4;
            tc.Text = "合计";
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Right;
            tc.Text = courseFailedCredit.ToString();
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.ColumnSpan = 3;
            e.Row.Cells.Add(tc);
        }
    }

    protected void GridViewCourseOther_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Last grid: its total lands in the second footer cell, after the four-column label.
            courseOtherCredit += (decimal)drv["CreditHour"];
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            e.Row.Cells.Clear();

            TableCell tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Center;
            tc.ColumnSpan = 4;
            tc.Text = "合计";
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.HorizontalAlign = HorizontalAlign.Right;
            tc.Text = courseOtherCredit.ToString();
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.ColumnSpan = 3;
            e.Row.Cells.Add(tc);
        }
    }

   
}
