/*
 * Lets a teacher search articles filtered by their own login name, plus university, column, type,
 * title and a date range, then set a new deadline on the checked ones. Page_Load fills the
 * dropdowns and the default dates on the first request. btnQuery_Click builds a filter Hashtable
 * in initParm and binds the result in InitList, which shows the change controls only when rows
 * come back. btnChange_Click joins the checked ArticleIDs and passes them, with the new date, the
 * teacher's login name and a text record of the filters, to ModDeadLine, then reruns the query.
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
using TALRENIX.LMS.BusinessLogic.ArticlePublish;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.Controls.Public;
using System.Resources;


public partial class TeacherCenter_ArticlePublish_ModifyDeadline : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // InitArticleColumns must run before InitArticleType, because InitArticleType reads
            // the column list's selected value.
            InitUniversity();
            InitArticleColumns();
            InitArticleType();
            // Defaults the range to today through tomorrow, written in the current culture's long
            // date format, which initParm later parses back.
            txtBeginDate.Text = System.DateTime.Now.ToLongDateString();
            txtEndDate.Text = System.DateTime.Now.AddDays(1).ToLongDateString();
        }
    }

    private void InitUniversity()
    {
        UniversityLogic logic = new UniversityLogic();
        DataTable dt = logic.getUniversitysByTeacherID(WebSession.Teacher.TeacherID);    
        ddlUniversity.DataSource = dt;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();
        // An extra first item with an empty university code is inserted ahead of the teacher's
        // universities.
        ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

    private void InitArticleColumns()
    {
        DictionaryLogic logic = new DictionaryLogic();
        DataTable dt = logic.GetDictionary("vw_ArticleColumns");//取信息栏目
        ddlArticleColumns.DataSource = dt;
        ddlArticleColumns.DataValueField = "ColumnCode";
        ddlArticleColumns.DataTextField = "ColumnName";
        ddlArticleColumns.DataBind();
    }

    //当信息栏目改变时重新初始化资料类型
    protected void ddlArticleColumns_SelectedIndexChanged(object sender, EventArgs e)
    {
        InitArticleType();
    }

    //当信息栏目值改变时重新初始化资料类型
    private void InitArticleType()
    {
        // Column C01 gets a single type item with value -1. Column C02 gets the dictionary types
        // plus an item with value 99 at the top. Any other column leaves the type list as it was.
        DictionaryLogic logic = new DictionaryLogic();
        //如果是公告栏目
        if (ddlArticleColumns.SelectedValue == "C01")
        {
            ddlArticleType.Items.Clear();
            ddlArticleType.Items.Insert(0, new ListItem("公告", "-1"));
        }
        //如果是通知栏
        if (ddlArticleColumns.SelectedValue == "C02")
        {
            ddlArticleType.Items.Clear();
            DataTable dt = logic.GetDictionary("vw_ArticleType");//取资料类型
            ddlArticleType.DataSource = dt;
            ddlArticleType.DataValueField = "ArticleTypeID";
            ddlArticleType.DataTextField = "ArticleTypeName";
            ddlArticleType.DataBind();
            ddlArticleType.Items.Insert(0, new ListItem("全部", "99"));
        }
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        InitList();
    }

    /// <summary>
    /// 设置查询条件
    /// </summary>
    /// <returns>返回条件构成的hashtable</returns>
    private Hashtable initParm()
    {
        string columnCode = ddlArticleColumns.SelectedValue;
        string articleType = ddlArticleType.SelectedValue;
        string mainHead = txtMainHead.Text;
        DateTime beginDate;
        // An empty or unreadable begin date becomes 1900-01-01, and an empty or unreadable end
        // date becomes tomorrow, so the query always gets both bounds.
        if (txtBeginDate.Text == "")
            beginDate = Convert.ToDateTime("1900-01-01");
        else if (!DateTime.TryParse(txtBeginDate.Text, out beginDate))
            beginDate = Convert.ToDateTime("1900-01-01");
        DateTime endDate;
        if (txtEndDate.Text == "")
            endDate = DateTime.Today.AddDays(1);
        else if (!DateTime.TryParse(txtEndDate.Text, out endDate))
            endDate = DateTime.Today.AddDays(1);
        // ArticleTypeID goes through int.Parse, so the type list needs a numeric selected value,
        // such as -1, 99 or a dictionary ID.
        Hashtable ht = new Hashtable
        {
            {"ColumnCode",columnCode},
            {"MainHead",mainHead},
            {"BeginDate",beginDate},
            {"EndDate",endDate},
            {"CreateMan",WebSession.User.LoginName},
            {"ArticleTypeID",int.Parse(articleType)},
            {"UniversityCode",ddlUniversity.SelectedValue}
        };
        return ht;
    }

    /// <summary>
    /// 根据查询条件显示资料列表
    /// </summary>
    public void InitList()
    {
        ArticleLogic logic = new ArticleLogic();
        Hashtable ht = initParm();
        // Only the first table of the returned DataSet is bound.
        gw_Article.DataSource = logic.getArticlesDeadLine(ht).Tables[0];
        gw_Article.DataBind();
        if (gw_Article.Rows.Count > 0)
        {
            btnChange.Visible = true;
            CheckBoxsController1.Visible = true;
            txtModDate.Visible = true;

            // The proposed new deadline copies the end-date filter text. When that box is empty,
            // it uses tomorrow in the default DateTime.ToString format.
            if (txtEndDate.Text != "")
            {
                txtModDate.Text = txtEndDate.Text;
            }
            else
            {
                txtModDate.Text=System.DateTime.Now.AddDays(1).ToString();
            }
        }
        else
        {
            btnChange.Visible = false;
            CheckBoxsController1.Visible = false;
            txtModDate.Visible = false;
        }
    }


    protected void btnChange_Click(object sender, EventArgs e)
    {
        string strArticleID = string.Empty;
        string strTemp = string.Empty;

        // Each checked row appends a comma and its ArticleID; for example, IDs 5 and 9 give
        // ",5,9".
        for (int i = 0; i < gw_Article.Rows.Count; i++)//循环网格中的数据行。
        {
            CheckBox chb = (CheckBox)gw_Article.Rows[i].FindControl("ChkOption");
            if (chb.Checked)
            {
                strTemp = "," + gw_Article.DataKeys[i].Values["ArticleID"].ToString();
                strArticleID += strTemp;
            }
        }

        // Stops with a message when nothing is checked or no new date is entered; nothing is saved
        // in either case.
        if (string.IsNullOrEmpty(strArticleID))
        {
            JsUtility.MessageBoxAndClose("请选择一条公告资料。", this.Page);
            return;
        }
        if (txtModDate.Text == "")
        {
            JsUtility.MessageBoxAndClose("请选择修改后的截止时间。", this.Page);    
            return ;
        }
        // Drops the leading comma, so ",5,9" becomes "5,9".
        strArticleID = strArticleID.Substring(1, strArticleID.Length - 1);

        // Convert.ToDateTime must be able to read this text in the current culture; otherwise it
        // throws before anything is saved.
        DateTime dt = Convert.ToDateTime(txtModDate.Text);
        ArticleLogic logic = new ArticleLogic();
        // Records the filter values as they are on the form now, which can differ from those used
        // for the last query if the user changed them since.
        string logContent = string.Format("院校，信息栏目，资料类型，信息标题，发布时间范围：UniversityCode={0},ColumnCode={1},ArticleTypeID={2},MainHead={3},BeginDate={4},EndDate={5}"
            ,ddlUniversity.SelectedValue,ddlArticleColumns.SelectedValue,ddlArticleType.SelectedValue,txtMainHead.Text,txtBeginDate.Text,txtEndDate.Text);
        logic.ModDeadLine(strArticleID, dt, WebSession.Teacher.LoginName, logContent);
        JsUtility.MessageBoxAndClose("修改完毕。", this.Page);
        // Rebinds with the current filters so the grid shows the changed deadlines.
        InitList();
    }

    protected void ddlArticleType_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
}
