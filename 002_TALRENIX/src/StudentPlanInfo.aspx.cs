/*
 * Shows the logged-in student's teaching plan: a credit summary form, the plan's course list with
 * a credit total in its footer, an optional remark, and five graduation figures. On first load
 * Page_Load calls RepeaterBind, which fetches the plan rows for the session's student code. Only
 * if rows exist does it bind FormViewCredit and GridViewCourse. Page_Load then fills labels inside
 * the bound form from the graduation-condition query. The courseCredit field is shared across the
 * grid's RowDataBound calls: data rows add to it and the footer displays it.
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
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentCourse;

public partial class StudentCenter_TeachingQuery_StudentPlanInfo : System.Web.UI.Page
{
    /// <summary>
    /// Running credit sum for GridViewCourse; it starts at zero on each request and is filled only
    /// during the DataBind inside RepeaterBind.
    /// </summary>
    decimal courseCredit = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens on the first request only; postbacks rely on view state to redisplay the
        // controls.
        if (!IsPostBack)
        {
            string StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            bool flag=RepeaterBind(StudentCode);

            // False means no plan rows were found, so the form was never bound and the graduation
            // figures are skipped.
            if (flag)
            {
                // These labels live in the FormView's template, so they are looked up with
                // FindControl after RepeaterBind has bound the form; before that binding the
                // template has no instance to search.
                Label lab1 = (this.FormViewCredit.FindControl("requestplan") as Label);
                Label lab2 = (this.FormViewCredit.FindControl("needrequest") as Label);
                Label lab3 = (this.FormViewCredit.FindControl("haverequest") as Label);
                Label lab4 = (this.FormViewCredit.FindControl("spexxrequest") as Label);
                Label lab5 = (this.FormViewCredit.FindControl("publicxxrequest") as Label);

                string requestg = "", needg = "", haveg = "", spexx="",publicxx="";

                StudentSelectCourseLogic ssLogic = new StudentSelectCourseLogic();
                Hashtable ht = new Hashtable();
                ht.Add("StudentCode", StudentCode);

                DataTable dt = new DataTable();
                dt = ssLogic.GetStudentGraduateCondition(ht);
                // The five figures are read by position from the first row, in the same order as
                // the labels below.
                requestg = dt.Rows[0].ItemArray[0].ToString();
                needg = dt.Rows[0].ItemArray[1].ToString();
                haveg = dt.Rows[0].ItemArray[2].ToString();
                spexx = dt.Rows[0].ItemArray[3].ToString();
                publicxx = dt.Rows[0].ItemArray[4].ToString();

                // A value of -1 becomes an empty label; e.g. needg "-1" leaves lab2 blank, while
                // "12" shows 12.
                lab1.Text = requestg == "-1" ? "" : requestg;
                lab2.Text = needg == "-1" ? "" : needg;
                lab3.Text = haveg == "-1" ? "" : haveg;
                lab4.Text = spexx == "-1" ? "" : spexx; ;
                lab5.Text = publicxx == "-1" ? "" : publicxx; ;
            }
            
        }
    }

    private bool RepeaterBind(string StudentCode)
    {
        string _StudentCode = StudentCode;
        StudentQueryLogic sCourseQLogic = new StudentQueryLogic();
        DataTable objdr = sCourseQLogic.GetStudentPlaninfo(_StudentCode);

        // Null or empty result: return false without binding anything.
        if ((objdr == null) || (objdr.Rows.Count == 0))
        {
            return false;
        }
        // The remark label is set only when the remark has non-whitespace text, and it gets a
        // fixed caption prefix.
        if (objdr.Rows[0]["tplanremark"].ToString().Trim() != "")
        {
            this.lblTPlanRemark.Text = "备注："+objdr.Rows[0]["tplanremark"].ToString();
        }
        StudentSelectCourseLogic ssLogic = new StudentSelectCourseLogic();
        Hashtable htStudent = new Hashtable();
        htStudent.Add("StudentCode", _StudentCode);
        // The plan ID is taken from the first column of the first plan row and paired with the
        // student code for the credit query.
        htStudent.Add("TeachPlanID", objdr.Rows[0].ItemArray[0].ToString());
        Hashtable htStudentOnly = new Hashtable();
        htStudentOnly.Add("StudentCode", _StudentCode);

        DataTable dtTeacgPlanInfo = ssLogic.GetStudentCreditInfo(htStudent);

        FormViewCredit.DataSource = dtTeacgPlanInfo;
        FormViewCredit.DataBind();

        StudentSelectCourseLogic ssLogic1 = new StudentSelectCourseLogic();

        // The course list is queried by student code alone, through htStudentOnly.
        DataTable dt = ssLogic1.GetTeachPlanCourseInfo(htStudentOnly);

        GridViewCourse.DataSource = dt;
        GridViewCourse.DataBind();

        return true;
    }

    protected void GridViewCourse_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Each data row adds its CreditHour, which must unbox as decimal; e.g. rows of 3, 2.5
            // and 4 leave 9.5 for the footer.
            courseCredit += (decimal)drv["CreditHour"];
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            // GridView creates the footer after all data rows, so the sum is complete here; it
            // goes into the sixth cell.
            e.Row.Cells[5].Text = "合计：" + courseCredit.ToString();
        }
    }
}
