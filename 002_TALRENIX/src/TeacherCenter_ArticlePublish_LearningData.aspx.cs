/*
 * Lists, pages, deletes and changes the publish state of the current user's articles in column
 * C02, filtered by title, keyword, date range, state and type. Page_Load runs on every request and
 * hands QueryData to the PageSet1 pager, which calls it whenever the grid needs a page. QueryData
 * runs the full query, takes one page, sets the batch buttons and stores the state filter in
 * lblOpenStatus for btnSend_Click to read later. Each row's publish button carries an article ID
 * and a target state in its CommandArgument, which gw_Article_RowCommand reads back. Batch delete
 * and batch send collect the checked IDs through getArticleIDList.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using System.Text;

public partial class TeacherCenter_ArticlePublish_LearningData : BasePage
{
    #region 页面加载事件
    //页面的初始化
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the pager has the QueryData callback before any handler calls
        // QueryChange or dataBind.
        PageSet1.pageInit(gw_Article, QueryData);
        initPage();
    }
    private void initPage()
    {
        // Delete asks for confirmation through the client IsDelete function, and the date boxes
        // become read-only in the browser.
        btnDelete.Attributes.Add("Onclick", "return IsDelete()");
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");
    }

    private void initControl(bool isShow)
    {
        btnSend.Visible = isShow;
        btnDelete.Visible = isShow;
        // The button text follows the state filter: 0 and 2 give batch publish, and 1 gives batch
        // close. A value of -1 hides the send button, while delete keeps the visibility that
        // isShow gave it.
        switch (IsOpen.SelectedValue)
        {
            case "0":
                btnSend.Text = "批量发布";
                break;
            case "1":
                btnSend.Text = "批量关闭";
                break;
            case "2":
                btnSend.Text = "批量发布";
                break;
            case "-1":
                btnSend.Visible = false;
                break;
        }
    }
    #endregion

    #region 查询结果显示
    //点击"查询"按钮
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    //创建查询的DataSource
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        ArticleLogic logic = new ArticleLogic();
        Hashtable ht = initParm();
        // The whole result is loaded, and PageDataSourceProvider cuts out the requested page. So
        // totalRecords is the full count; for example, 45 matching rows report 45 whichever page
        // is shown.
        DataSet ds = logic.getArticles(ht);
        DataTable dt = ds.Tables[0];
        totalRecords = dt.Rows.Count;
        PageDataSourceProvider ds1 = new PageDataSourceProvider(dt, pageIndex, pageSize);
        if (totalRecords > 0)
        {
            initControl(true);
            // Saves the state filter used by this query. btnSend_Click acts on this stored value,
            // not on the dropdown's current selection.
            lblOpenStatus.Text = IsOpen.SelectedValue;
        }
        else
        {
            initControl(false);
        }
        return ds1.PageDataSource;
    }
    #endregion

    #region 设置查询条件
    private Hashtable initParm()
    {
        // The column is fixed to C02 on this page.
        string columnCode = "C02";
        string mainHead = MainHead.Text;
        string keyValue = KeyValue.Text;
        DateTime beginDate;
        // An empty begin date means 1900-01-01 and an empty end date means tomorrow. Other text
        // goes through Convert.ToDateTime, which throws if it cannot read it.
        if (txtBeginDate.Text == "")
            beginDate = Convert.ToDateTime("1900-01-01");
        else
            beginDate = Convert.ToDateTime(txtBeginDate.Text);
        DateTime endDate;
        if (txtEndDate.Text == "")
            endDate = DateTime.Today.AddDays(1);
        else
            endDate = Convert.ToDateTime(txtEndDate.Text);
        // The state and type filters must be numeric strings, because Convert.ToInt32 and
        // int.Parse throw on anything else.
        int columnState = Convert.ToInt32(IsOpen.SelectedValue);
        Hashtable ht = new Hashtable
        {
            {"ColumnCode",columnCode},
            {"MainHead",mainHead},
            {"KeyValue",keyValue},
            {"BeginDate",beginDate},
            {"EndDate",endDate},
            {"CreateMan",WebSession.User.LoginName},
            {"IsOpen",columnState},
            {"ArticleTypeID",int.Parse(ArticleType.SelectedValue)}
        };
        return ht;
    }
    #endregion

    #region 批量操作
    //获得选中的ArticleID列表
    private StringBuilder getArticleIDList()
    {
        StringBuilder articleIDList = new StringBuilder();
        // Joins the ArticleID of each checked row on the current page with commas, for example
        // "3,8,21". With nothing checked it returns an empty builder, which the callers test by
        // Length.
        for (int i = 0; i < gw_Article.Rows.Count; i++)
        {
            CheckBox chk = (CheckBox)gw_Article.Rows[i].Cells[0].FindControl("chkOption");
            if (chk.Checked == true)
            {
                if (articleIDList.Length == 0)
                {
                    articleIDList.Append(gw_Article.DataKeys[i].Values["ArticleID"].ToString());
                }
                else
                {
                    articleIDList.Append(','+ gw_Article.DataKeys[i].Values["ArticleID"].ToString());
                }
            }
        }
        return articleIDList;
    }
    #endregion

    #region GridView相关事件
    //绑定"关联复选操作按钮"，用以操作复选框
    protected void gw_Article_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string articleID = "";
        CheckBox chk = new CheckBox();//定义1个CheckBox控件
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header://如果这一行是页眉
                chk = (CheckBox)e.Row.Cells[0].FindControl("ChkAll");//查找此行中的控件
                // The header checkbox calls the client SelectAll function without passing a grid
                // ID.
                chk.InputAttributes["Onclick"] = "SelectAll(this)";//传入相应的参数
                break;
            case DataControlRowType.DataRow:
                // Relies on the grid's DataKeys carrying both ArticleID and IsOpen for each data
                // row.
                articleID = gw_Article.DataKeys[e.Row.RowIndex].Values["ArticleID"].ToString();
                chk = (CheckBox)e.Row.Cells[0].FindControl("chkOption");
                // Copies the article ID into the value attribute of the checkbox input.
                chk.InputAttributes["value"] = articleID;
                // The button in the ninth cell gets its label and a CommandArgument of
                // "articleID|newState". States 0 and 2 move to 1, and state 1 moves to 2. Any
                // other state leaves the button as declared.
                Button btnOpen = (Button)e.Row.Cells[8].FindControl("btnOpen");
                string openState = gw_Article.DataKeys[e.Row.RowIndex].Values["IsOpen"].ToString();
                switch (openState)
                {
                    case "0":
                        btnOpen.Text = "发布";
                        btnOpen.CommandArgument = articleID + "|1";
                        break;
                    case "1":
                        btnOpen.Text = "关闭";
                        btnOpen.CommandArgument = articleID + "|2";
                        break;
                    case "2":
                        btnOpen.Text = "发布";
                        btnOpen.CommandArgument = articleID + "|1";
                        break;
                }
                break;
        }

    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {

    }

    //批量删除资料
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        StringBuilder articleIDList = getArticleIDList();
        // With nothing checked, a message is shown. A joined string of 2000 characters or more is
        // refused and the browser goes back. Otherwise the articles are deleted and the pager
        // rebinds.
        if (articleIDList.Length!=0)
        {
            if (articleIDList.Length < 2000)
            {
                ArticleLogic logic = new ArticleLogic();
                logic.DeleteArticlebyIDList(articleIDList.ToString());
                PageSet1.dataBind();
            }
            else
            {
                MessgeBox("删除的记录数量超出了最大允许删除数量，请分批删除！", Page);
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
            }
        }
        else
        {
            MessgeBox("请选择进行批量删除的信息！", Page);
        }
    }

    //批量发布资料
    protected void btnSend_Click(object sender, EventArgs e)
    {
        StringBuilder articleIDList = getArticleIDList();
        if (articleIDList.Length != 0)
        {
            ArticleLogic logic = new ArticleLogic();
            string status=lblOpenStatus.Text;
            // The target state comes from the last query's filter: 0 and 2 send 1, and 1 sends 2,
            // the same mapping as the row buttons. A value of -1 hides the button and shows a
            // message instead.
            switch (status)
            {
                case "0":
                    // As with delete, the limit is on the character length of the ID string, not
                    // on the number of articles.
                    if (articleIDList.Length < 2000)
                    {
                        logic.SendArticlebyIDList(articleIDList.ToString(), 1);
                        PageSet1.dataBind();
                    }
                    else
                    {
                        MessgeBox("批量发布信息数量超出了最大允许数量，请分批发布！", Page);
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    break;
                case "1":
                    if (articleIDList.Length < 2000)
                    {
                        logic.SendArticlebyIDList(articleIDList.ToString(), 2);
                        PageSet1.dataBind();
                    }
                    else
                    {
                        MessgeBox("批量关闭信息数量超出了最大允许数量，请分批关闭！", Page);
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    PageSet1.dataBind();
                    break;
                case "2":
                    if (articleIDList.Length < 2000)
                    {
                        logic.SendArticlebyIDList(articleIDList.ToString(), 1);
                        PageSet1.dataBind();
                    }
                    else
                    {
                        MessgeBox("批量发布信息数量超出了最大允许数量，请分批发布！", Page);
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    PageSet1.dataBind();
                    break;
                case "-1":
                    btnSend.Visible = false;
                    MessgeBox("只有相同发布状态的信息才可以进行批量修改发布状态！", Page);
                    break;
            }
        }
        else
        {
            MessgeBox("请选择进行批量发布的信息！", Page);
        }
    }

    //修改单个资料的发布状态
    protected void gw_Article_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int articleID = 0;
        int isOpen = 0;
        switch (e.CommandName)
        {
            case "Open":
                // Splits the argument built in gw_Article_RowDataBound; for example, "42|1" gives
                // article 42 and state 1.
                string[] openArgument = e.CommandArgument.ToString().Split('|');
                articleID = Convert.ToInt32(openArgument[0]);
                isOpen = Convert.ToInt32(openArgument[1]);

                ArticleLogic logic = new ArticleLogic();
                logic.SendArticlebyID(articleID, isOpen);
                // Rebinds through the pager so the row shows its new state and button label.
                PageSet1.dataBind();
                break;
        }
    }
    #endregion


}
