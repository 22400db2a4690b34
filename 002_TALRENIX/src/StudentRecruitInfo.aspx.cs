/*
 * Shows the session student's admission status: entrance exam scores with a summed footer, exam
 * room details or a notice, and an admission message with an offer print button. On first load
 * databind queries by student code, level and speciality, then binds gwScore, whose RowDataBound
 * accumulates TotalNum. It then chooses between gwRoom and the exam notice and sets infolist and
 * btnPrint from the admission row. Button visibility is decided last, so the IsValidPrintOffer
 * check overrides the earlier branches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_TeachingQuery_StudentRecruitInfo : System.Web.UI.Page
{
    /// <summary>
    /// Sum of unitgrade over gwScore's data rows, written into its footer.
    /// </summary>
    decimal TotalNum = 0;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            databind();
        }
    }

    protected void databind()
    {
        StudentSchoolInfo item = WebSession.StudentSchoolInfomation;

        StudentQueryDataAccess student = new StudentQueryDataAccess();

        DataTable dt = student.GetStudentStartLearnExam(item.StudentCode, item.LevelID, item.SpecialityID);

        // The footer must be shown for the Footer row event to fire and display the total.
        this.gwScore.ShowFooter = true;
        this.gwScore.DataSource = dt;
        this.gwScore.DataBind();

        DataTable dt0 = student.GetStudentExamCounts(item.StudentCode, 0);
        DataTable dt1 = student.GetStudentExamCounts(item.StudentCode, 1);

        string Num0 = dt0.Rows[0].ItemArray[0].ToString();
        string Num1 = dt1.Rows[0].ItemArray[0].ToString();
        // When both exam-count queries (types 0 and 1) return nonzero, a fixed notice replaces the
        // room grid; if either returns "0", gwRoom is bound instead.
        if (Num0 != "0" && Num1 != "0")
        {
            this.examinfo.Text = "您所报读的院校入学测试采用机考方式进行，具体的考试时间及地点请联系所属学习中心！";
        }
        else
        {
            DataTable dt1_1 = student.GetStudentExam(item.StudentCode, item.LevelID, item.SpecialityID);
            this.gwRoom.DataSource = dt1_1;
            this.gwRoom.DataBind();
        }

        DataTable dt2 = student.GetStudentStartLearnList(item.StudentCode);
        // Admission fields are read by position from the first row, except the matriculation date,
        // which is read by column name.
        string studenttype = dt2.Rows[0].ItemArray[0].ToString();
        string pici = dt2.Rows[0].ItemArray[2].ToString();
        string schoolname = dt2.Rows[0].ItemArray[4].ToString();
        string programname = dt2.Rows[0].ItemArray[5].ToString();
        string isMield = dt2.Rows[0].ItemArray[6].ToString();
        string isOffe = dt2.Rows[0].ItemArray[7].ToString();
        string offerDate = dt2.Rows[0]["matriculatedate"].ToString();

        // The exempt-student case is tested first because any student matching it would also match
        // the next branch; a status other than the three tested leaves infolist unchanged.
        if (isOffe == "正式生" && studenttype == "免试生")
        {
            this.infolist.Text = "恭喜！您已经被" + programname + "免试录取！";
            this.btnPrint.Visible = true;
        }
        else if (isOffe == "正式生")
        {
            this.infolist.Text = "恭喜！您在" + offerDate + "被" + programname + "录取！您所在的学籍批次为" + schoolname;
            this.btnPrint.Visible = true;
        }
        else if (isOffe == "课程进修生")
        {
            this.infolist.Text = "您在" + offerDate + "被" + programname + "录取为课程进修生！您还未获得正式的学籍批次，请在符合入学测试条件后参加最近的入学测试！";
        }

        //设置快速打印通知书按钮的显示权限

        if (student.IsValidPrintOffer(item.StudentCode))
        {
            // This overwrites the visibility set in the branches above, so the button shows only
            // when both this check and the status agree.
            this.btnPrint.Visible = isOffe == "正式生"; //必须为正式生的才可以打印录取通知
        }
        else
        {
            this.btnPrint.Visible = false;
        }
    }
    protected void gwScore_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // DBNull converts to an empty string, so rows without a grade are skipped.
            if (drv["unitgrade"].ToString() != "")
            {
                TotalNum += (decimal)drv["unitgrade"];
            }
        }
        else if (e.Row.RowType == DataControlRowType.Footer)
        {
            // The footer is rebuilt as a label cell spanning two columns, followed by the total
            // cell.
            e.Row.Cells.Clear();
            TableCell tc = new TableCell();
            tc.ColumnSpan = 2;
            tc.Text = "合计";
            tc.HorizontalAlign = HorizontalAlign.Center;
            e.Row.Cells.Add(tc);

            tc = new TableCell();
            tc.Text = TotalNum.ToString();
            tc.HorizontalAlign = HorizontalAlign.Right;
            e.Row.Cells.Add(tc);
        }
    }
    protected void btnPrint_Click(object sender, EventArgs e)
    {
        // The startup script runs when the postback response loads and opens the offer view in a
        // new window.
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "print", "<script type='text/javascript'>window.open('OfferView_AutoCreate.aspx','_blank');</script>");
    }
}
