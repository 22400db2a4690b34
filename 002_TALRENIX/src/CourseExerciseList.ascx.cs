/*
 * Lists the exercises assigned to one course in a paged grid for the signed-in teacher. Page_Load
 * connects the pager to getDataSource on every request. On the first load, it reads CourseID from
 * the query string, checks that the teacher may manage that course and runs the first query. Row
 * binding, IsPurview and IsOpen gate the per-row links by role code and creator.
 * btn_State_OnCommand toggles an exercise's state and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;

using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Public;
using System.Data;
using System.Collections;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public partial class TeacherCenter_OnLineJob_Controls_CourseExerciseList : System.Web.UI.UserControl
{

    /// <summary>
    /// Defaults to 0 and is set from the query string in ValidParam; view state keeps it for
    /// postbacks and paging.
    /// </summary>
    public int CourseID
    {
        get 
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)ViewState["CourseID"];
        }
        set { ViewState["CourseID"] = value; }
    }

    /// <summary>
    /// 教师ID
    /// </summary>
    private int TeacherID
    {
        // Read lazily from the session on first access and then kept in view state.
        get
        {
            if (ViewState["TeacherID"] == null)
            {
                ViewState["TeacherID"] = WebSession.Teacher.TeacherID;
            }
            return (int)ViewState["TeacherID"];
        }
        set { ViewState["TeacherID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {     
        // The pager is connected on every request, including postbacks, so that paging and the
        // QueryChange calls after a state toggle can fetch data.
        PageSet1.pageInit(GridViewList, getDataSource);
        if (!IsPostBack)
        {
            // This must run before QueryChange so that the first query uses the CourseID from the
            // query string.
            ValidParam();
            PageSet1.QueryChange();     
            // Role code "05" cannot add exercises.
            if (WebSession.Teacher.RoleCode == "05")
            {
                btn_Add.Enabled = false;
            }
        }

        // Wrapping the setting and the ID in commas makes the match whole-ID only. For example,
        // with a setting of "7,12", ",7,12," contains ",12," but not ",1,".
        string cyriFenControlTeacher = string.Format(",{0},", ConfigurationManager.AppSettings["CyriFenControlTeacher"]);
        if (cyriFenControlTeacher.IndexOf(string.Format(",{0},", WebSession.Teacher.TeacherID)) >= 0)
        {
            option.Visible = false;
            btn_Add.NavigateUrl = string.Format("~/TeacherCenter/OnLineJob/Exercise/ExerciseInfoAdd.aspx?CourseID={0}", CourseID.ToString());
        }        
    }


    /// <summary>
    /// 验证页面参数
    /// </summary>
    private void ValidParam()
    {
        if (Request.QueryString["CourseID"] != null)
        {
            // int.Parse throws if the parameter is not a number. A missing parameter leaves
            // CourseID at 0 for the permission check.
            CourseID = int.Parse(Request.QueryString["CourseID"]);
        }

        TeacherCourseLogic logic = new TeacherCourseLogic();
        if (logic.IsValidCourse(WebSession.Teacher.TeacherID, CourseID) == 0)
        {
            // A result of 0 from IsValidCourse stops the page with an exception before any data is
            // loaded.
            throw new Exception("您没有权限管理这门课程的在线作业！");
        }
    }

    private IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        Online_r_CourseExerciseLogic l = new Online_r_CourseExerciseLogic();
        // The page index is 1-based, so page 3 with size 20 starts at row offset 40. totalRecords
        // is passed back to the pager.
        DataTable dt = l.GetCourseExerciseList((pageIndex - 1) * pageSize, pageSize, CourseID, out totalRecords);
        PageDataSourceProvider provider = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return provider.PageDataSource;
    }


    protected void lbtn_HomeWork_Command(object sender, CommandEventArgs e)
    {
        Response.Redirect("~/TeacherCenter/OnLineJob/StudentHomeWork/StudentList.aspx?CourseExerciseID=" + e.CommandArgument);
    }

    protected void btn_State_OnCommand(object sender, CommandEventArgs e)
    {
        int courseExerciseID = int.Parse(e.CommandArgument.ToString());
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        // CommandName "1" means the exercise is currently enabled, so it is set to 0; any other
        // value sets it to 1. Both branches reload the grid.
        if (e.CommandName == "1")
        {
            logic.UpdateState(courseExerciseID, 0);
            BasePage.MessgeBox("已关闭", this.Page);
            PageSet1.QueryChange();
        }
        else
        {
            logic.UpdateState(courseExerciseID, 1);
            BasePage.MessgeBox("已启用", this.Page);
            PageSet1.QueryChange();
        }
    }

    /// <summary>
    /// True for role code "01" or when the signed-in teacher created the row.
    /// </summary>
    protected bool IsPurview(int creatorid)
    {
        bool IsPurviewF = false;
        if (WebSession.Teacher.RoleCode == "01")
        {
            IsPurviewF = true;
        }
        else
        {
            if (WebSession.Teacher.TeacherID == creatorid)
            {
                IsPurviewF = true;
            }
        }
        return IsPurviewF;
    }

    protected bool IsOpen()
    {
        // True only for role codes "01" and "03".
        if (WebSession.Teacher.RoleCode == "01" || WebSession.Teacher.RoleCode == "03")
        {
            return true;
        }
        return false;
    }

    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //编辑
            HyperLink lbtn_Edit = (HyperLink)e.Row.FindControl("lbtn_Edit");
            //删除
            HyperLink lbtn_Delete = (HyperLink)e.Row.FindControl("lbtn_Delete");
            //作业批改
            HyperLink lbtn_HomeWork = (HyperLink)e.Row.FindControl("lbtn_HomeWork");
            //发布
            LinkButton btn_State = (LinkButton)e.Row.FindControl("btn_State");
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // These checks only ever enable controls, so for other roles each link keeps the
            // Enabled value it had before binding. Role "05" gets only the homework link.
            if (WebSession.Teacher.RoleCode == "01" || WebSession.Teacher.RoleCode == "03")
            {
                lbtn_Edit.Enabled = true;
                lbtn_Delete.Enabled = true;
                lbtn_HomeWork.Enabled = true;
                btn_State.Enabled = true;
            }
            if (WebSession.Teacher.RoleCode == "05")
            {
                lbtn_HomeWork.Enabled = true;
            }
        }
    }

}
