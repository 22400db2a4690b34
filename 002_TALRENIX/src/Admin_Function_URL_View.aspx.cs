#region 文件描述
/******************************************************
 * Web项目：数字化教育资源支撑平台
 * 程序模块：后台管理模块
 * 
******************************************************/
#endregion


using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;

public partial class Admin_Function_URL_View : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// 获取页面路径节点的逻辑实现
    /// </summary>
    static PageUrlLogic pageUrlLogic = new PageUrlLogic();

    /// <summary>
    /// 功能模块逻辑
    /// </summary>
    static FunctionLogic functionLogic = new FunctionLogic();

    /// <summary>
    /// 功能组模块逻辑
    /// </summary>
    static FunctionGroupLogic functionGroupLogic = new FunctionGroupLogic();


    /// <summary>
    /// 用户角色
    /// </summary>
    string UserRole
    {
        get
        {
            return WebSession.Administrator.MapRole.RoleCode;
        }
    }

    /// <summary>
    /// 登陆用户登陆名
    /// </summary>
    string LoginName
    {
        get
        {
            return WebSession.Administrator.LoginName;
        }
    }


    /// <summary>
    /// 操作
    /// </summary>
    protected string Operator
    {
        get
        {
            // Maps the op query value, lowercased first, to the Chinese label for the action, e.g.
            // op=Edit gives "修改". Any other value leaves the empty string.
            string strOperator = "";
            switch (Request.QueryString["op"].ToLower())
            {
                case "add":
                    strOperator = "添加";
                    break;
                case "edit":
                    strOperator = "修改";
                    break;
                case "delete":
                    strOperator = "删除";
                    break;
                case "view":
                    strOperator = "查看";
                    break;
            }

            return strOperator;
        }
    }


    /// <summary>
    /// 获取页面请求参数的合法性定义
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            // Code elsewhere relies on this order: index 0 is "id", which Page_Load, the inserting
            // handler and the deleting handler read as PageRequestArgs[0]. A new array is built
            // from the current query string on every access.
            return new RequestParameter[]
            {
                //功能或页面ID
				RequestParameter.CreateRangeRequestParameter("id",
					Request.QueryString["id"], RequestParameter.NaturalInt32RangeVerify),

                //操作的方式define enumrated type
				RequestParameter.CreateRangeRequestParameter("op",
					Request.QueryString["op"],RequestParameter.EnumTypeRangeVerify(new object[]{"add","edit","delete","view"})),

                //功能组ID
				RequestParameter.CreateRangeRequestParameter("groupid",
					Request.QueryString["groupid"], RequestParameter.PositiveInt32RangeVerify),
            };
        }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        // The meaning of id depends on op. For add it is the function that the new page URL
        // belongs to; for the other operations it is the page URL record's own ID.
        int _functionId = Convert.ToInt32(this.PageRequestArgs[0].ParameterValue.ToString());
        // This check is case-sensitive, unlike Operator, so only lowercase "add" keeps id as a
        // function ID. Otherwise the page record is loaded and its FunctionID used, e.g.
        // op=edit&id=12 shows the function that page 12 belongs to.
        if (Request.QueryString["op"] != "add")
        {
            int _pageId = Convert.ToInt32(this.PageRequestArgs[0].ParameterValue.ToString());
            _functionId = pageUrlLogic.GetPageUrlByID(_pageId).FunctionID;
        }

        // The function record supplies the text and target of the link back to its page list.
        Function f = functionLogic.GetFunctionByID(_functionId);

        lkFunction.Text = f.FunctionName;
        // Example: function 3 in group 5 gives "Default.aspx?id=3&groupid=5". This runs on every
        // request, postbacks included, which the saved handler needs because it redirects to this
        // URL.
        lkFunction.NavigateUrl = string.Format("Default.aspx?id={0}&groupid={1}", f.FunctionID, f.FunctionGroupID);

        // 设置相关组件 不要放在ispostback里面 因为onprerender初始化的时候 会出错 （父组件尚未实例化)
        this.TreeNavigationTool1.NodeLogicImpl = Admin_Function_URL_View.functionGroupLogic;

        //非系统管理员 不能操作
        if (false == WebSession.Administrator.MapRole.IsSysAdminRole)
            JsUtility.MessageBoxAndRedirect("访问被拒绝，原因：权限不足！", string.Format("{0}/Admin/Default.aspx", WebUtility.AppPath), this.Page);

        // Mode and button visibility are set only on the first request; postbacks skip this block.
        // An op outside the four cases, or in other casing, leaves the DetailsView's declared
        // defaults.
        if (!this.IsPostBack)
        {
            //添加
            switch (Request.QueryString["op"])
            {
                case "add":
                    // Insert mode leaves the insert button as the template declares it.
                    // FindControl returns null when a button isn't in the current template, so
                    // each lookup is guarded.
                    dvRole.DefaultMode = DetailsViewMode.Insert;

                    //如果是添加页面，按钮里必须有添加但隐藏删除和修改按钮
                    Button btnDelete = (Button)dvRole.FindControl("ImageButtonDeleteOk");
                    if (btnDelete != null)
                        btnDelete.Visible = false;
                    Button btnUpdate = (Button)dvRole.FindControl("ImageButtonUpdateOk");
                    if (btnUpdate != null)
                        btnUpdate.Visible = false;

                    break;
                case "edit":
                    // Edit mode shows only the update button.
                    dvRole.DefaultMode = DetailsViewMode.Edit;

                    //修改
                    Button btnEdit = (Button)dvRole.FindControl("ImageButtonUpdateOk");
                    if (btnEdit != null)
                        btnEdit.Visible = true;
                    //添加
                    Button btnInsert = (Button)dvRole.FindControl("ImageButtonInsertOk");
                    if (btnInsert != null)
                        btnInsert.Visible = false;
                     //删除
                    Button btnDelete2 = (Button)dvRole.FindControl("ImageButtonDeleteOk");
                    if( btnDelete2 != null)
                        btnDelete2.Visible = false;
                    break;
                //查看
                case "view":
                    // Read-only view hides all three action buttons.
                    dvRole.DefaultMode = DetailsViewMode.ReadOnly;

                    //添加
                    Button btnInsert3 = (Button)dvRole.FindControl("ImageButtonInsertOk");
                    if (btnInsert3 != null)
                        btnInsert3.Visible = false;
                    //删除
                    Button btnDelete3 = (Button)dvRole.FindControl("ImageButtonDeleteOk");
                    if (btnDelete3 != null)
                        btnDelete3.Visible = false;
                    //修改
                    Button btnUpdate3 = (Button)dvRole.FindControl("ImageButtonUpdateOk");
                    if (btnUpdate3 != null)
                        btnUpdate3.Visible = false;
                    break;
                //删除
                case "delete":
                    // Delete shows the record read-only, with the delete button and the warning
                    // label as the only extra controls made visible.
                    dvRole.DefaultMode = DetailsViewMode.ReadOnly;

                    //删除
                    Button btnDeleteOk = (Button)dvRole.FindControl("ImageButtonDeleteOk");
                    if (btnDeleteOk != null)
                        btnDeleteOk.Visible = true;
                    //添加
                    Button btnInsert2 = (Button)dvRole.FindControl("ImageButtonInsertOk");
                    if (btnInsert2 != null)
                        btnInsert2.Visible = false;
                    //修改
                    Button btnUpdate2 = (Button)dvRole.FindControl("ImageButtonUpdateOk");
                    if (btnUpdate2 != null)
                        btnUpdate2.Visible = false;
                    //删除提示
                    Label lblDeleteWarning = (Label)dvRole.FindControl("LabelDeleteWarning");
                    if (lblDeleteWarning != null)
                        lblDeleteWarning.Visible = true;
                    break;
            }
        }
    }

    /// <summary>
    /// 插入数据前
    /// </summary>
    protected void ObjectDataSourceSite_Role_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The data source's first input parameter is the PageUrl entity to insert. This handler
        // fills its state, main-page flag and function ID before the insert method runs.
        PageUrl entity = (PageUrl)e.InputParameters[0];

        //Disabled
        RadioButtonList rblFDisabled = (RadioButtonList)dvRole.FindControl("rbtnlistState");
        // SelectedValue must be an integer string for the conversion, e.g. "1" gives Status 1. The
        // same variable is reused for the main-page list below.
        entity.Status = Convert.ToInt32(rblFDisabled.SelectedValue);

        //Is Main Page
        rblFDisabled = (RadioButtonList)dvRole.FindControl("rbtnlistIsMainPage");
        entity.IsMainPage = Convert.ToInt32(rblFDisabled.SelectedValue);
        
        //功能模块ID
        entity.FunctionID = Convert.ToInt32(this.PageRequestArgs[0].ParameterValue.ToString());

        // In add mode id is the function ID, assigned just above. A null or empty Description is
        // stored as an empty string rather than null.
        if (string.IsNullOrEmpty(entity.Description))
            entity.Description = "";
    }


    /// <summary>
    /// 保存数据前
    /// </summary>
    protected void ObjectDataSourceSite_Role_Saving(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // FunctionID and HelpID are overwritten from the stored record looked up by PageID, so
        // saving through this handler keeps both as already stored, whatever the submitted entity
        // holds.
        PageUrl entity = (PageUrl)e.InputParameters[0];

        //功能模块ID
        var renewEntity = Admin_Function_URL_View.pageUrlLogic.GetPageUrlByID(entity.PageID);
        entity.FunctionID = renewEntity.FunctionID;

        //帮助ID
        entity.HelpID = renewEntity.HelpID;

        //Disabled
        RadioButtonList rblFDisabled = (RadioButtonList)dvRole.FindControl("rbtnlistState");
        // Same radio-list conversion as on insert; each selected value must be an integer string.
        entity.Status = Convert.ToInt32(rblFDisabled.SelectedValue);

        //Is Main Page
        rblFDisabled = (RadioButtonList)dvRole.FindControl("rbtnlistIsMainPage");
        entity.IsMainPage = Convert.ToInt32(rblFDisabled.SelectedValue);

        // As on insert, a missing Description is saved as an empty string.
        if (string.IsNullOrEmpty(entity.Description))
            entity.Description = "";
    }

    /// <summary>
    /// 保存后
    /// </summary>
    protected void ObjectDataSourceSite_Role_Saved(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The error is rethrown as its inner exception, the one raised inside the data method,
        // rather than the wrapper the data source reports.
        if (e.Exception != null)
        {
            throw e.Exception.InnerException;
        }
        else
        {
            // On success, returns to the function's page list through the link that Page_Load
            // built during this same request.
            Response.Redirect(this.lkFunction.NavigateUrl);
        }
    }

    /// <summary>
    /// 删除前
    /// </summary>
    protected void ObjectDataSourceSite_Role_Deleting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // In delete mode id is the page URL's own ID, and it replaces whatever PageID the entity
        // passed to the delete method carried.
        PageUrl entity = (PageUrl)e.InputParameters[0];
        //页面ID
        entity.PageID = Convert.ToInt32(this.PageRequestArgs[0].ParameterValue.ToString());
    }







}
