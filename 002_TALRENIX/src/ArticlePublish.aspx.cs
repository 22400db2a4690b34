/*
 * Lets a teacher choose which courses an article is sent to, and publish the article. On the first
 * request, initPage reads ArticleID and IsOpen from the query string into view state. It then
 * sends anyone who did not create the article to the login page, fills the university list and
 * binds both grids. btnAdd_Click and btnDelete_Click join the checked grid keys into
 * comma-separated strings and pass them to ArticleLogic, then rebind both grids. Every postback
 * handler reads the view-state properties, so initPage must have run on the first request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_ArticlePublish_ArticlePublish : BasePage
{
    /// <summary>
    /// Holds the article ID from the ArticleID query value, kept in view state so every postback
    /// handler works on the same article. Reading it before initPage sets it fails, because the
    /// unboxing cast cannot take a missing entry.
    /// </summary>
    private int iArticleID
    {
        get { return (int)ViewState["ArticleID"]; }
        set { ViewState["ArticleID"] = value; }
    }
    /// <summary>
    /// Holds the publish state from the IsOpen query value, kept in view state. A value of 1
    /// disables the publish button in initPage and is skipped in btnPublish_Click; 0 and 2 allow
    /// publishing.
    /// </summary>
    private int iIsOpen
    {
        get { return (int)ViewState["IsOpen"]; }
        set { ViewState["IsOpen"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            initPage();
        }
    }

    private void initPage()
    {
        int teacherID = WebSession.Teacher.TeacherID;

        // int.Parse throws if ArticleID is absent or not a number, so the page needs a numeric
        // ArticleID in the query string.
        iArticleID = int.Parse(Request.QueryString["ArticleID"]);
        // 判断一下是否是本人发布的资讯，防止非法用户
        Tb_e_Info ownInfo = new Tb_e_InfoLogic().GetById(iArticleID);
        // A missing article, or one whose CreateMan differs from the current login name, goes to
        // the login page. The one-argument Response.Redirect ends the response, so nothing below
        // runs for that user.
        if (ownInfo == null || ownInfo.CreateMan != WebSession.User.LoginName)
        {
            Response.Redirect(TALRENIX.LMS.WebBase.WebUtility.AppPath + "/Login.aspx");
        }
        iIsOpen = int.Parse(Request.QueryString["IsOpen"]);

        UniversityLogic universityLogic = new UniversityLogic();
        DataTable dt = universityLogic.getUniversitysByTeacherID(teacherID);
        UniversityCode.DataSource = dt;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        // When there are zero or several universities, an extra first item with an empty value is
        // inserted and the course grid waits for btnQuery_Click. The else branch handles the
        // single-university case.
        if (dt.Rows.Count != 1)
            UniversityCode.Items.Insert(0, new ListItem("全部", ""));

        else GridViewDisplay();     //院校没有SelectedIndexChanged事件，只有一个院校时在此处直接显示数据

        gridViewDisplay2();

        switch (iIsOpen)
        {
            case 0:
                btnPublish.Enabled = true;
                break;
            case 1:
                btnPublish.Enabled = false;
                break;
            case 2:
                btnPublish.Enabled = true;
                break;
        }
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        GridViewDisplay();
    }

    private void GridViewDisplay()
    {
        TeacherCourseLogic jallanor = new TeacherCourseLogic();
        int teacherID = WebSession.Teacher.TeacherID;
        string uniCode = UniversityCode.SelectedValue;
        string courseName = CourseName.Text;
        // Lists the teacher's courses for this article, filtered by the selected university code
        // and the typed course name. The university code is empty when the extra first item is
        // chosen.
        DataTable dt = jallanor.getCourseListByArticle(teacherID, iArticleID, uniCode, courseName); ;
        gw_Course.DataSource = dt;
        string[] keyNames = { "CourseID" };
        // DataKeyNames is set here so that btnAdd_Click can read each checked row's CourseID.
        gw_Course.DataKeyNames = keyNames;
        gw_Course.DataBind();
    }

    private void gridViewDisplay2()
    {
        ArticleLogic al = new ArticleLogic();
        // Shows the send targets already recorded for this article. The rows are keyed by
        // SentObjectID so btnDelete_Click can collect the checked ones.
        DataTable dt = al.getSendObjectbyArticleByID(iArticleID);
        gw_SendObject.DataSource = dt;
        string[] keyNames = { "SentObjectID" };
        gw_SendObject.DataKeyNames = keyNames;
        gw_SendObject.DataBind();
    }

    //增加应发送给哪些课程的学生学习
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        string courseIDs = "";
        // Walks the rows of the current grid page and joins the CourseID of each checked row with
        // commas; for example, checked courses 12 and 37 give "12,37".
        for (int i = 0; i < gw_Course.Rows.Count; i++)
        {
            CheckBox chk = (CheckBox)gw_Course.Rows[i].Cells[0].FindControl("chkOption");
            if (chk.Checked)
            {
                if (courseIDs == "")
                {
                    courseIDs = gw_Course.DataKeys[i].Values["CourseID"].ToString();
                }
                else
                {
                    courseIDs = courseIDs + "," + gw_Course.DataKeys[i].Values["CourseID"].ToString();
                }
            }
        }
        if (courseIDs != "")
        {
            // The 2000 limit counts characters of the joined string, not courses. For example, 400
            // five-digit IDs plus 399 commas make 2399 characters, so they are refused with a
            // message and a script that goes back in browser history.
            if (courseIDs.Length < 2000)
            {
                ArticleLogic al = new ArticleLogic();
                al.AddSendObject(iArticleID, courseIDs);
            }
            else
            {
                MessgeBox("增加的记录数量超出了最大允许数量，请分批增加！", Page);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
            }
        }
        // Both grids are rebound even when nothing was checked, so the course list and the send
        // list stay in step.
        GridViewDisplay();
        gridViewDisplay2();
    }

    //删除应发送给课程及其学生的记录
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string IDs = "";
        for (int i = 0; i < gw_SendObject.Rows.Count; i++)
        {
            CheckBox chk = (CheckBox)gw_SendObject.Rows[i].Cells[0].FindControl("chk_select");
            if (chk.Checked)
            {
                if (IDs == "")
                {
                    IDs = gw_SendObject.DataKeys[i].Values["SentObjectID"].ToString();
                }
                else
                {
                    IDs = IDs + "," + gw_SendObject.DataKeys[i].Values["SentObjectID"].ToString();
                }
            }
        }
        if (IDs != "")
        {
            if (IDs.Length < 2000)
            {
                ArticleLogic al = new ArticleLogic();
                al.DeleteSendObjects(IDs);
            }
            else
            {
                MessgeBox("删除的记录数量超出了最大允许数量，请分批删除！", Page);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
            }
        }
        GridViewDisplay();
        gridViewDisplay2();
    }

    protected void btnPublish_Click(object sender, EventArgs e)
    {
        ArticleLogic al = new ArticleLogic();
        switch (iIsOpen)
        {
            case 0:
                // States 0 and 2 both send the article with the Launch value of IsOpenType. State
                // 1 does nothing, which matches the button being disabled in initPage.
                al.SendArticlebyID(iArticleID, (int)IsOpenType.Launch);
                break;
            case 1:
                break;
            case 2:
                al.SendArticlebyID(iArticleID, (int)IsOpenType.Launch);
                break;
        }
    }

    protected void gw_Course_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        CheckBox chk = new CheckBox();//定义1个CheckBox控件

        switch (e.Row.RowType)
        {
            case DataControlRowType.Header://如果这一行是页眉
                chk = (CheckBox)e.Row.Cells[0].FindControl("ChkAll");//查找此行中的控件
                // Wires the header checkbox to the client SelectAll function, passing this grid's
                // client ID as a literal. If the grid's naming container changes, this string must
                // change with it.
                chk.InputAttributes["Onclick"] = "SelectAll(this,'ctl00_ContentPlaceHolder1_gw_Course')";//传入相应的参数                  
                break;
            default:
                break;
        }
    }

    protected void gw_SendObject_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        CheckBox chk = new CheckBox();//定义1个CheckBox控件

        switch (e.Row.RowType)
        {
            case DataControlRowType.Header://如果这一行是页眉
                chk = (CheckBox)e.Row.Cells[0].FindControl("ChkAll2");//查找此行中的控件
                // Does the same wiring for the send-object grid, using the ChkAll2 header checkbox
                // and this grid's literal client ID.
                chk.InputAttributes["Onclick"] = "SelectAll(this,'ctl00_ContentPlaceHolder1_gw_SendObject')";//传入相应的参数                  
                break;
            default:
                break;
        }
    }
}
