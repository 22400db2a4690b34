/*
 * Article statistics for the logged-in teacher, filtered by column, title text and date range,
 * paged by the backend and exportable to Excel. On every request, Page_Load registers QueryData
 * with PageSet1. The first load keeps the teacher and its ID in ViewState, fills the column list
 * and makes the date boxes read-only. initParm builds one filter Hashtable from the controls and
 * ViewState. QueryData uses it for a single page, and btnOutput_Click uses it for every row.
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
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_TeacherQuery_Bulletin_InfoStaticCyriFen : System.Web.UI.Page
{
    private TeacherBaseInfo Teacher {
        get { return  (TeacherBaseInfo)ViewState["Teacher"]; }
        set { ViewState["Teacher"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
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
        // The empty-valued "全部" entry is inserted first, so it is the default selection.
        ColumnCode.Items.Insert(0, new ListItem("全部", ""));

         //默认的教师ID
        int iTeacherID = Teacher.TeacherID;
        //保存教师的值ID
        ViewState["TeacherID"] = iTeacherID;
        // Adds the HTML readonly attribute only in the browser; the server still reads whatever
        // Text posts back.
        BeginDate.Attributes.Add("readonly", "");
        EndDate.Attributes.Add("readonly", "");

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
        // pageIndex counts from 1 here: page 3 with a size of 20 starts at row 40.
        int iStartRowIndex = ((pageIndex-1) * pageSize);

        Hashtable ht = initParm();

        ArticleLogic l = new ArticleLogic();
        // The backend returns only that slice and reports the full match count through
        // totalRecords.
        DataTable dt = l.GetArticlesStatic_GP(ht, iStartRowIndex, pageSize, out totalRecords);

        TALRENIX.LMS.Controls.Public.PageDataSourceProvider pds = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dt, pageIndex, pageSize);

        return pds.PageDataSource;
    }

    private Hashtable initParm()
    {
        int iTeacherID = (int)this.ViewState["TeacherID"];
        string columnCode = ColumnCode.SelectedValue;
        string mainHead = MainHead.Text;
       
        string strBeginDate;
        string strEndDate;

        // Only an exactly empty box gets the 1900-01-01 default; whitespace-only text goes to the
        // else branch and is passed on trimmed to "".
        if (BeginDate.Text == "" && string.IsNullOrEmpty(BeginDate.Text.Trim()))
        {
            strBeginDate = "1900-01-01";
        }
        else
        {
            strBeginDate = BeginDate.Text.Trim();
        }

        if (EndDate.Text == "" && string.IsNullOrEmpty(EndDate.Text.Trim()))
        {
            System.DateTime today = DateTime.Today;
            System.DateTime tomorrow = today.AddDays(1);
            // The default end is tomorrow at midnight, so articles from today fall inside the
            // range; ToString formats it with the server's current culture.
            strEndDate = tomorrow.ToString();
        }
        else
        {
            strEndDate = EndDate.Text.Trim();
        }
        
        // Dates travel as strings here, exactly as typed or defaulted above.
        Hashtable ht = new Hashtable
        { 
              { "ColumnCode", columnCode }            
            , { "MainHead", mainHead }
            , {"BeginDate", strBeginDate}
            ,{"EndDate", strEndDate}
            , { "TeacherID", iTeacherID }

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
        //--------全部数据使用用来导出Excel----------
        int totalRecords = 0;
        Hashtable ht = initParm();

        ArticleLogic l = new ArticleLogic();
        // Start row 0 with int.MaxValue as the size asks for every matching row in one call; the
        // returned count is not used.
        DataTable dt = l.GetArticlesStatic_GP(ht, 0, int.MaxValue, out totalRecords);
        // 指定报表数据源并绑定
        gw_Export.DataSource = dt;
        gw_Export.DataBind();
        // gw_Export is bound separately from gw_Article, so the file holds every match rather than
        // the page on screen.
        WebUtility.ExportToExcel("Article.xls", this.gw_Export);

    }

    public override void VerifyRenderingInServerForm(Control control)
    {

        // Controls of gw_Article's type skip the base check, so they can render without sitting
        // inside a server form; every other control keeps the normal check.
        if (!control.GetType().Equals(gw_Article.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }
    
}
