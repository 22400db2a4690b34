/*
 * Lets an administrator find one student's homework records by student code, login name, course
 * and exercise, then remove a record or change its state. Page_Load hands QueryData to PageSet1 as
 * its data callback. The query button and both row commands call QueryChange to run that callback
 * again. QueryData loads every matching row and counts them. It then builds a caption from the
 * first row's student details and lets PageDataSourceProvider cut out the requested page. Each row
 * command carries the record's Guid as its CommandArgument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess.SQLServer.Exercise;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Teaching;


/// <summary>
/// 集中处理学生保存为草稿的作业；
/// 根据条件查询并进行批量删除由退学生所产生的保存为草稿的作业；
/// 批量修改保存为草稿的作业的状态，使其可以进行正式提价（考虑到文件的上传状态的原因，在界面只处理单条的）
/// </summary>
public class Admin_OnlineJob_ManageOnlineJob : System.Web.UI.Page
{
    protected Content Content1;
    protected TextBox txtStudentcode;
    protected TextBox txtLoginName;
    protected Button btnQuery;
    protected TextBox txtCoursename;
    protected TextBox txtExerciseName;
    protected GridView gw_StudentExercise;
    protected Label lblRowNum;
    protected Label State;
    protected LinkButton lkbtnRemove;
    protected LinkButton lkbtnUpdateState;
    protected Ascx_PageSet PageSet1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every load, postbacks included, so the pager has its callback before any
        // button or row event runs.
        PageSet1.pageInit(this.gw_StudentExercise, QueryData);

    }

    protected void gw_StudentExercise_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // The confirm script goes only on enabled links; returning false from onclick cancels
            // the postback.
            LinkButton remove = (LinkButton)e.Row.FindControl("lkbtnRemove");
            if (remove.Enabled)
            {
                remove.Attributes.Add("onclick", "if(!confirm('确认要删除？')) return false;");
            }
            LinkButton update = (LinkButton)e.Row.FindControl("lkbtnUpdateState");
            if (update.Enabled)
            {
                update.Attributes.Add("onclick", "if(!confirm('确认修改成保存状态吗？')) return false;");
            }
        }
    }
    protected void gw_StudentExercise_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        // The Guid is parsed before the command name is checked, so every command routed here must
        // carry a Guid string.
        Guid id = new Guid(e.CommandArgument.ToString());
        switch (e.CommandName.ToLower())
        {
            case "remove":
                logic.Remove(id);
                break;
            case "updatestate":
                logic.UpdateState(id);
                break;
        }
        // The grid is refreshed after either command, and also for any other command name.
        PageSet1.QueryChange();
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {        
        Hashtable paras = initParm();
        ExerciseDataAccess dataAccess = new ExerciseDataAccess();
        // The full result set is fetched, and paging happens in memory. For example, 45 matching
        // rows give totalRecords 45 whatever the page size.
        DataTable dt = dataAccess.GetStudentHomeworkBySearch(paras).Tables[0];        
        totalRecords = dt.Rows.Count;
        if (dt.Rows.Count > 0) {
            SpecialityLogic specLogic = new SpecialityLogic();
            LevelLogic levelLogic = new LevelLogic();
            LearningCenterLogic centerLogic = new LearningCenterLogic();
            RecruitBatchLogic batchLogic = new RecruitBatchLogic();

            // The caption describes only the first row's student. The four ID columns go through
            // int.Parse or ToString, so empty or non-numeric IDs throw.
            string realName = dt.Rows[0]["RealName"].ToString();
            // The login name shown is the textbox value, not a value read from the row.
            string loginName = this.txtLoginName.Text;
            string batchName = batchLogic.GetNameById(int.Parse(dt.Rows[0]["RecruitBatchID"].ToString()));
            string centerName = centerLogic.GetNameById(dt.Rows[0]["LcenterCode"].ToString());
            string levelName = levelLogic.GetNameById(int.Parse(dt.Rows[0]["LevelID"].ToString()));
            string specName = specLogic.GetNameById(int.Parse(dt.Rows[0]["SpecialityID"].ToString()));

            // RealName and the login name are HTML-encoded; the four looked-up names are inserted
            // as returned.
            this.gw_StudentExercise.Caption = string.Format("<font size=2 color=red><b>姓名：</b>{0} <b>学生用户名：</b>{1} <b>入学批次：</b>{2} <b> 专业：</b>{3} <b>层次：</b>{4} <b>学习中心：</b>{5}</font>",
                HttpUtility.HtmlEncode(realName), HttpUtility.HtmlEncode(loginName), batchName, specName, levelName, centerName);
        }
        else {
            // Clearing the caption keeps an earlier student's header from remaining when nothing
            // matches.
            this.gw_StudentExercise.Caption = "";
        }

        PageDataSourceProvider sd = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return sd.PageDataSource;

    }
    private Hashtable initParm()
    {
        // All four filters are passed as typed, and empty strings are included.
        string stuCode = this.txtStudentcode.Text; ;
        string stuName = this.txtLoginName.Text;
        string courseName = this.txtCoursename.Text;
        string exeName = this.txtExerciseName.Text;
        return new Hashtable() { { "Studentcode", stuCode }, { "LoginName", stuName }, { "Coursename", courseName }, { "ExerciseName", exeName } };
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // The alert is only registered; QueryChange below still runs the query even when both
        // fields are empty.
        if (this.txtLoginName.Text == "" && this.txtStudentcode.Text == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('学生登录名或用户名不能为空');", true);
        }
        this.PageSet1.QueryChange();
    }
    /// <summary>
    /// Maps state codes "1" to "4" to their labels; any other value, null included, yields an empty
    /// string.
    /// </summary>
    protected string StateName(string state)
    {
        string str = "";
        switch (state)
        {
            case "1":
                str = "保存";
                break;
            case "2":
                str = "提交";
                break;
            case "3":
                str = "批阅中";
                break;
            case "4":
                str = "批阅完毕";
                break;
            default:
                break;
        }
        return str;
    }
}
