/*
 * Article statistics for the logged-in teacher, filtered by column, title, campus, course, info
 * level, article type and date range, with an Excel export. The first load fills the column list,
 * the teacher's campuses and that campus's courses, and stores the teacher and its ID in
 * ViewState. Changing campus rebuilds the course list. Choosing a column enables the article-type
 * list only for "C02". initParm gathers the filters. QueryData and btnOutput_Click both fetch the
 * full result with them. QueryData then pages that result in memory, while the export binds all of
 * it.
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
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;

public partial class TeacherCenter_TeacherQuery_Bulletin_infoStatic : System.Web.UI.Page
{
    /// <summary>
    /// Held in ViewState so the campus-change postback can reload courses for the same teacher.
    /// </summary>
    private TeacherBaseInfo Teacher
    {
        get { return (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request, before event handlers, so paging and the query button have
        // a data source.
        PageSet1.pageInit(gw_Article, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            initPage();
        }
    }

    /// <summary>
    /// 页面初始化
    /// </summary>
    private void initPage()
    {
        Teacher = WebSession.Teacher;

        Tb_e_ArticleColumnsLogic columnLogic = new Tb_e_ArticleColumnsLogic();

        ColumnCode.DataSource = columnLogic.GetAll();
        ColumnCode.DataValueField = "ColumnCode";
        ColumnCode.DataTextField = "ColumnName";
        ColumnCode.DataBind();
        ColumnCode.Items.Insert(0, new ListItem("全部", ""));

        // Starts disabled; ColumnCode_SelectIndexChanged enables it only when column "C02" is
        // chosen.
        ArticleType.Enabled = false;
        //默认的教师ID
        int iTeacherID = Teacher.TeacherID;
        //保存教师的值ID
        ViewState["TeacherID"] = iTeacherID;
        //取得登录教师所讲授课程所属的校区信息
        UniversityLogic universityLogic = new UniversityLogic();
        DataTable dtUniversity = universityLogic.getUniversitysByTeacherID(iTeacherID);
        UniversityCode.DataSource = dtUniversity;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        //根据选择的校区信息，带出相关课程类表
        string sUniversityCode = UniversityCode.SelectedValue;
        // Fills the course list for whichever campus the bind selected first.
        initCourseInfo(iTeacherID, sUniversityCode);
        BeginDate.Attributes.Add("readonly", "");
        EndDate.Attributes.Add("readonly", "");
    }
    private void initCourseInfo(int iTeacherID, string strUniversityCode)
    {
        // An empty campus code clears the courses, leaving only the "全部" entry added below.
        if (strUniversityCode == "")
        {
            CourseID.Items.Clear();
        }
        else
        {
            TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();
            DataTable dtCourse = teacherCourseLogic.GetCourseListByUniversityAndTeacherID(iTeacherID, strUniversityCode);
            CourseID.DataSource = dtCourse;
            CourseID.DataValueField = "CourseID";
            CourseID.DataTextField = "CourseName";
            CourseID.DataBind();
        }
        // The placeholder's value is "0" rather than empty, so the Convert.ToInt32 in initParm
        // gets a number even when no course is picked.
        CourseID.Items.Insert(0, new ListItem("全部", "0"));
    }
    /// <summary>
    /// 重新选择校区
    /// </summary>
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        string strUniversityCode = UniversityCode.SelectedValue;
        initCourseInfo(Teacher.TeacherID, strUniversityCode);
    }
    

    /// <summary>
    /// 查询按钮
    /// </summary>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        Hashtable ht = initParm();

        ArticleLogic l = new ArticleLogic();
        // The backend returns every match, so the total is the row count and the page is cut out
        // afterwards.
        DataTable dt = l.GetArticlesStatic(ht);

        totalRecords = dt.Rows.Count;

        int index = pageIndex;
        int size = pageSize;
        PageDataSourceProvider pds = new PageDataSourceProvider(dt, index, size);

        return pds.PageDataSource;
    }

    private Hashtable initParm()
    {
        int iTeacherID = (int)this.ViewState["TeacherID"];
        string columnCode = ColumnCode.SelectedValue;
        string mainHead = MainHead.Text;
        string universityCode = UniversityCode.SelectedValue;
        string infoLevel1 = infoLevel.SelectedValue;
        // "全部" gives course ID 0 here.
        int courseID = Convert.ToInt32(CourseID.SelectedValue);
        DateTime beginDate, endDate;
        // ArticleType values must parse as integers; when disabled, the list holds its first item
        // because of the reset in ColumnCode_SelectIndexChanged.
        int articleTypeID = Convert.ToInt32(ArticleType.SelectedValue);
        // An empty box means 1900-01-01; typed text is parsed with Convert.ToDateTime under the
        // current culture and throws FormatException if unreadable.
        if (BeginDate.Text == "")
        {
            beginDate = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            beginDate = Convert.ToDateTime(BeginDate.Text);
        }

        if (EndDate.Text == "")
        {
            System.DateTime today = DateTime.Today;
            // Today at midnight plus one day, so all of today's articles fall inside the range.
            endDate = today.AddDays(1);
        }
        else
        {
            endDate = Convert.ToDateTime(EndDate.Text);
        }
        
        // Unlike the string-based filter, dates go to the backend as DateTime values.
        Hashtable ht = new Hashtable
        { 
              { "ColumnCode", columnCode }            
            , { "MainHead", mainHead }
            , {"UniversityCode", universityCode}
            , {"InfoLevel", infoLevel1}
            , {"courseID",  courseID}
            ,{"BeginDate", beginDate}
            ,{"EndDate", endDate}
            , { "TeacherID", iTeacherID } 
            ,{"ArticleTypeID",articleTypeID }
        };

        return ht;
    }

    /// <summary>
    /// 对值进行URL编码
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    protected string getEncode(string source)
    {
        // Server.UrlEncode escapes reserved characters and turns spaces into "+".
        return Server.UrlEncode(source);
    }

    protected void btnOutput_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();

        ArticleLogic l = new ArticleLogic();
        // Same filters and same full result as QueryData, but all of it is bound to gw_Export, so
        // the file is not limited to the visible page.
        DataTable dt = l.GetArticlesStatic(ht);
        // 指定报表数据源并绑定
        gw_Export.DataSource = dt;
        gw_Export.DataBind();
        WebUtility.ExportToExcel("Article.xls", this.gw_Export);

    }

    public override void VerifyRenderingInServerForm(Control control)
    {

        // Controls of gw_Article's type skip the base check and may render outside a server form;
        // every other control keeps the normal check.
        if (!control.GetType().Equals(gw_Article.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }

    /// <summary>
    /// 二级知识
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ColumnCode_SelectIndexChanged(object sender, EventArgs e)
    {
        // Any column other than "C02" resets the article type to its first item and locks it, so a
        // choice made under "C02" is not sent with another column.
        if (ColumnCode.SelectedValue != "C02")
        {
            ArticleType.SelectedIndex = 0;
            ArticleType.Enabled = false;
        }
        else
        {
            ArticleType.Enabled = true;
        }
    }
}
