/*
 * Lists the courses a teacher can pick for an offline job, filtered by university and course name,
 * and keeps the ticked CourseID values as a comma-prefixed string in ViewState. First load fills
 * the university list for the teacher in WebSession and binds the course grid. btnQuery_Click
 * rebinds the grid with the current filters. Single and select-all checkboxes edit the string, and
 * GetCourseChooseListString returns it without the leading comma.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_OfflineJob_Controls_CourseListAll : System.Web.UI.UserControl
{
    protected DropDownList UniversityCode;
    protected TextBox CourseName;
    protected Button btnQuery;
    protected GridView gw_Course;
    protected CheckBox ChkAll;
    protected CheckBox ChkOption;

    //课程选中列表字符串,逗号分隔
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
        set { ViewState["CourseChooseListString"] = value; }
    }
    // 作业ID
    public int JobID
    {
        // Unlike CourseChooseListString, this getter has no default: reading JobID before anything
        // stored it unboxes null and throws. The host must therefore set it before this control's
        // first load binds the grid.
        get
        {
            return (int)ViewState["JobID"];
        }
        set { ViewState["JobID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitUniversity();
            //绑定数据
            InitCourseListAll();
        }
    }
    /// <summary>
    /// 初始化下拉列表中的院校
    /// </summary>
    private void InitUniversity()
    {
        int teacherID = WebSession.Teacher.TeacherID;
        UniversityLogic logic = new UniversityLogic();
        DataTable dt = logic.getUniversitysByTeacherID(teacherID);
        UniversityCode.DataSource = dt;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();

        // The empty-valued 'all' entry is offered only when the teacher has more than one
        // university. With a single university, that one stays selected and filters the list.
        if (dt.Rows.Count > 1)
        {
            UniversityCode.Items.Insert(0, new ListItem("全部", ""));
        }
    }
    private void InitCourseListAll()
    {
        //绑定数据
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        int teacherID = WebSession.Teacher.TeacherID;
        // An empty SelectedValue, from the 'all' entry, is passed on unchanged.
        string universityCode = UniversityCode.SelectedValue;
        string courseName = CourseName.Text;
        DataTable dt = logic.GetTeacherCourseListAll(teacherID, universityCode, courseName, JobID);
        gw_Course.DataSource = dt;
        // Data keys are set here in code, before DataBind captures them, so the checkbox handlers
        // can read DataKeys[...]["CourseID"].
        string[] KeyName = { "CourseID" }; 
        gw_Course.DataKeyNames = KeyName;
        // Binding unticks every row, so the selection string is emptied right after to stay in
        // step.
        gw_Course.DataBind();

        //再次初始化选中列表字符串
        //未包含字符串
        CourseChooseListString = "";
    }
    /// <summary>
    /// 复选框改变选定状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        //加入时加入逗号，删除时也删除逗号，然后对左角标为“，”时，截取首字母。
        string userSelect = string.Empty;

        // The row is reached as the checkbox's grandparent, through its cell.
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        userSelect = "," + gw_Course.DataKeys[row.RowIndex].Values["CourseID"].ToString();

        // Checking appends ',id'. Unchecking pads with a comma so ',7,' only matches the whole id
        // 7, removes it, and trims the padding, e.g. ',7,70' becomes ',70'.
        if (((CheckBox)sender).Checked)
        {
            //累加，认购就累加其字符串
            CourseChooseListString += userSelect;
        }
        else
        {
            ////非认购信息就不添加到字符中，且并重新把选中列表字符串中相关字符串删除。
            CourseChooseListString = (CourseChooseListString + ",").Replace(userSelect + ",", ",").TrimEnd(',');
        }
    }
    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        //先清空
        CourseChooseListString = "";

        string userSelect = string.Empty;

        // The list is rebuilt from scratch, so select-all never duplicates ids. Unticking it
        // leaves the list empty.
        for (int i = 0; i < gw_Course.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)gw_Course.Rows[i].FindControl("ChkOption");

            if (((CheckBox)sender).Checked)
            {
                chkOption.Checked = true;
                userSelect = "," + gw_Course.DataKeys[i].Values["CourseID"].ToString();

                CourseChooseListString += userSelect;

            }
            else
            {
                chkOption.Checked = false;
            }
        }
    }
    /// <summary>
    /// 取出CourseChooseListString字符串
    /// </summary>
    /// <returns></returns>
    public string GetCourseChooseListString()
    {
        /*******************************************************************************
        * 如果CourseChooseListString第一位为“，”，则去掉该逗号。 
        ********************************************************************************/
        string courseChooseListString = CourseChooseListString;
        // Only a leading comma is removed: ',7,70' gives '7,70'.
        if (!string.IsNullOrEmpty(CourseChooseListString) && CourseChooseListString.Substring(0, 1) == ",")
        {
            courseChooseListString = CourseChooseListString.Substring(1, CourseChooseListString.Length - 1);
        }
        return courseChooseListString;
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        //绑定数据
        InitCourseListAll();
    }
}
