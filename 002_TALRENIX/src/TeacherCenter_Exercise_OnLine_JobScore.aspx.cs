/*
 * Finds one student's exercise records by student code or login name, optionally narrowed by
 * course name and exercise name, and shows them in a paged grid. Page_Load passes QueryData to
 * PageSet1 on every request. initParm forwards the four text boxes exactly as typed, empty ones
 * included.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Exercise;
using System.Data;

public class TeacherCenter_Exercise_OnLine_JobScore : System.Web.UI.Page
{
    protected Content Content1;
    protected TextBox txtStudentcode;
    protected TextBox txtLoginName;
    protected Button btnQuery;
    protected TextBox txtCoursename;
    protected TextBox txtExerciseName;
    protected GridView gw_StudentExercise;
    protected Label lblRowNum;
    protected HyperLink HyperLink1;
    protected Ascx_PageSet PageSet1;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(gw_StudentExercise, QueryData);
    }
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        Hashtable parmHT = initParm();
        ExerciseLogic el = new ExerciseLogic();
        DataTable dt = el.GetStudentExerciseBySearch(parmHT).Tables[0];
        totalRecords = dt.Rows.Count;

        if (dt.Rows.Count > 0)
        {
            // Only the first row's RealName appears in the caption. It is HTML-encoded so that
            // markup in a name shows as plain text. An empty result clears the caption.
            gw_StudentExercise.Caption = string.Format("<font size=2 color=red>姓名：{0}</font>", HttpUtility.HtmlEncode(dt.Rows[0]["RealName"].ToString()));
        }
        else
        {
            gw_StudentExercise.Caption = "";
        }

        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return ds.PageDataSource;
    }
    /// <summary>
    /// 查询参数
    /// </summary>
    private Hashtable initParm()
    {
        // Values are not trimmed or checked here, so an empty box is sent as an empty string.
        string Studentcode = txtStudentcode.Text;
        string LoginName = txtLoginName.Text;
        string Coursename = txtCoursename.Text;
        string ExerciseName = txtExerciseName.Text;
        Hashtable parmHT = new Hashtable();
        parmHT.Add("Studentcode", Studentcode);
        parmHT.Add("LoginName", LoginName);
        parmHT.Add("Coursename", Coursename);
        parmHT.Add("ExerciseName", ExerciseName);
        return parmHT;
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // The alert is shown when both the student code and the login name are empty.
        if (txtStudentcode.Text == "" && txtLoginName.Text == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('学生编号或登录名不能为空');", true);
        }
        PageSet1.QueryChange();
    }
}
