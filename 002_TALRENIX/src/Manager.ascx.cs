/*
 * Shows one questionnaire as a three-level tree of the questionnaire, its categories and each
 * category's questions, and shows the management panel that matches the selected node. Each node
 * value has the form "type|id", and the last selected value is kept in Session so a redirect back
 * to the page can restore it, either from the "parm" query string or from the default. On the
 * first request OnPreRender builds the tree, makes sure one node is selected and calls
 * Tree_SelectedNodeChanged. That method splits the value and hands it to Do, which shows one panel
 * and pushes IDs and flags into the child controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;

public partial class TeacherCenter_Inquiry_Controls_Manager : System.Web.UI.UserControl
{
    /// <summary>
    /// Node value format: type (0 questionnaire, 1 category, 2 question) and ID, e.g. "1|42" for
    /// category 42.
    /// </summary>
    private const string FormatNodeParm = "{0}|{1}";
    private EventHandler m_PowerRule;

    /// <summary>
    /// Used by TreeRender to load the questionnaire name, the categories and the questions, and by
    /// Do to find a question's category.
    /// </summary>
    private Tb_e_QueryLogic QueryLogic = new Tb_e_QueryLogic();
    private Tb_e_ColumnLogic ColumnLogic = new Tb_e_ColumnLogic();
    private Tb_e_TitleLogic TitleLogic = new Tb_e_TitleLogic();

    /// <summary>
    /// 用户登录后返回界面的 URL
    /// </summary>
    public string RedirectUrl
    {
        get
        {
            // The default is written into ViewState, so later reads return the same value.
            if (ViewState["RedirectUrl"] == null)
                ViewState["RedirectUrl"] = "~/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx";
            // A stored '|' is returned as '&', e.g. "Default.aspx?a=1|isclose=1" reads back as
            // "Default.aspx?a=1&isclose=1".
            return ViewState["RedirectUrl"].ToString().Replace('|', '&');
        }
        set
        {
            ViewState["RedirectUrl"] = value;
        }
    }

    /// <summary>
    /// 是否关闭方式启动的
    /// </summary>
    public bool IsClose
    {
         get
         {
            // Case-insensitive match anywhere in the URL, path included.
            return(RedirectUrl.IndexOf("isclose", StringComparison.CurrentCultureIgnoreCase) != -1);
         }
    }

    /// <summary>
    /// 创建者名
    /// </summary>
    public string CreatorName
    {
         get
         {
            // On first read this defaults to the current login name and is cached in ViewState.
            if (ViewState["CreatorName"] == null)
                    ViewState["CreatorName"] = TALRENIX.LMS.WebBase.WebSession.User.LoginName;
            return (string)ViewState["CreatorName"];
         }
         set
         {
                ViewState["CreatorName"] = value;
         }
    }

    /// <summary>
    /// 权限认证执行委托
    /// </summary>
    public EventHandler PowerRule
    {
        // Invoked by the QueryID getter with the loaded Tb_e_Query as sender.
        get {return m_PowerRule;}
        set {m_PowerRule=value;}
    }

    /// <summary>
    /// 当前处理的问卷 ID（唯一参数）
    /// </summary>
    private int QueryID
    {
        get
        {
            // Response.Redirect(string) ends the response, so the conversion below is not reached
            // when the parameter is missing. A non-numeric value makes Convert.ToInt32 throw.
            if (Request.QueryString["QueryID"] == null)
            {
                Response.Redirect(RedirectUrl);
            }

            int ID = Convert.ToInt32(Request.QueryString["QueryID"]);

            // Every read of QueryID loads the questionnaire again and reruns PowerRule, so
            // TreeRender and LastSelectTreeNodeValue each trigger a fresh load and check.
            Tb_e_Query query = new Tb_e_QueryLogic().GetById(ID);
            if (PowerRule != null)
                PowerRule(query, EventArgs.Empty);

            return ID;
        }
    }

    /// <summary>
    /// 上一次选择的项目
    /// </summary>
    private string LastSelectTreeNodeValue
    {
        get
        {
            // With nothing stored, the questionnaire root "0|QueryID" is the default. Assigning
            // null in OnPreRender restores this default.
            if (Session["LastSelectTreeNodeValue"] == null)
            {
                Session["LastSelectTreeNodeValue"] = string.Format(FormatNodeParm, 0, QueryID);
            }
            return (string)Session["LastSelectTreeNodeValue"];
        }
        set
        {
            Session["LastSelectTreeNodeValue"] = value;
        }
    }


    #region 页面处理


    /// <summary>
    /// On the first request all three panels start hidden, and Do later shows one of them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //不是题目管理界面弹出
            divQueryManager.Visible = false;
            divColumnManager.Visible = false;
            divTitleManager.Visible = false;

            
        }
        //配置问卷管理控制器为始终
        this.QueryManager.ReturnUrl = this.RedirectUrl;

    }

    protected override void OnPreRender(EventArgs e)
    {
         // The tree is only built and selected here on the first request. On postbacks it is not
         // rebuilt by this method.
         if (!Page.IsPostBack)
         {   
             //初始化树
             if (!string.IsNullOrEmpty(Request.QueryString["parm"]))
                    LastSelectTreeNodeValue = Request.QueryString["parm"];
             else
                 LastSelectTreeNodeValue = null;

             // The tree must be built first, because Tree.SelectedValue comes from the node marked
             // Selected while rendering. If no node matches, the questionnaire root node is
             // selected.
             TreeRender();
             // TreeRender always adds the root node, so Nodes[0] exists.
             if (Tree.SelectedNode == null)
                 Tree.Nodes[0].Selected = true;
             //加载默认控制器
             Tree_SelectedNodeChanged(new object(), new System.EventArgs());
         }

         base.OnPreRender(e);
    }
    /// <summary>
    /// Deletes the generated HTML files for this questionnaire. If the return URL contains
    /// "isclose", a message box is shown, otherwise the browser is redirected.
    /// </summary>
    protected void btnReutrn_Click(object sender, EventArgs e)
    {
        InquiryViewManager.DeleteAllHtmlFileForInquiry(QueryID);

        if (IsClose)
        {
            BasePage.MessgeBox("操作完成！",true,Page);
        }
        else
        {
            Response.Redirect(RedirectUrl);
        }
        
    }

    #endregion

    /// <summary>
    /// Rebuilds the whole tree. Categories are sorted by ColumnNO and questions by TitleNO, and the
    /// shown numbers are 1-based positions, so stored numbers 5 and 9 display as 分类1 and 分类2. The
    /// node whose value equals LastSelectTreeNodeValue is marked Selected.
    /// </summary>
    private void TreeRender()
    {
        Tree.Nodes.Clear();

        TreeNode QueryNode = new TreeNode();
        QueryNode.Text = string.Format("问卷：{0}",QueryLogic.GetById(QueryID).QueryName);
        QueryNode.Value = string.Format(FormatNodeParm, 0, QueryID);
        
        QueryNode.ToolTip = "点击修改问卷信息及管理问卷分类";
        if (QueryNode.Value == LastSelectTreeNodeValue)
            QueryNode.Selected = true;
        Tree.Nodes.Add(QueryNode);

        int ColumnNo = 0;
        // GetPagedList(0, Int32.MaxValue, ...) fetches every category of the questionnaire.
        foreach (Tb_e_Column cloumn in ColumnLogic.GetPagedList(0, Int32.MaxValue, " ColumnNO ASC ", string.Format(" AND [QueryID]={0} ", QueryID)))
        {
            ColumnNo++;
            TreeNode ColumnNode = new TreeNode();
            ColumnNode.Text = string.Format("分类{0}：{1}", ColumnNo, cloumn.ColumnName);
            ColumnNode.Value = string.Format(FormatNodeParm, 1, cloumn.ColumnID);
            

            ColumnNode.ToolTip = "点击修改问卷分类信息及管理问卷分类下的问题";
            if (ColumnNode.Value == LastSelectTreeNodeValue)
                ColumnNode.Selected = true;
            QueryNode.ChildNodes.Add(ColumnNode);

            int TitleNo = 0;
            // Runs one question query per category.
            foreach (Tb_e_Title title in TitleLogic.GetPagedList(0, Int32.MaxValue, " TitleNO ASC ", string.Format(" AND [ColumnID]={0} ", cloumn.ColumnID)))
            {
                TitleNo++;
                TreeNode TitleNode = new TreeNode();
                TitleNode.Text = string.Format("问题{0}：{1}", TitleNo, title.TitleName);
                TitleNode.Value = string.Format(FormatNodeParm, 2, title.TitleID);
                TitleNode.ToolTip = "点击修改问题信息";
                if (TitleNode.Value == LastSelectTreeNodeValue)
                    TitleNode.Selected = true;
                ColumnNode.ChildNodes.Add(TitleNode);
            }

        }


    }
    /// <summary>
    /// A node must be selected, which OnPreRender ensures on the first request. The value "2|15",
    /// for example, gives nodeType 2 and parm 15.
    /// </summary>
    protected void Tree_SelectedNodeChanged(object sender, EventArgs e)
    {
        LastSelectTreeNodeValue = Tree.SelectedValue;
        string[] obj = Tree.SelectedValue.Split('|');
        int nodeType = Convert.ToInt32(obj[0]);
        int parm = Convert.ToInt32(obj[1]);

        Do(nodeType, parm);

    }

    /// <summary>
    /// 根据 nodeType 决定激活相应的管理器
    /// </summary>
    /// <param name="nodeType"></param>
    /// <param name="parm"></param>
    private void Do(int nodeType,int parm)
    {
        //全部关闭
        divQueryManager.Visible = false;
        divColumnManager.Visible = false;
        divTitleManager.Visible = false;
        // Type 0 shows the questionnaire editor and category list, type 1 shows one category and
        // its question list, and type 2 shows one question. Any other type leaves all panels
        // hidden. IsFirstLoad = true makes each child redo its first-load setup.
        switch (nodeType)
        {
            case 0: //Query
                divQueryManager.Visible = true;
                this.QueryManager.IsCloseManageFunction = true;
                QueryManager.QueryID=parm;
                QueryManager.IsFirstLoad = true; //决定是否下一次的时候强制执行 Displayswich 方法
                //下面的控制器为了前期加载的时候关闭相关业务管理功能
                ColumnManagerList.QueryID =parm;
                // IsCloseManageFunction is not set for ColumnManagerList here, so it keeps its
                // earlier value.
                ColumnManagerList.IsFirstLoad = true;
                break;
            case 1: //Column
                divColumnManager.Visible = true;
                //问卷分类单个管理
                ColumnManagerDetail.IsCloseManageFunction=true;
                ColumnManagerDetail.ColumnID = parm;
                ColumnManagerDetail.IsFirstLoad = true;
                // parm is a category ID here, so the questionnaire ID comes from the query string.
                ColumnManagerDetail.QueryID = QueryID;
                //问题群体管理
                this.TitleManagerList.IsCloseManageFunction = false;
                this.TitleManagerList.ColumnID = parm;
                TitleManagerList.IsFirstLoad = true;
                break;
            case 2: //Title
                divTitleManager.Visible = true;
                //问题单个管理
                this.TitleManagerDetail.IsCloseManageFunction =true;
                this.TitleManagerDetail.TitleID = parm;
                // The node value holds only the question ID, so the parent category is loaded to
                // supply ColumnID.
                this.TitleManagerDetail.ColumnID = this.TitleLogic.GetById(parm).ColumnID;
                this.TitleManagerDetail.IsFirstLoad = true;
                break;
        }
    }


}
