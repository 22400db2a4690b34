/*
 * The control lists the Tb_e_Query inquiries tied to a tb_e_SiteIndex key built from the
 * ResourceCode query value and the ResourceType value. It lets the user cancel a publication or
 * refresh a statistics view. LoadData binds the grid on the first load and again after every row
 * command, so the grid shows the state after each change. RowDataBound builds each row's edit,
 * statistics and export links from its QueryID, ReturnUrl and IsUseInterFaceRedirect. The last two
 * are kept in ViewState so they survive postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using System.Collections.Generic;

public partial class TeacherCenter_Inquiry_Controls_Resource_Rx_Inquirys : System.Web.UI.UserControl
{
    private const string StatResultURLFormat = "~/Inquiry/StatResult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string StatResultExportURLFormat = "~/Inquiry/StatResultExport.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string InterFaceURLFormt = "~/Admin/Inquiry/InterFace.aspx?url={0}";

    /// <summary>
    /// The URL is stored with '&amp;' turned into '|' so it can travel as one query-string value;
    /// for example "a.aspx?x=1&amp;y=2" becomes "a.aspx?x=1|y=2". Reading it before any value is
    /// set returns an empty string.
    /// </summary>
    public string ReturnUrl
    {
        set
        {
            value = value.Replace('&', '|');
            this.ViewState["ReturnUrl"] = value;
        }
        get
        {
            if (ViewState["ReturnUrl"] == null)
            {
                ViewState["ReturnUrl"] = "";
            }
            return ViewState["ReturnUrl"].ToString();
        }
    }

    private string ResourceType { get { return this.Request.QueryString["ResourceType"]; }} 

    private string PublicCode { get { return this.Request.QueryString["ResourceCode"]; }} 
     
    #region 处理页面间接调用流程的Redirect 
    
    /// <summary>
    /// 是否使用界面代码提供中间转换页面 
    /// </summary>
    public bool IsUseInterFaceRedirect
    {
        get
        {
            if (this.ViewState["IsUseInterFaceRedirect"] == null)
            {
                this.ViewState["IsUseInterFaceRedirect"] = false;
            }
            return (bool)this.ViewState["IsUseInterFaceRedirect"];
        }
        set
        {
            this.ViewState["IsUseInterFaceRedirect"] = value;
        }
    }

    #endregion
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both assignments run on every request, postbacks included, so RowComandImpl already
        // points at GridView1_RowCommand when postback events are raised.
        GridView1.EmptyData = new Tb_e_Query[] { new Tb_e_Query() };
        this.GridView1.RowComandImpl = GridView1_RowCommand;
        // 取得当前资源调查列表 
        if (!Page.IsPostBack)
        {
            LoadData();
        }
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Tb_e_Query data = (Tb_e_Query)e.Row.DataItem;
            // 删除按钮添加 confirm 确认框 
            LinkButton delLink = (LinkButton)e.Row.FindControl("lbDelete");
            // Clicking delete shows a confirm dialog about cancelling the home-page publication.
            // Choosing cancel stops the postback.
            if (delLink != null)
            {
                delLink.Attributes.Add("onclick", "if(!confirm('确认要取消首页发布？'))return false;");
            }
            // 处理调查链接的URl 
            HyperLink hlEdit = (HyperLink)e.Row.Cells[2].FindControl("lkEdit");
            // Cells[2] must contain lkEdit, lkView and lkView1. If one is missing, the cast gives
            // null and the NavigateUrl assignment throws.
            hlEdit.NavigateUrl = string.Format("~/Admin/Inquiry/manager.aspx?QueryID={0}&ReturnUrl={1}",
                                               data.QueryID, this.ReturnUrl);
            HyperLink hlView = (HyperLink)e.Row.Cells[2].FindControl("lkView");
            hlView.NavigateUrl = string.Format(StatResultURLFormat, data.QueryID, this.ResourceType, this.PublicCode);
            // When IsUseInterFaceRedirect is set, the finished statistics URL is placed whole in
            // the url parameter of InterFace.aspx. For example, QueryID 5 gives
            // "~/Admin/Inquiry/InterFace.aspx?url=~/Inquiry/StatResult.aspx?QueryID=5&ResourceType=...".
            if (this.IsUseInterFaceRedirect)
            {
                hlView.NavigateUrl = string.Format(InterFaceURLFormt, hlView.NavigateUrl);
            }
            HyperLink hlView1 = (HyperLink)e.Row.Cells[2].FindControl("lkView1");
            hlView1.NavigateUrl = string.Format(StatResultExportURLFormat, data.QueryID, this.ResourceType, this.PublicCode);
            if (this.IsUseInterFaceRedirect)
            {
                hlView1.NavigateUrl = string.Format(InterFaceURLFormt, hlView1.NavigateUrl);
            }
        }
    }

    /// <summary>
    /// Loads every inquiry for the resource key, keeps the ones the current role may see, sorts
    /// them and binds them. GetAllMembers must return a Tb_e_Query array, or the cast throws.
    /// </summary>
    private void LoadData()
    {
        IReportPk rs = new tb_e_SiteIndex(PublicCode);
        ManagerForIndex_Query queryLogic = new ManagerForIndex_Query(rs, ResourceType); 
        Tb_e_Query[] datas = (Tb_e_Query[])queryLogic.GetAllMembers(null);
        List<Tb_e_Query> datas2 = new List<Tb_e_Query>();
        // 管理调查的（管理员）显示所有调查，其他用户（普通老师）只显示自己发布调查 
        if (WebSession.Administrator.MapRole.ParentNodeID != 0)
        {
            // Only a role whose ParentNodeID is 0 gets the full list. The CreateMan match is an
            // exact, case-sensitive comparison with LoginName.
            foreach (var item in datas)
            {
                if (item.CreateMan == WebSession.Administrator.LoginName)
                {
                    datas2.Add(item);
                }
            }
        }
        else
        {
            datas2.AddRange(datas);
        }
        // 按照开始时间倒序 
        datas2.Sort(delegate(Tb_e_Query a, Tb_e_Query b)
                    {
                        // The arguments are reversed to give descending order, so an inquiry that
                        // begins later sorts ahead of one that begins earlier.
                        return b.BeginTime.CompareTo(a.BeginTime);
                    });
        GridView1.DataSource = datas2;  
        GridView1.DataBind();
        isCalledLoadData = true;
    }
     
    bool isCalledLoadData = false;


    /// <summary>
    /// Command names are matched without regard to case. "remove" expects an int query ID.
    /// "refresh" expects "queryID|value" and passes that value, with ResourceType, to
    /// DeleteStatResultView. Any other name changes nothing but still rebinds the grid.
    /// </summary>
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName.ToLower())
        {
            case "remove":
                CancleInquiryFromSiteIndex(int.Parse(e.CommandArgument.ToString()));
                break;
            case "refresh":
                string[] items = e.CommandArgument.ToString().Split('|');
                InquiryViewManager.DeleteStatResultView(Convert.ToInt32(items[0]), this.ResourceType, items[1]);
                break;
        }
        // 重新绑定数据 
        LoadData();
       
    }
    /// <summary>
    /// Builds a Tb_e_Query that carries only QueryID and releases its association with the same
    /// resource key that LoadData lists from.
    /// </summary>
    private void CancleInquiryFromSiteIndex(int queryID)
    {
        IReportPk rs = new tb_e_SiteIndex(this.PublicCode);
        ManagerForIndex_Query queryLogic = new ManagerForIndex_Query(rs, this.ResourceType);
        Tb_e_Query data = new Tb_e_Query();
        data.QueryID = queryID;
        queryLogic.ReleaseAssociate(data); 
    }
}
