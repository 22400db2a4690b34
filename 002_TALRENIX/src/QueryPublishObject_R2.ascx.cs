/*
 * Lets a teacher pick the courses a questionnaire is published to, and saves that choice as
 * publish records of resource type R2. Page_Load reads the Op and QueryID query-string values. On
 * first load it fills the filter dropdowns and, for view, add or modify, loads the courses already
 * published into DesCourses. Two ArrayLists kept in ViewState carry state between postbacks:
 * SourceCourses holds the search results and DesCourses holds the chosen courses. The add and
 * delete buttons change DesCourses, and OnPreRender then rebinds both grids from it. Publishing
 * replaces every stored R2 record for the questionnaire with one record per course in DesCourses,
 * then redirects.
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
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_R2 : System.Web.UI.UserControl
{
    #region 常量
    /// <summary>
    /// 问卷发布对象的类型
    /// </summary>
    private const string ResourceType = "R2";

    /// <summary>
    /// WHERE子句模版
    /// </summary>
    private const string WhereSQL
        = " AND [IsDelete]=0 AND [Status]=1 AND EndTime>=GETDATE() AND [CreateMan]='{0}'";

    /// <summary>
    /// OrderBy子句
    /// </summary>
    private const string OrderBySQL = " CreateTime DESC ";

    /// <summary>
    /// 统计查看页面URL格式
    /// </summary>
    private const string StatResultURLFormat = "~/Inquiry/StatResult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";

    /// <summary>
    /// 统计结果导出页面URL格式
    /// </summary>
    private const string StatResultExportURLFormat = "~/Inquiry/StatResultExport.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";

    /// <summary>
    /// 统计详情
    /// </summary>
    private const string SearchResultURLFormat = "~/TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Controlers/R2_searchresult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";

    #endregion 

    #region 私有成员变量

    /// <summary>
    /// Read again from the Op query-string value on every request; it is not kept between
    /// postbacks.
    /// </summary>
    private string cmd;

    /// <summary>
    /// Set from the query string on every request. "0" means the questionnaire is chosen in
    /// ddlQueryList instead. ddlQueryList_SelectedIndexChanged overwrites this value for the rest
    /// of that request only.
    /// </summary>
    private string queryID;

    private Tb_e_Query m_QueryEntity;

    #endregion 

    #region 属性
    /// <summary>
    /// 资源数据源
    /// </summary>
    private ArrayList SourceCourses
    {
        get
        {
            // Creates an empty list on first use so callers never get null.
            if (ViewState["SourceCourses"] == null)
            {
                ViewState["SourceCourses"] = new ArrayList();
            }
            return ViewState["SourceCourses"] as ArrayList;
        }
        set
        {
            ViewState["SourceCourses"] = value;
        }
    }

    /// <summary>
    /// 已选择数据源
    /// </summary>
    private ArrayList DesCourses
    {
        get
        {
            // The list object itself is stored in ViewState, so Add and Remove calls on the
            // returned list are saved with the page without setting the property again.
            if (ViewState["DesCourses"] == null)
            {
                ViewState["DesCourses"] = new ArrayList();
            }
            return ViewState["DesCourses"] as ArrayList;
        }
        set
        {
            ViewState["DesCourses"] = value;
        }
    }
    /// <summary>
    /// 返回URL
    /// </summary>
    public string ReturnUrl
    {
        get
        {
            if (ViewState["ReturnUrl"] == null)
            {
                ViewState["ReturnUrl"] = "~/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx";
            }
            return ViewState["ReturnUrl"].ToString();
        }
        set { ViewState["ReturnUrl"] = value; }
    }
    /// <summary>
    /// 教师信息
    /// </summary>
    public TeacherBaseInfo Teacher
    {
        get
        {
            // The session teacher is copied into ViewState once; later postbacks read the stored
            // copy and not the session.
            if (ViewState["Teacher"] == null)
                ViewState["Teacher"] = WebSession.Teacher;
            return (TeacherBaseInfo)ViewState["Teacher"];
        }
        set { ViewState["Teacher"] = value; }
    }
    /// <summary>
    /// 多选列表
    /// </summary>
    public string ListDisplay
    {
        get
        {
            // Holds a CSS display value; it is null until SwitchDisplay runs.
            return (string)ViewState["ListDisplay"];
        }
        set
        {
            ViewState["ListDisplay"] = value;
        }
    }
    /// <summary>
    /// 只读列表
    /// </summary>
    public string LabelDisplay
    {
        get
        {
            return (string)ViewState["LabelDisplay"];
        }
        set
        {
            ViewState["LabelDisplay"] = value;
        }
    }
    private void SwitchDisplay(int type)
    {
        // Both are hidden first, so at most one is shown. SwitchDisplay(1) shows the list,
        // SwitchDisplay(2) shows the label, and any other value leaves both hidden.
        ListDisplay = "display:none";
        LabelDisplay = "display:none";

        switch (type)
        {
            case 1:
                ListDisplay = "display:block";
                break;
            case 2:
                LabelDisplay = "display:block";
                break;
        }
    }
    #endregion 

    #region 事件响应
    protected void Page_Load(object sender, EventArgs e)
    {
        cmd = Request.QueryString["Op"];
        queryID = Request.QueryString["QueryID"];

        // Checked on every request, postbacks included, before any other work.
        if (string.IsNullOrEmpty(cmd)
            || string.IsNullOrEmpty(queryID))
        {
            throw new Exception("页面参数无效！");
        }

        // Later postbacks rebuild state from ViewState and do not reload from the database.
        if (!Page.IsPostBack)
        {
            SearchPartInit();

            switch (cmd.ToLower())
            {
                case "view":
                    // View mode is read-only. Making column 2 visible also lets
                    // gw_SendObject_RowDataBound fill in the statistics links.
                    btnPublish.Visible = false;
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    btnQuery.Enabled = false;
                    gw_SendObject.Columns[2].Visible = true;
                    LoadHistoryCourseList();
                    SwitchDisplay(2);
                    lblQueryName.Text = new Tb_e_QueryLogic().GetById(Convert.ToInt32(queryID)).QueryName;
                    break;
                case "add":
                    ddlQueryListBind();
                    btnPublish.Text = "添加";
                    // With queryID "0" the teacher picks the questionnaire from the dropdown list.
                    // Otherwise the questionnaire is fixed and its name is shown in a label.
                    if (queryID == "0")
                    {
                        SwitchDisplay(1);
                    }
                    else
                    {
                        SwitchDisplay(2);
                        btnPublish.ValidationGroup = "";
                        lblQueryName.Text = new Tb_e_QueryLogic().GetById(Convert.ToInt32(queryID)).QueryName;
                    }
                    LoadHistoryCourseList();
                    break;
                case "modify":
                    m_QueryEntity = new Tb_e_QueryLogic().GetById(Convert.ToInt32(queryID));
                    btnPublish.Text = "修改";
                    btnPublish.ValidationGroup = "";
                    LoadHistoryCourseList();
                    SwitchDisplay(2);
                    lblQueryName.Text = new Tb_e_QueryLogic().GetById(Convert.ToInt32(queryID)).QueryName;
                    break;
            }
        }
    }
    /// <summary>
    /// 问卷列表
    /// </summary>
    void ddlQueryListBind()
    {
        // Fetches every matching row as one page: index 0 with size int.MaxValue. Only
        // questionnaires that are not deleted, have status 1, have not passed their end time and
        // were created by the current teacher are listed, newest first.
        ddlQueryList.DataSource = new Tb_e_QueryLogic().GetPagedList(0, int.MaxValue, OrderBySQL, string.Format(WhereSQL, Teacher.LoginName));
        ddlQueryList.DataTextField = "QueryName";
        ddlQueryList.DataValueField = "QueryID";
        ddlQueryList.DataBind();
        // The placeholder has an empty value, which ddlQueryList_SelectedIndexChanged treats as
        // "no questionnaire".
        ddlQueryList.Items.Insert(0, new ListItem("请选择问卷", ""));
    }

    private void SearchPartInit()
    {
        int TeacherID = Teacher.TeacherID;
        UniversityLogic logic = new UniversityLogic();
        DataTable dataTable = logic.getUniversitysByTeacherID(TeacherID);
        UniversityCode.DataSource = dataTable;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        // An "all" entry with an empty value is offered only when the teacher has zero or several
        // universities. With exactly one university the course grid is filled at once.
        if (dataTable.Rows.Count != 1)
            UniversityCode.Items.Insert(0, new ListItem("全部", ""));
        else
        {
            GridViewDisplay();
        }
    }
    protected override void OnPreRender(EventArgs e)
    {
        // Runs after all click handlers, so both grids show the DesCourses state as those handlers
        // left it. The course search is also repeated on every request with the current filter
        // values.
        GridViewDisplay();
        gridViewDisplay2();
        base.OnPreRender(e);
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        GridViewDisplay();
    }
    private void GridViewDisplay()
    {
        TeacherCourseLogic logic = new TeacherCourseLogic();
        int teacherID = Teacher.TeacherID;
        string universityCode = UniversityCode.SelectedValue;
        string courseName = CourseName.Text;
        // Filters by the teacher, the selected university (empty for "all") and the course-name
        // text.
        DataTable dt = logic.getCourseListByInquiry(teacherID, universityCode, courseName);
        ArrayList list = new ArrayList();

        foreach (DataRow row in dt.Rows)
        {
            list.Add(new Course(Convert.ToInt32(row["CourseID"]), row["CourseName"].ToString()));
        }

        SourceCourses = list;
        gw_Course.DataSource = list;
        gw_Course.DataKeyNames = new string[] { "CourseID" };
        gw_Course.DataBind();
        // Rows for courses already in DesCourses are checked and disabled, so they cannot be added
        // twice. All other rows are unchecked and enabled. For example, if DesCourses holds course
        // 12, the row whose key is 12 shows checked and disabled. Because this runs in
        // OnPreRender, the checkboxes a user ticked are reset after every postback.
        for (int i = 0; i < gw_Course.Rows.Count; i++)
        {
            CheckBox checkBox = (CheckBox)gw_Course.Rows[i].Cells[0].FindControl("chkOption");
            // 初始化为 false
            checkBox.Checked = false;
            // 把 Enabled 属性设置为 true
            checkBox.Enabled = true;
            foreach (object obj in DesCourses)
            {
                Course c = (Course)obj;
                int courseID = c.CourseID;

                // IDs are compared as strings.
                if (courseID.ToString() == gw_Course.DataKeys[i].Values["CourseID"].ToString())
                {
                    checkBox.Checked = true;
                    checkBox.Enabled = false;
                    break;
                }
            }
        }
    }
    //将之前选择的发布对象赋值到发布对象列表中。
    private void LoadHistoryCourseList()
    {
        // Replaces DesCourses with the courses stored for queryID. Each stored ResourceCode is
        // parsed as a course ID, and the course and its university are looked up. The display name
        // is the course name followed directly by the university abbreviation. queryID must be
        // numeric, or Convert.ToInt32 throws.
        ArrayList courses = new ArrayList();
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        UniversityLogic logic2 = new UniversityLogic();
        foreach (Tb_r_QueryPublishObject info in new Tb_r_QueryPublishObjectLogic().GetQueryPublishObjectList("", ResourceType, Convert.ToInt32(queryID)))
        {
            int courseID = Convert.ToInt32(info.ResourceCode);
            Tb_e_Course course = logic.GetById(courseID);
            TALRENIX.LMS.BusinessEntities.Teaching.University uni = logic2.GetById(course.UniversityCode);
            courses.Add(new Course(courseID, string.Format("{0}{1}", course.CourseName, uni.UniversityAbbreviation)));
        }
        DesCourses = courses;

    }
    /// <summary>
    /// 选择发布对象数据列表加载
    /// </summary>
    private void gridViewDisplay2()
    {
        // Called from both click handlers and OnPreRender. Binding raises
        // gw_SendObject_RowDataBound for each row.
        gw_SendObject.DataSource = DesCourses;
        gw_SendObject.DataKeyNames = new string[] { "CourseID" };
        gw_SendObject.DataBind();
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The checkbox states read here are those posted by the user. The reset in GridViewDisplay
        // happens later, in OnPreRender.
        for (int i = 0; i < gw_Course.Rows.Count; i++)
        {
            CheckBox checkBox = (CheckBox)gw_Course.Rows[i].Cells[0].FindControl("chkOption");

            if (checkBox.Checked)
            {
                string courseID = gw_Course.DataKeys[i].Values["CourseID"].ToString();
                // Only &quot; is turned back into a quote; any other entity in the cell text is
                // kept as it stands.
                string courseName = gw_Course.Rows[i].Cells[1].Text.Replace("&quot;", "\"");
                bool isExisted = false;

                foreach (object course in DesCourses)
                {
                    if (courseID == ((Course)course).CourseID.ToString())
                    {
                        isExisted = true;
                        break;
                    }
                }

                // A course already chosen is skipped, so DesCourses holds each course ID at most
                // once.
                if (!isExisted)
                {
                    DesCourses.Add(new Course(Convert.ToInt32(courseID), courseName));
                }
            }
        }
        gridViewDisplay2();
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < gw_SendObject.Rows.Count; i++)
        {
            CheckBox checkBox = (CheckBox)gw_SendObject.Rows[i].Cells[0].FindControl("chk_select");

            if (checkBox.Checked)
            {
                string courseID = gw_SendObject.DataKeys[i].Values["CourseID"].ToString();
                string courseName = gw_SendObject.Rows[i].Cells[1].Text;

                foreach (object course in DesCourses)
                {
                    if (courseID == ((Course)course).CourseID.ToString())
                    {
                        // The break is needed because removing from an ArrayList inside its own
                        // foreach makes the enumerator throw on its next step.
                        DesCourses.Remove(course);
                        break;
                    }
                }
            }
        }
        gridViewDisplay2();

    }
    protected void btnPublish_Click(object sender, EventArgs e)
    {
        Tb_r_QueryPublishObject entity = null;
        Tb_r_QueryPublishObjectLogic logic = new Tb_r_QueryPublishObjectLogic();
        // With queryID "0" the ID comes from the dropdown list, so a real questionnaire must be
        // selected there. The empty placeholder value does not convert to an integer.
        int query_ID = Convert.ToInt32(queryID == "0" ? ddlQueryList.SelectedValue : queryID);
        // All existing R2 records for the questionnaire are deleted before the new ones are added.
        // A course removed from the list is therefore unpublished, and an empty DesCourses leaves
        // no R2 records at all.
        logic.Remove(query_ID, ResourceType);
        foreach (object course1 in DesCourses)
        {
            Course course = (Course)course1;
            // One record per course: the course ID as resource code, stamped with the current
            // time.
            entity = new Tb_r_QueryPublishObject(0, course.CourseID.ToString(), query_ID, ResourceType, DateTime.Now);
            logic.Add(entity);
        }
        Redirect();
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        Redirect();
    }
    /// <summary>
    /// 经过这个页面返回的响应
    /// </summary>
    private void Redirect()
    {
        // Both publish and back end here. Response.Redirect(string) also ends the current
        // response.
        Response.Redirect("~/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx");
    }


    protected void gw_SendObject_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Column 2 is made visible only in view mode, so in other modes the links are left unset.
        if (!gw_SendObject.Columns[2].Visible)
        {
            return;
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            HyperLink link = (HyperLink)e.Row.Cells[2].FindControl("lkView");
            //问卷统计结果查看。
            link.NavigateUrl = string.Format(StatResultURLFormat, queryID, ResourceType, ((Course)e.Row.DataItem).CourseID);
            link = (HyperLink)e.Row.Cells[2].FindControl("lkView1");
            //问卷统计结果导出。
            link.NavigateUrl = string.Format(StatResultExportURLFormat, queryID, ResourceType, ((Course)e.Row.DataItem).CourseID);
            
            link = (HyperLink)e.Row.Cells[2].FindControl("lkView2");
            //用户详情查看
            link.NavigateUrl = string.Format(SearchResultURLFormat, queryID, ResourceType, ((Course)e.Row.DataItem).CourseID);
        }

    }
    protected void ddlQueryList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This change lasts only for the current request; the next request reads QueryID "0" from
        // the query string again.
        queryID = ddlQueryList.SelectedValue;
        if (string.IsNullOrEmpty(queryID))
        {
            // An empty choice clears the selection. Otherwise the chosen questionnaire's stored
            // courses are loaded, so the next publish edits that list.
            DesCourses = new ArrayList();
            return;
        }
        LoadHistoryCourseList();
    }
    protected void gw_SendObject_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Uses the row's command argument as the resource code, together with the current queryID
        // and type R2.
        InquiryViewManager.DeleteStatResultView(Convert.ToInt32(queryID), ResourceType, e.CommandArgument.ToString());
    }
    #endregion 

    #region 属性
    /// <summary>
    /// Must be serializable because lists of it are stored in ViewState.
    /// </summary>
    [Serializable]
    public class Course
    {
        private string m_CourseName;
        private int m_courseID;

        public Course(int courseID, string courseName)
        {
            m_CourseName = courseName;
            m_courseID = courseID;
        }

        public String CourseName
        {
            get { return m_CourseName; }
            set { m_CourseName = value; }
        }

        public int CourseID
        {
            get { return m_courseID; }
            set { m_courseID = value; }
        }
    }
    #endregion 
}
