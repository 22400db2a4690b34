/*
 * Lists the signed-in user's articles in column C01 with paging and filters for title, keyword,
 * date range and open state. It also lets the user toggle one article's state, or delete or change
 * state for checked rows in bulk. PageSet1 drives paging and calls QueryData, which builds the
 * filter through initParm, loads all matching rows, shows or hides the bulk buttons and returns
 * one page. The grid's DataKeys carry ArticleID and IsOpen; RowDataBound turns them into checkbox
 * values and button arguments, and getArticleIDList collects the checked IDs. lblOpenStatus keeps
 * the state filter of the last query that returned rows, and btnSend_Click uses it to pick the
 * target state.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_ArticlePublish_ArticleList : BasePage
{
   
    protected void Page_Load(object sender, EventArgs e)
    {
            // Runs on every request, including postbacks, so PageSet1 is registered with the grid
            // and QueryData each time before any event handler rebinds.
            PageSet1.pageInit(gw_Article, QueryData);
            initPage();
    }
    //初始化人工控件的页操作栏
    private void initPage()
    {
        btnDelete.Attributes.Add("Onclick", "return IsDelete()");
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");
    }

    /// <summary>
    /// 根据记录条数进行样式显隐控制以及根据IsOpen的状态显示相应提示信息
    /// </summary>
    /// <param name="isShow">是否显示样式</param>
    private void  initControl(bool isShow)
    {
        // The bulk buttons show only when the query returned rows. The send caption follows the
        // state filter: new (0) and closed (2) offer publish, published (1) offers close, and all
        // (-1) hides the send button.
        btnSend.Visible = isShow;
        btnDelete.Visible = isShow;
        switch (IsOpen.SelectedValue)
        { 
            case "0"://新建
                btnSend.Text = "批量发布";
                break;
            case "1"://发布
                btnSend.Text = "批量关闭";
                break;
            case "2"://关闭
                btnSend.Text = "批量发布";
                break;
            case "-1"://全部
                btnSend.Visible = false;
                break;
        }

    }

   
    #region 查询功能
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        ArticleLogic theLogic = new ArticleLogic();
        Hashtable theParm = initParm();

        // All matching rows are loaded, so totalRecords is the full count, and
        // PageDataSourceProvider then cuts out the requested page.
        DataTable theData = theLogic.getArticles(theParm).Tables[0];
        totalRecords = theData.Rows.Count;
        PageDataSourceProvider pc = new PageDataSourceProvider(theData, pageIndex, pageSize); ;
        if (totalRecords > 0)
        {
            initControl(true);
            // Saving the filter here ties later bulk actions to the state of the rows listed. When
            // a query returns nothing, the label keeps its previous value.
            lblOpenStatus.Text = IsOpen.SelectedValue;
        }
        else
        {
            initControl(false);
        }

        return pc.PageDataSource;
    }

    /// <summary>
    /// 初始化页面查询参数
    /// </summary>
    /// <returns></returns>
    private Hashtable initParm()
    {
        Hashtable theParm = new Hashtable();
        string columnCode = "C01";
        string sMainHead = MainHead.Text;
        string sKeyValue = KeyValue.Text;
        DateTime dBeginDate;
        // A blank begin date widens the range to 1900-01-01, and a blank end date becomes midnight
        // at the start of tomorrow; for example, on 10 May it is 11 May 00:00, so all of today is
        // included.
        if (txtBeginDate.Text == "")
        {
            dBeginDate = Convert.ToDateTime("1900-01-01");
        }
        else
        {
            dBeginDate = Convert.ToDateTime(txtBeginDate.Text);
        }
        
        DateTime dEndDate;
        if (txtEndDate.Text == "")
        {
            dEndDate = System.DateTime.Today.AddDays(1);
        }
        else
        {
            dEndDate = Convert.ToDateTime(txtEndDate.Text);
        }
        int iIsOpen = Convert.ToInt32(IsOpen.SelectedValue); 

        theParm.Add("ColumnCode",columnCode);
        theParm.Add("MainHead", sMainHead);
        theParm.Add("KeyValue", sKeyValue);
        theParm.Add("BeginDate", dBeginDate);
        theParm.Add("EndDate", dEndDate);
        // The signed-in login name is passed as CreateMan along with the fixed column code and the
        // chosen state.
        theParm.Add("CreateMan", WebSession.User.LoginName);
        theParm.Add("IsOpen", iIsOpen);
        theParm.Add("ArticleTypeID", -1);

        return theParm;
    }
   #endregion

    #region 栏目中信息列表的批量选择处理
    /// <summary>
    /// 得到DataGrid中已经被用户点选的所有ArticleID列表
    /// </summary>
    /// <returns></returns>
    private StringBuilder getArticleIDList()
    {
        // Builds a comma-separated list of the ArticleID keys of checked rows, in grid order with
        // no trailing comma; for example, checking rows 12 and 305 gives 12,305. An empty builder
        // means nothing was checked.
        StringBuilder articleIDList = new StringBuilder();
        for (int i = 0; i < gw_Article.Rows.Count; i++)
        {
            CheckBox cbBox;
            // Each data row's first cell must contain chkOption; otherwise the cast yields null
            // and reading Checked throws.
            cbBox = (CheckBox)gw_Article.Rows[i].Cells[0].FindControl("chkOption");
            //如果选中则记录下当前行的SendobjectID
            if (cbBox.Checked)
            {
                if (articleIDList.Length == 0)
                {
                    articleIDList.Append(gw_Article.DataKeys[i].Values["ArticleID"].ToString());
                }
                else
                {
                    articleIDList.Append(',' + gw_Article.DataKeys[i].Values["ArticleID"].ToString());
                }
            }
        }
        return articleIDList;
    }

    protected void gw_Article_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string articleID = ""; //定义当前某一行的ARTICLEID;
        CheckBox cbBox = new CheckBox();
        // The header checkbox gets a client SelectAll handler. Each data row's checkbox carries
        // its ArticleID as its value, and the button in cell 8 gets a caption and a
        // CommandArgument of the form ArticleID|target state.
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                cbBox = (CheckBox)e.Row.Cells[0].FindControl("ChkAll");
                cbBox.InputAttributes["Onclick"] = "SelectAll(this)";
                break;
            case DataControlRowType.DataRow:

                articleID = gw_Article.DataKeys[e.Row.RowIndex].Values["ArticleID"].ToString();
                cbBox = (CheckBox)e.Row.Cells[0].FindControl("chkOption");
                cbBox.InputAttributes["value"] = articleID ;

                Button btnOpen = (Button)e.Row.Cells[8].FindControl("btnOpen");
                string theButtonValue = gw_Article.DataKeys[e.Row.RowIndex].Values["IsOpen"].ToString();
                // New (0) and closed (2) articles go to published (1), and published ones go to
                // closed (2); for example, article 57 in state 1 gets 57|2. Any other state leaves
                // the button as declared.
                switch (theButtonValue)
                { 
                    case "0"://新建
                        btnOpen.Text = "发布";
                        btnOpen.CommandArgument = articleID + "|1";
                        break;
                    case "1"://发布
                        btnOpen.Text = "关闭";
                        btnOpen.CommandArgument = articleID + "|2";
                        break;
                    case "2"://关闭
                        btnOpen.Text = "发布";
                        btnOpen.CommandArgument = articleID + "|1";
                        break;
                }
                break;
        }
    }
    #endregion
    protected void gw_Article_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int nArticleID = 0;
        int nIsOpen = 0;
        switch (e.CommandName)
        {
            case "Open":
                //在按钮栏目中存储了ARTICLEID
                string[] theCommad = e.CommandArgument.ToString().Split('|');
                nArticleID = Convert.ToInt32(theCommad[0]);
                nIsOpen = Convert.ToInt32(theCommad[1]); 
                //0为新建，转换信息为发布
                ArticleLogic artLogc  = new ArticleLogic();
                artLogc.SendArticlebyID(nArticleID, nIsOpen);
                PageSet1.dataBind();
                break;
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        StringBuilder sbArticleIDList = getArticleIDList();
        if (sbArticleIDList.Length != 0)
        {
            // The 2000 limit counts characters of the joined list, not rows; for example, 12,305
            // is 6 characters.
            if (sbArticleIDList.Length < 2000)
            {
                ArticleLogic articleLogic = new ArticleLogic();
                // The two replaces turn each comma into ',' and then drop every quote, so 12,305
                // becomes 12','305 and then 12,305 again.
                articleLogic.DeleteArticlebyIDList(sbArticleIDList.ToString().Replace(",", "','").Replace("'", "")); //为了适应内部的Tb_e_Info定义参数方式
                PageSet1.dataBind();
            }
            else
            {
                //显示错误提示信息，提示所删除条目过多
                BasePage.MessgeBox("删除的记录数量超出了最大允许删除数量，请分批删除！", Page);
                // After the message, the startup script sends the browser back one page.
                ClientScript.RegisterStartupScript(GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
            }
        }
        else
        {
            BasePage.MessgeBox("请选择进行批量删除的信息！", Page);
        }
    }

    protected void btnSend_Click(object sender, EventArgs e)
    {
        StringBuilder sbArticleIDList = getArticleIDList();
        if (sbArticleIDList.Length != 0)
        {
            ArticleLogic articleLogic = new ArticleLogic();

            // The target state comes from lblOpenStatus, the filter of the last query with rows,
            // not from each row. Filters 0 and 2 publish with Launch, 1 closes, and -1 refuses,
            // because the listed rows may be in different states.
            switch (lblOpenStatus.Text)
            {
                case "0"://选择的修改对象是批量发布“新建”
                    if (sbArticleIDList.Length < 2000)
                    {
                        articleLogic.SendArticlebyIDList(sbArticleIDList.ToString().Replace(",", "','").Replace("'", ""), Convert.ToInt32(IsOpenType.Launch));
                        PageSet1.dataBind();
                    }
                    else
                    {
                        //显示错误提示信息
                        BasePage.MessgeBox("批量发布信息数量超出了最大允许数量，请分批发布！", Page);
                        ClientScript.RegisterStartupScript(GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    break;
                case "1"://选择的修改对象是批量发布“关闭”
                    if (sbArticleIDList.Length < 2000)
                    {
                        articleLogic.SendArticlebyIDList(sbArticleIDList.ToString().Replace(",", "','").Replace("'", ""), Convert.ToInt32(IsOpenType.Close));
                        PageSet1.dataBind();
                    }
                    else
                    {
                        //显示错误提示信息
                        BasePage.MessgeBox("批量关闭信息数量超出了最大允许数量，请分批关闭！", Page);
                        ClientScript.RegisterStartupScript(GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    PageSet1.dataBind();
                    break;
                case "2"://选择的修改对象是批量发布“发布”
                    if (sbArticleIDList.Length < 2000)
                    {
                        articleLogic.SendArticlebyIDList(sbArticleIDList.ToString().Replace(",", "','").Replace("'", ""), Convert.ToInt32(IsOpenType.Launch));
                        PageSet1.dataBind();
                    }
                    else
                    {
                        //显示错误提示信息
                        BasePage.MessgeBox("批量发布信息数量超出了最大允许数量，请分批发布！", Page);
                        ClientScript.RegisterStartupScript(GetType(), "MessageShow", "<script language='jscript'>history.back()</script>");
                    }
                    PageSet1.dataBind();
                    break;
                case "-1"://选择的修改对象是批量发布“所有”
                    // The send button is hidden again and nothing is changed.
                    btnSend.Visible = false;
                    BasePage.MessgeBox("只有相同发布状态的信息才可以进行批量修改发布状态！", Page);
                    break;
            }
        }
        else
        {
            BasePage.MessgeBox("请选择进行批量发布的信息！", Page);
        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {

    }
}
