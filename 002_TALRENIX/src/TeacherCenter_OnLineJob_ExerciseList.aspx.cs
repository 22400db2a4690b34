/*
 * Lists exercises for the signed-in teacher, filtered by university, course, exercise type and
 * paper mode. The dropdowns are filled on first load, with a CourseID query value preselecting its
 * university and course. Clicking the query button copies the chosen filters into view-state
 * properties. The pager calls getDataSource, which reads only those stored values, so changing a
 * dropdown alone does not filter the list until Query is clicked. Row commands either open course
 * assignment for an exercise or switch a course exercise's state between 0 and 1 and reload the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using System.Configuration;

public partial class TeacherCenter_OnLineJob_ExerciseList : System.Web.UI.Page
{
    /// <summary>
    /// Filter values live in view state so they survive postbacks; until a query or a CourseID
    /// parameter sets it, the course filter is 0.
    /// </summary>
    private int CourseID
    {
        get
        {
            if (this.ViewState["CourseID"]==null)
            {
                this.ViewState["CourseID"] = 0;
            }
            return (int)this.ViewState["CourseID"];
        }
        set
        {
            this.ViewState["CourseID"] = value;
        }
    }

    /// <summary>
    /// -1 matches the value of the "全部" (all) item added to the type and mode dropdowns, so the
    /// default filter means no restriction.
    /// </summary>
    private int ExerciseType
    {
        get
        {
            if (this.ViewState["ExerciseType"] == null)
            {
                this.ViewState["ExerciseType"] = -1;
            }
            return (int)this.ViewState["ExerciseType"];
        }
        set
        {
            this.ViewState["ExerciseType"] = value;
        }
    }

    private int PaperMode
    {
        get
        {
            if (this.ViewState["PaperMode"] == null)
            {
                this.ViewState["PaperMode"] = -1;
            }
            return (int)this.ViewState["PaperMode"];
        }
        set
        {
            this.ViewState["PaperMode"] = value;
        }
    }
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // The pager must be wired to the grid and data callback on every request so its paging
        // postbacks can rebind.
        this.PageSet1.pageInit(this.GridViewList,this.getDataSource);
        if (!this.Page.IsPostBack)
        {
            PageInit();
            // A CourseID parameter preselects its course: its university is selected first, the
            // course list is rebuilt for that university, and then the course is selected; in the
            // other order the course would not be in the list.
            if (Request.QueryString["CourseID"]!=null)
            {                
                this.CourseID = int.Parse(Request.QueryString["CourseID"]);
                Tb_e_Course tb_e_Course = new Tb_e_Course();
                Tb_e_CourseLogic tb_e_CourseLogic = new Tb_e_CourseLogic();
                tb_e_Course = tb_e_CourseLogic.GetById(CourseID);
                this.ddl_University.SelectedValue=tb_e_Course.UniversityCode;
                this.ddl_CourseData();
                this.ddl_CourseName.SelectedValue = CourseID.ToString();
 
            }

            // Loads the first page using the stored filter values.
            this.PageSet1.QueryChange();           
        }
        // Recomputed on each request so the Add link follows the course currently selected,
        // including after postbacks that changed it.
        this.btn_Add.NavigateUrl = string.Format("~/TeacherCenter/OnLineJob/Exercise/ExerciseInfoAdd.aspx?CourseID={0}", this.ddl_CourseName.SelectedValue);
    }

    private System.Collections.IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        Online_e_ExerciseLogic logic = new Online_e_ExerciseLogic();
        // pageIndex is 1-based; for page 3 with 20 rows per page, the logic is asked for rows
        // starting at offset 40.
        int beginIndex = (pageIndex - 1) * pageSize;
        System.Data.DataTable dt = logic.GetPagedList(beginIndex, pageSize, CourseID, ExerciseType, PaperMode, out totalRecords);
        // The provider wraps the table with the page index and size to produce the list the pager
        // binds.
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider provider = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);
        return provider.PageDataSource;

    }

    private void PageInit()
    {
        this.ddl_University.DataSource = new UniversityLogic().getUniversitysByTeacherID(TALRENIX.LMS.WebBase.WebSession.Teacher.TeacherID);
        this.ddl_University.DataValueField = "UniversityCode";
        this.ddl_University.DataTextField = "UniversityName";
        this.ddl_University.DataBind();
        // The change handler is called directly so the course and exercise type lists match the
        // first university as soon as the page opens.
        ddl_University_SelectedIndexChanged(this.ddl_University, EventArgs.Empty);
        
        this.ddl_PaperMode.DataSource = Online_e_ExerciseLogic.GePaperModeDataSource();
        this.ddl_PaperMode.DataValueField = "Value";
        this.ddl_PaperMode.DataTextField = "Text";
        this.ddl_PaperMode.DataBind();
        this.ddl_PaperMode.Items.Insert(0, new ListItem("全部", "-1"));
    }

    protected void ddl_University_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ddl_CourseData();

        // The type list is rebuilt on each university change, because the allowed types depend on
        // the university.
        this.ddl_ExerciseType.Items.Clear();
        // Both settings are plain strings tested with IndexOf, so matching is by substring: a
        // university listed there keeps only the types whose value occurs in the types setting,
        // and a code such as "1" also matches inside "10".
        foreach (ListItem item in Online_e_ExerciseLogic.GetExercieTypeDataSource())
        {
            //如果所选择的学校的FXL系统课程则不应显示某种练习类型
            if (System.Configuration.ConfigurationManager.AppSettings["OnLineJob.FXL.Universitys"].IndexOf(this.ddl_University.SelectedValue) != -1 && System.Configuration.ConfigurationManager.AppSettings["OnLineJob.FXL.ExerciseTypes"].IndexOf(item.Value) == -1)
            {
                continue;
            }
            this.ddl_ExerciseType.Items.Add(item);
        }
        // Inserted after filtering so "全部" (-1) always comes first and is never filtered out.
        this.ddl_ExerciseType.Items.Insert(0, new ListItem("全部", "-1"));
    }

    private void ddl_CourseData()
    {
        TeacherCourseLogic logic = new TeacherCourseLogic();
        System.Data.DataTable dt = logic.GetCourseListByUniversityAndTeacherID(TALRENIX.LMS.WebBase.WebSession.Teacher.TeacherID, this.ddl_University.SelectedValue);
        this.ddl_CourseName.Items.Clear();
        this.ddl_CourseName.DataSource = dt;
        this.ddl_CourseName.DataValueField = "CourseID";
        this.ddl_CourseName.DataTextField = "CourseName";
        this.ddl_CourseName.DataBind();
        // Keeps the Add link in step with the first course after the list is rebuilt.
        this.btn_Add.NavigateUrl = string.Format("~/TeacherCenter/OnLineJob/Exercise/ExerciseInfoAdd.aspx?CourseID={0}", this.ddl_CourseName.SelectedValue);
    }

    protected void Query_Click(object sender, EventArgs e)
    {
        // Without a course, for example a university with no courses for this teacher, the click
        // does nothing and the previous filters stay.
        if (string.IsNullOrEmpty(this.ddl_CourseName.SelectedValue))
        {
            return;
        }
        // The chosen values are copied into view state only here, and QueryChange then reloads the
        // grid with them.
        this.CourseID = int.Parse(this.ddl_CourseName.SelectedValue);
        this.ExerciseType = int.Parse(this.ddl_ExerciseType.SelectedValue);
        this.PaperMode = int.Parse(this.ddl_PaperMode.SelectedValue);
        this.PageSet1.QueryChange();
    }

    protected void lbtn_ExerciseCourseChoose_Command(object sender, CommandEventArgs e)
    {
        // BackUrl tells the course-choice page to return to this list.
        Response.Redirect(string.Format("ExerciseCourseChoose.aspx?ExerciseID={0}&BackUrl=ExerciseList", e.CommandArgument.ToString()));
    }

    protected void btn_State_OnCommand(object sender,CommandEventArgs e)
    {
        // CommandArgument carries the course exercise ID, and CommandName carries its current
        // state.
        int courseExerciseID = int.Parse(e.CommandArgument.ToString());
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        // State "1" is switched to 0 and any other value to 1; the grid is then reloaded so the
        // row shows the new state.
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
   
}
