/*
 * Shows the teaching-plan information for a chosen slave course of the master course whose ID
 * comes in the query string. The first load turns that ID into a heading built from the master
 * course and a drop-down of its slave courses. A missing or failing ID leaves the list empty. The
 * query button and the paging handlers call GridViewDisplay, which fetches and binds the data
 * afresh each time and adds a summary cell to the pager row. The back button returns to
 * CourseInfo.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.WebBase;




public partial class TeacherCenter_TeacherQuery_CourseInfo_SlaveCourseInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseID"] != null)
            {
                string iMasterCourseID = Request.QueryString["CourseID"].ToString();

                // The catch covers both a non-numeric ID and any exception raised while loading
                // course data; either way the course list is emptied.
                try
                {
                    int iMasterCoID = Convert.ToInt32(iMasterCourseID);
                    initPage(iMasterCoID);
                }
                catch
                {
                    this.CourseID.Items.Clear();
                }
            }
            else
            {
                this.CourseID.Items.Clear();
            }
        }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    private void initPage(int iMasterCourseID)
    {        
        //课程初始化
        initCourseInfo(iMasterCourseID);
    }
    /// <summary>
    /// 课程初始化
    /// </summary>
    /// <param name="iMasterCourseID"></param>
    private void initCourseInfo(int iMasterCourseID)
    {
        TeacherCourseLogic courseLogic = new TeacherCourseLogic();
        // The master course supplies only the heading; the slave course rows fill the drop-down.
        DataTable dtMasterCourse = courseLogic.GetCourseDetail(iMasterCourseID);
        DataTable dtSlaveCourse = courseLogic.GetSlaveCourseDetail(iMasterCourseID);

        if (dtMasterCourse.Rows.Count > 0)
        {
            // Only the first master row is used, and its campus and course names are joined
            // straight into the literal's HTML.
            Literal1.Text = "<font size=2 color=blue>" + dtMasterCourse.Rows[0]["UniversityName"] + " "
                + dtMasterCourse.Rows[0]["CourseName"] + " 从课程信息查询：";
        }
        else
        {
            Literal1.Text = "";
        }

        CourseID.DataSource = dtSlaveCourse;
        CourseID.DataValueField = "CourseID";
        CourseID.DataTextField = "SlaveCourseName";
        CourseID.DataBind();
        // Value "0" marks no choice; GridViewDisplay shows an alert instead of querying when it is
        // selected.
        CourseID.Items.Insert(0, new ListItem("请选择", "0"));
    }
    /// <summary>
    /// 分页查询选项
    /// </summary>
    protected void gw_Course_PageIndexChanged(object sender, EventArgs e)
    {
        GridViewDisplay();
    }
    protected void gw_Course_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView senderGridView = (GridView)sender;
        int pageIndex = 0;
        // A page index of -1 is handled as a jump typed into the pager's PageGoIndexArticle box,
        // which counts from 1.
        if (e.NewPageIndex == -1)
        {
            GridViewRow pager = senderGridView.BottomPagerRow;
            if (pager != null)
            {
                TextBox pageGo = (TextBox)pager.FindControl("PageGoIndexArticle");
                if (pageGo != null)
                {
                    if (int.TryParse(pageGo.Text, out pageIndex))
                    {
                        pageIndex--;
                    }
                    else
                    {
                        e.Cancel = true;
                        GridViewDisplay();
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    GridViewDisplay();
                    return;
                }
            }
        }
        else
        {
            pageIndex = e.NewPageIndex;
        }

        // Clamps into range: with 3 pages, a typed 9 becomes index 2 and a typed 0 becomes 0.
        pageIndex = (pageIndex < 0) ? 0 : pageIndex;
        pageIndex = (pageIndex >= senderGridView.PageCount) ? senderGridView.PageCount - 1 : pageIndex;
        senderGridView.PageIndex = pageIndex;
    }
    /// <summary>
    /// 查询按钮
    /// </summary>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        GridViewDisplay();
    }

    /// <summary>
    /// 数据载入
    /// </summary>
    private void GridViewDisplay()
    { 
        // The whole result is fetched again on each call; the grid does its own paging over it.
        int iCourseID = Convert.ToInt32(CourseID.SelectedValue);
        if (iCourseID != 0)
        {
            //查询课程信息
            TeacherQueryLogic logicTeacherQuery = new TeacherQueryLogic();
            DataTable dt = logicTeacherQuery.GetTeachPlanCourseInfo(iCourseID);
            // The page size is set before binding, so PageCount below reflects
            // WebUtility.PageSize.
            gw_Course.PageSize = WebUtility.PageSize;
            gw_Course.DataSource = dt;
            gw_Course.DataBind();
            //添加底部行自动生成信息
            if (dt.Rows.Count > 0 && gw_Course.BottomPagerRow != null)
            {
                TableCell tcCont = new TableCell();
                tcCont.ColumnSpan = 4;
                tcCont.HorizontalAlign = HorizontalAlign.Left;
                System.Text.StringBuilder querystr = new System.Text.StringBuilder();
                // For example, 23 rows with a page size of 10 viewed on the second page read "共 23
                // 条记录 第2页 / 共3页".
                querystr.Append("&nbsp;&nbsp;&nbsp;&nbsp;共 " + (dt.Rows.Count).ToString() + " 条记录");
                querystr.Append("&nbsp;&nbsp;&nbsp;&nbsp;第" + (gw_Course.PageIndex + 1).ToString());
                querystr.Append("页 / 共" + gw_Course.PageCount + "页");
                tcCont.Controls.Add(new LiteralControl(querystr.ToString()));
                // Inserted at position 0, so the summary sits before the existing pager content.
                gw_Course.BottomPagerRow.Controls.AddAt(0, tcCont);
            }
        }
        else
        {
            // Registered with an empty key, the alert asks the user to choose a course.
            ClientScript.RegisterStartupScript(GetType(), "", "<script language='jscript'>alert('请选择课程！')</script>");
        }
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        Redirect();
    }
    /// <summary>
    /// 重定向
    /// </summary>
    private void Redirect()
    {
        // Goes back to the course query page, which starts fresh from its first load.
        Response.Redirect("~/TeacherCenter/TeacherQuery/CourseInfo/CourseInfo.aspx"); 
    }


    /// <summary>
    /// 通过对应代码得到对应名称
    /// </summary>
    /// <param name="universitycode"></param>
    /// <returns></returns>
    protected string GetUniversityNameByCode(string universitycode)
    {
      // Creates a new UniversityLogic on each call to look up a campus name by its code.
      UniversityLogic clsUniversity = new UniversityLogic();
      return clsUniversity.GetNameByCode(universitycode);
    }


}
