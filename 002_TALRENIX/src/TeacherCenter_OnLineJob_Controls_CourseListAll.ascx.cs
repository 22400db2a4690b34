/*
 * Lets a teacher filter their courses by university and name and tick several of them, building a
 * comma-separated list of the chosen course IDs. The university list and course grid are bound on
 * the first load, and the grid is bound again by the query button; each rebind clears the
 * selection. Row and header checkboxes add or remove IDs in the view-state string
 * CourseChooseListString. GetCourseChooseListString returns that string without its leading comma
 * for the host page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teacher;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.OnlineJob;

public partial class TeacherCenter_OnLineJob_Controls_CourseListAll : System.Web.UI.UserControl
{
    /// <summary>
    /// Holds the chosen IDs, each preceded by a comma, for example ",3,7". It reads as empty when
    /// unset.
    /// </summary>
    public string CourseChooseListString
    {
        get 
        {
            if (ViewState["CourseChooseListString"] == null)
            {
                ViewState["CourseChooseListString"] = "";
            }
            return ViewState["CourseChooseListString"].ToString(); 
        }

        set 
        {
            ViewState["CourseChooseListString"] = value; 
        }
    }

    //已经配置过的作业
    public Guid ExerciseID
    {
        // The host must assign this before the first load. The unboxing cast fails when the
        // view-state entry is absent.
        get 
        {
            return (Guid)ViewState["ExerciseID"];
        }

        set 
        {
            ViewState["ExerciseID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitUniversity();
            InitCourseListAll();            
        }        
    }

    /// <summary>
    /// 初始化大学信息
    /// </summary>
    private void InitUniversity()
    {
        int iTeacherID = WebSession.Teacher.TeacherID;

        DataTable dt;
        UniversityLogic logic = new UniversityLogic();

        dt = logic.getUniversitysByTeacherID(iTeacherID);
        UniversityCode.DataSource = dt;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        //当教师可以所有大学课程时，添加全部
        if (dt.Rows.Count > 1)
        {
            UniversityCode.Items.Insert(0, new ListItem("全部", ""));
        }
    }

    private void InitCourseListAll()
    {
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        int iTeacherID = WebSession.Teacher.TeacherID;
        string strUniversityCode = UniversityCode.SelectedValue;
        string strCourseName = CourseName.Text;
        // The query uses the current university and name filters plus ExerciseID.
        DataTable dt = logic.GetTeacherCourseListAll(iTeacherID, strUniversityCode, strCourseName, ExerciseID);
        gw_Course.DataSource = dt;
        gw_Course.DataKeyNames = new string[] {"CourseID"};
        gw_Course.DataBind();

        // Rebinding replaces the rows with unticked checkboxes, so the stored selection is cleared
        // to match.
        CourseChooseListString = "";
    }

    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string stringId = string.Empty;
        // Checkbox → cell → row: the checkbox must sit directly in a grid cell for this cast to
        // reach the row.
        GridViewRow gvr = (GridViewRow)((CheckBox)sender).Parent.Parent;
        stringId = "," + gw_Course.DataKeys[gvr.RowIndex].Values["CourseID"].ToString();

        if (((CheckBox)sender).Checked)
        {
            CourseChooseListString += stringId;
        }
        else
        {
            // A comma is appended so that the last ID also has a trailing comma. For example,
            // removing 7 from ",3,7" turns ",3,7," into ",3,", and dropping the final character
            // gives ",3".
            string chooseList = (CourseChooseListString + ",").Replace(stringId + ",", ",");
            CourseChooseListString = chooseList.Substring(0, chooseList.Length - 1);
        }
    }

    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {                
        // The selection is rebuilt from scratch. Ticking adds every row's ID in grid order, and
        // unticking leaves the selection empty.
        CourseChooseListString = "";
        string stringId = string.Empty;
        for (int i = 0; i < gw_Course.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)gw_Course.Rows[i].FindControl("ChkOption");
            if (((CheckBox)sender).Checked)
            {
                ChkOption.Checked = true;
                stringId = "," + gw_Course.DataKeys[i].Values["CourseID"].ToString();
                 CourseChooseListString += stringId;
            }
            else
            {
                ChkOption.Checked = false;
            }
        }
    }

    public string GetCourseChooseListString()
    {
        string strCourseChooseList = CourseChooseListString;
        // Strips only the leading comma, so ",3,7" becomes "3,7". An empty selection returns
        // empty.
        if (!string.IsNullOrEmpty(CourseChooseListString) && CourseChooseListString.Substring(0, 1) == ",")
        {
            strCourseChooseList = CourseChooseListString.Substring(1, CourseChooseListString.Length - 1);
        }
        return strCourseChooseList;
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        InitCourseListAll();
    }
}
