/*
 * Shows a student's score rows for one course selection, but only after checking that the
 * selection belongs to the logged-in student. InitData runs before the grid is bound. It stores
 * the student's intake batch in ViewState, and GridViewCourseScore_RowDataBound later reads that
 * batch to show or hide three columns. GetPtsScore turns the first score-detail row into HTML text
 * and depends on CourseID having been set earlier in the same request.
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
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.DataAccess.Oracle.StudentQuery;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_TeachingQuery_StudentResultInfoA : System.Web.UI.Page
{
    /// <summary>
    /// Set only on the first request. On a postback the page object is new, so this stays 0.
    /// </summary>
    private int CourseID = 0;

    StudentQueryLogic stuQuery = new StudentQueryLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Default batch, so the conversion in RowDataBound still works when InitData finds no
            // single matching student row. With "0" the extra columns stay hidden.
            ViewState["batchcode"] = "0";
           

            InitData(WebSession.StudentSchoolInfomation.StudentCode);
            // The CourseID query parameter must be a valid integer, because int.Parse throws
            // otherwise.
            CourseID = int.Parse(Request.QueryString["CourseID"]);
            coursename.Text = (new Tb_e_CourseLogic()).GetCourseNameByCourseID(CourseID);
         
            string StuCourseID = Request.QueryString["StuCourseID"];
            // Without StuCourseID the grid is never bound and stays empty.
            if (!string.IsNullOrEmpty(StuCourseID))
            {
                StudentQueryDataAccess student = new StudentQueryDataAccess();
                //只能查看本人选课的成绩
                if (student.GetCourseExamResultInfoList(WebSession.StudentSchoolInfomation.StudentCode, StuCourseID).Rows.Count == 0)
                {
                    // Thrown when the student has no exam result rows for this StuCourseID.
                    throw new Exception("你不能查看他人的成绩！");
                }

                DataTable dt = student.GetCourseResultInfoList(StuCourseID);
                this.GridViewCourseScore.DataSource = dt;
                this.GridViewCourseScore.DataBind();
            }
        }
    }

    /// <summary>
    /// 获得学生积分成绩
    /// </summary>
    /// <param name="termBeginDate"></param>
    /// <param name="termEndDate"></param>
    /// <returns></returns>
    public string GetPtsScore(DateTime termBeginDate, DateTime termEndDate)
    {
        string strResult = "";

        DataTable dt = stuQuery.getScoreDetail(CourseID,WebSession.StudentSchoolInfomation.StudentCode, termBeginDate, termEndDate);
        // With no rows the method returns an empty string.
        if (dt.Rows.Count > 0)
        {
            DataRow dr = dt.Rows[0];
            strResult = "在线作业：" + Convert.ToInt32(dr["RelRateOlHw"]) + "%，" + Convert.ToInt32(dr["ScoreOlHw"]) + "分<br/>";
            strResult += "离线作业：" + Convert.ToInt32(dr["RelRateOffHw"]) + "%，" + Convert.ToInt32(dr["ScoreOffHw"]) + "分<br/>";
            strResult += "上网积分：" + Convert.ToInt32(dr["RelRatePointScore"]) + "%，" + Convert.ToInt32(dr["ScorePoints"]) + "分<br/>";
            strResult += "实践或其他成绩：" + Convert.ToInt32(dr["RelRateOther"]) + "%，" + Convert.ToInt32(dr["ScoreOther"]) + "分";
        }
        return strResult;
    }

    protected void GridViewCourseScore_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header cells are included so the column headings hide together with the data cells.
        if (e.Row.RowType == DataControlRowType.DataRow || e.Row.RowType == DataControlRowType.Header)
        {
            //教学计划版本大于等于803，教学模式为基础学分阶段要求、与是否进入过自测、显示作业、积分及其它成绩及原始成绩要求

            if (Convert.ToInt32(ViewState["batchcode"]) >= 803)
            {
                e.Row.Cells[3].Visible = true;
                e.Row.Cells[4].Visible = true;
                e.Row.Cells[6].Visible = true;
            }
            else
            {
                e.Row.Cells[3].Visible = false;
                e.Row.Cells[4].Visible = false;
                e.Row.Cells[6].Visible = false;
            }
        }
    }

    private void InitData(string studentcode)
    {
        StudentQueryDataAccess student = new StudentQueryDataAccess();

        DataTable dtbasicinfo = student.GetStudentBasicInfo(studentcode);

        // Only exactly one row is accepted. Zero or several rows keep the default batch.
        if (dtbasicinfo != null && dtbasicinfo.Rows.Count == 1)
        {
            ViewState["batchcode"] = dtbasicinfo.Rows[0]["入学批次"].ToString();
        }
    }
   
}
