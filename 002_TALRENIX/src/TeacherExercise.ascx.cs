/*
 * User control that lists a teacher's exercises for one course and links each row to reading,
 * editing, paper management and marking pages. The course id lives in view state through CourseId
 * and, with the session teacher, feeds the grid's object data source on every select. Row commands
 * open or close an exercise, refusing to open one without papers, or delete an exercise with its
 * papers, then rebind the grid. Edit and add links carry a BackUrl to Default.aspx with the course
 * and current page index, so the editor can return to the same page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using Exercise = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.Exercise;
using ExerciseLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic;
using HomeworkLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.HomeworkLogic;
using TestPaper = SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.TestPaper;
using TestPaperLogic = SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.TestPaperLogic;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.User;
using WebUtil = OEMSEWebBase.WebUtil;

public partial class SOLRARIXExercise_Teacher_UserControl_TeacherExercise : System.Web.UI.UserControl
{
    /// <summary>
    /// Public flag cleared for users with role code 05 in Page_Load.
    /// </summary>
    public bool _pVisible = true;

    /// <summary>
    /// 课程Id 
    /// </summary>
    public int CourseId
    {
        get
        {
            int courseID;

            // Convert.ToInt32 returns 0 for a null entry, so an unset CourseId reads as 0; an
            // entry that cannot be cast also yields 0.
            try
            {
                courseID = Convert.ToInt32(ViewState["CourseId"]);
            }
            catch(InvalidCastException)
            {
                return 0;
            }

            return courseID;
        }
        set
        {
            ViewState["CourseId"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Built only on the first load, so the BackUrl keeps the page index the grid had then.
            set_btn_AddExercise();//为添加按钮设定courseId参数
        }
        //课程培训师不能编辑作业
        if (WebSession.Teacher.UserRoleCode == "05")
        {
            // Checked on every request, not only on the first load.
            btn_AddExercise.Visible = false;
            _pVisible = false;
        }
        
    }

    protected void DS_ExerciseList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // The data source's select method receives the session teacher and this control's
        // CourseId.
        e.InputParameters["teacherId"] = WebSession.Teacher.TeacherID;
        e.InputParameters["courseId"] = CourseId;
    }

    protected void GV_ExerciseList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView grid = (GridView)sender;
        int newPageIndex = 0;
        // A NewPageIndex of -1 comes from the Go button. The typed page number is 1-based, so it
        // is decremented. Non-numeric text or a missing text box cancels the change.
        if (e.NewPageIndex == -1)
        {
            // 点击了 Go 按钮
            GridViewRow gridViewRow = grid.BottomPagerRow;
            // With no bottom pager row, newPageIndex stays 0 and the first page is shown.
            if (gridViewRow != null)
            {
                TextBox gvPageIndex = (TextBox)gridViewRow.FindControl("PageGoIndexTb_e_OffLineJob");
                if (gvPageIndex != null)
                {
                    bool pass = int.TryParse(gvPageIndex.Text, out newPageIndex);

                    if (pass)
                    {
                        newPageIndex--;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        else
        {
            newPageIndex = e.NewPageIndex;
        }

        // Clamps into 0..PageCount-1; typing 5 on a three-page grid gives 4, which is clamped to
        // 2, the last page.
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;
        newPageIndex = newPageIndex >= grid.PageCount ? grid.PageCount - 1 : newPageIndex;
        grid.PageIndex = newPageIndex;
    }

    protected void GV_ExerciseList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string pageIndex;
            pageIndex = GV_ExerciseList.PageIndex.ToString();

            Guid exerciseId = ((TeacherExercise)e.Row.DataItem).ExerciseId;

            //阅读按钮
            HyperLink hl_Read = (HyperLink)e.Row.FindControl("hl_Read");
            hl_Read.NavigateUrl = "../HomeworkManage/AjaxHomeworkEdit.aspx?Mode=ReadOnly&ExerciseID="+exerciseId.ToString();

            //修改按钮
            System.Text.StringBuilder strUrl = new System.Text.StringBuilder();
            strUrl.Append("../HomeworkManage/AjaxHomeworkEdit.aspx?Mode=Edit&ExerciseID=" + exerciseId.ToString());
            // The back URL, e.g. Default.aspx?CourseId=12&PageIndex=1, is URL-encoded so its own &
            // stays inside the BackUrl value.
            strUrl.Append ("&BackUrl=" + Server.UrlEncode(GetQueryUrl()+"&PageIndex="+pageIndex));
            HyperLink hl_Modify = (HyperLink)e.Row.FindControl("hl_Modify");
            hl_Modify.NavigateUrl = strUrl.ToString();

            //试卷管理
            HyperLink hl_TestPaper = (HyperLink)e.Row.FindControl("hl_TestPaper");
            hl_TestPaper.NavigateUrl = "../HomeworkManage/TestPaperList.aspx?ExerciseID=" + exerciseId.ToString();

            //批阅
            HyperLink hl_Mark = (HyperLink)e.Row.FindControl("hl_Mark");
            // The marking link carries both the course and the exercise.
            hl_Mark.NavigateUrl = "../HomeworkJudge/StudentList.aspx?CourseID=" + CourseId.ToString() + "&ExerciseID=" + exerciseId.ToString();

            Label lb_State = (Label)e.Row.FindControl("lb_State");
            LinkButton lb_OpenClose = (LinkButton)e.Row.FindControl("lb_OpenClose");
            // lb_State arrives bound to the numeric state; state 0 shows 关闭 with an 打开 link, and
            // state 1 shows 打开 with a 关闭 link.
            int state = int.Parse(lb_State.Text);
            lb_State.Text = state == 0 ? "关闭" : "打开";
            lb_OpenClose.Text = state == 1 ? "关闭" : "打开";
        }
    }

    protected void btn_Refresh_Click(object sender, EventArgs e)
    {
        GV_ExerciseList.DataBind();
    }

    protected void lb_OpenClose_Command(object sender, CommandEventArgs e)
    {
        // The command argument has the form exerciseGuid#state, where state is the exercise's
        // current state.
        string[] args = e.CommandArgument.ToString().Split("#".ToCharArray());
        Guid exerciseID = new Guid(args[0].ToString());
        int state = int.Parse(args[1].ToString());

        // Opening a closed exercise (state 0) is refused when the paper lookup reports mode 0,
        // i.e. no papers assigned.
        if (state == 0)
        {
            //这次修改是为了限制未分配试卷的作业不能打开。
            TestPaperLogic tpinfo = new TestPaperLogic();
            int mode = 0;

            tpinfo.GetPaperListByExerciseID(exerciseID, out mode);
            if (mode == 0)
            {
                throw new Exception("该作业还没有分配试卷，不能打开！");
            }
        }

        ExerciseLogic exerciseLogic = new ExerciseLogic();

        Exercise exercise = exerciseLogic.GetById(exerciseID);
        // Toggles the state: 1 becomes 0 and any other value becomes 1.
        exercise.State = state == 1 ? 0 : 1;
        exerciseLogic.Save(exercise);
        
        GV_ExerciseList.DataBind();
    }

    protected void lb_Delete_Command(object sender, CommandEventArgs e)
    {
        Guid exerciseId = new Guid(e.CommandArgument.ToString());

        ExerciseLogic exerciseLogic = new ExerciseLogic();
       

        // Papers are removed before the exercise itself, then the grid is rebound.
        TestPaperLogic tpinfo = new TestPaperLogic();


        //删除试卷
        tpinfo.Remove(exerciseId);

        //删除作业
        exerciseLogic.Remove(exerciseId);

        GV_ExerciseList.DataBind();
    }

    /// <summary>
    /// 设定button的参数和论理的值
    /// </summary>
    private void setControls()
    {
        set_btn_AddExercise();
    }
    /// <summary>
    /// 为添加按钮设定courseId参数
    /// </summary>
    private void set_btn_AddExercise()
    {
        string pageIndex;
        pageIndex = GV_ExerciseList.PageIndex.ToString();

        string url = string.Format(
            "../HomeworkManage/AjaxHomeworkEdit.aspx?Mode=Add&CourseID={0}&BackUrl={1}",
            CourseId.ToString(),Server.UrlEncode(GetQueryUrl()+"&PageIndex="+pageIndex));
        btn_AddExercise.NavigateUrl = url;
    }
 

    private string GetQueryUrl()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Relative URL with only the course id; callers append &PageIndex.
        sb.Append("Default.aspx?CourseId=" + CourseId.ToString());

        return sb.ToString();
    }

    /// <summary>
    /// 判定是否可以删除
    /// </summary>
    /// <param name="exerciseID"></param>
    /// <returns></returns>
    protected bool allowDelete(string exerciseID)
    {
        int mode;
        HomeworkLogic homeworkLogic = new HomeworkLogic();

        // Deletion is allowed only when AllowEdit reports mode 0.
        homeworkLogic.AllowEdit(new Guid(exerciseID), out mode);
        if (mode == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 试卷模式的显示文字
    /// </summary>
    /// <param name="paperMode"></param>
    /// <returns>从int型转换成相应的字符串形态</returns>
    protected string getStringPaperMode(int paperMode)
    {
        // Mode 1 is random and 2 is fixed; other values show an undefined-type label.
        switch (paperMode)
        {
            case 1:
                return "随机";
            case 2:
                return "固定";
            default:
                return "未定义类型";
        }
    }
}
