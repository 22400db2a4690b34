/*
 * A user control that lets the creator of a questionnaire publish it to, or withdraw it from, the
 * resource given by the ResourceType query parameter and that resource type's public code, and
 * offers links to its statistics pages. Page_Load runs on every request, postbacks included: it
 * loads the questionnaire from QueryID and rejects anyone but its creator. Only on the first load
 * does it build the links and set the buttons. The buttons follow from whether
 * ManagerForQuery_Index returns any members, and the Add and Remove handlers flip that state by
 * adding or removing a Tb_r_QueryPublishObject record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_Rx : System.Web.UI.UserControl
{
    /// <summary>
    /// Filter fragment for active, undeleted, unexpired rows whose creator is substituted for {0}.
    /// </summary>
    private const string WhereSQL = " AND [IsDelete]=0 AND [Status]=1 AND EndTime>=GETDATE() AND [CreateMan]='{0}'";
    private const string OrderBySQL = " CreateTime DESC ";

    //统计结果URL
    private const string StatResultURLFormat = "~/Inquiry/StatResult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    /// <summary>
    /// Each of these three formats takes QueryID, ResourceType and PublicCode, in that order.
    /// </summary>
    private const string StatResultExportURLFormat = "~/Inquiry/StatResultExport.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string SearchResultURLFormat = "~/Admin/Inquiry/Tb_r_QueryPublishObject/Controlers/R1_searchresult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    /// <summary>
    /// Wraps a fully built link as the url parameter, so the inner link is passed through as one
    /// value.
    /// </summary>
    private const string InterFaceURLFormt = "~/Admin/Inquiry/InterFace.aspx?url={0}";

    /// <summary>
    /// Kept in ViewState so it survives postbacks, and falls back to the inquiry default page until
    /// something sets it.
    /// </summary>
    public string ReturnUrl
    {
        get
        {
            if (this.ViewState["ReturnUrl"] == null)
                this.ViewState["ReturnUrl"] = "~/Admin/Inquiry/Default.aspx";
            return this.ViewState["ReturnUrl"].ToString();
        }
        set
        {
            this.ViewState["ReturnUrl"] = value;
        }
    }

    private string cmd;
    private string queryID;
    private Tb_e_Query m_QueryEntity; //当前问卷
    private string m_PublicCode = null;

    /// <summary>
    /// Defaults to the current login name the first time it is read; Page_Load compares the
    /// questionnaire's CreateMan against this value.
    /// </summary>
    public string CreatorName//问卷创建者
    {
        get
        {
            if (this.ViewState["CreatorName"] == null)
                this.ViewState["CreatorName"] = WebSession.User.LoginName;
            return (string)this.ViewState["CreatorName"];
        }
        set
        {
            this.ViewState["CreatorName"] = value;
        }
    }

    /// <summary>
    /// Defaults to false; when true, Page_Load wraps each of the three links in InterFaceURLFormt.
    /// </summary>
    public bool IsUseInterFaceRedirect//配置是否可以跳转到详情数据页面
    {
        get
        {
            if (this.ViewState["IsUseInterFaceRedirect"] == null)
                this.ViewState["IsUseInterFaceRedirect"] = false;
            return (bool)this.ViewState["IsUseInterFaceRedirect"];
        }
        set
        {
            this.ViewState["IsUseInterFaceRedirect"] = value;
        }
    }

    private string ResourceType
    {
        get { return Request.QueryString["ResourceType"]; }
    }

    /// <summary>
    /// Looked up on first use through the ResourceType value and cached only in a field, so each
    /// postback repeats the lookup.
    /// </summary>
    private string PublicCode
    {
        get
        {
            if (string.IsNullOrEmpty(this.m_PublicCode))
            {
                Tb_b_ResourceType e = new Tb_b_ResourceTypeLogic().GetById(this.ResourceType);
                this.m_PublicCode = e.PublicCode.ToString();
            }
            return this.m_PublicCode;
        }
    }

    /// <summary>
    /// Because this runs before click handlers, queryID and m_QueryEntity are set whenever Add,
    /// Remove or Refresh use them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.queryID = Request.QueryString["QueryID"];
        this.m_QueryEntity = new Tb_e_QueryLogic().GetById(Convert.ToInt32(queryID));//获取当前问卷
        // The area button is shown only for resource types "r1" or "r4", compared
        // case-insensitively.
        this.btnSetArea.Visible = (ResourceType.ToLower() == "r1" || ResourceType.ToLower() == "r4");

        // A mismatch throws, so a non-creator can neither view nor change the publish state.
        if (this.m_QueryEntity.CreateMan != this.CreatorName)
        {
            throw new Exception("非调查问卷的创建者！");
        }
        if (!this.Page.IsPostBack)
        {
            this.txtUrl.Text = string.Format("{0}/Inquiry/UnKnowInquiryInterFace.aspx?qid={1}&ResourceType={2}", WebUtility.LmsBaseUrl, Request.QueryString["QueryID"], ResourceType);
            this.lblQueryInfo.Text = this.m_QueryEntity.QueryName;

            this.lkView.NavigateUrl = string.Format(StatResultURLFormat, queryID, this.ResourceType, this.PublicCode);
            // For example, QueryID 5 and type r1 give
            // ~/Admin/Inquiry/InterFace.aspx?url=~/Inquiry/StatResult.aspx?QueryID=5&ResourceType=r1&ResourceCode=…
            // .
            if (this.IsUseInterFaceRedirect)
                this.lkView.NavigateUrl = string.Format(InterFaceURLFormt, this.lkView.NavigateUrl);

            this.lkView1.NavigateUrl = string.Format(StatResultExportURLFormat, queryID, this.ResourceType, this.PublicCode);
            if (this.IsUseInterFaceRedirect)
                this.lkView1.NavigateUrl = string.Format(InterFaceURLFormt, this.lkView1.NavigateUrl);

            this.lkView2.NavigateUrl = string.Format(SearchResultURLFormat, queryID, this.ResourceType, this.PublicCode);
            if (this.IsUseInterFaceRedirect)
                this.lkView2.NavigateUrl = string.Format(InterFaceURLFormt, this.lkView2.NavigateUrl);
            // No members, or null, is read as not yet published, which enables publishing.
            ManagerForQuery_Resource mgr = new ManagerForQuery_Index(this.m_QueryEntity, this.ResourceType);
            Array relResources = mgr.GetAllMembers();
            if (relResources == null || relResources.Length == 0)
            {
                this.SetButtonEnable(true);
            }
            else
            {
                this.SetButtonEnable(false);
            }
        }
    }

    /// <summary>
    /// True means the unpublished state, where only Add works; false means published, where Remove
    /// and the area page are usable.
    /// </summary>
    private void SetButtonEnable(bool enable)
    {
        if (enable)
        {
            this.btnAdd.Enabled = true;
            this.btnRemove.Enabled = false;
            this.btnSetArea.Enabled = false;
            this.btnSetArea.ToolTip = "发布后才可使用此功能！";
        }
        else
        {
            this.btnRemove.Enabled = true;
            this.btnAdd.Enabled = false;
            this.btnSetArea.Enabled = true;
            // Placeholder {2} is the resource type and {1} the query ID, so r1 with query 5 gives
            // …/QueryArea/r1_Area.aspx?queryid=5.
            this.btnSetArea.NavigateUrl = string.Format("{0}/Admin/Inquiry/QueryArea/{2}_Area.aspx?queryid={1}",WebUtility.AppPath, queryID, this.ResourceType);
        }
    }

    private void Redirect()
    {
        Response.Redirect(this.ReturnUrl);
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // Passes 0 as the first constructor argument, with the resource's public code, the query
        // ID, the resource type and the current time.
        Tb_r_QueryPublishObject entity = new Tb_r_QueryPublishObject(0, this.PublicCode, this.m_QueryEntity.QueryID, this.ResourceType, DateTime.Now);
        new Tb_r_QueryPublishObjectLogic().Add(entity);
        this.SetButtonEnable(false);
        BasePage.MessgeBox("发布对象成功！", this.Page);
    }

    protected void btnRemove_Click(object sender, EventArgs e)
    {
        Tb_r_QueryPublishObjectLogic logic = new Tb_r_QueryPublishObjectLogic();
        // Only the first matching record is removed; with none found, the buttons still switch
        // back and the success message still shows.
        Tb_r_QueryPublishObject[] entitys = logic.GetQueryPublishObjectList(this.PublicCode, this.ResourceType, this.m_QueryEntity.QueryID).ToArray();
        if (entitys.Length >= 1)
        {
            logic.Remove(entitys[0]);
        }
        this.SetButtonEnable(true);
        BasePage.MessgeBox("取消对象发布成功！", this.Page);
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        this.Redirect();
    }

    /// <summary>
    /// Deletes the stored statistics view for this query, resource type and public code, and leaves
    /// the page controls as they are.
    /// </summary>
    protected void lkbtnRefresh_Click(object sender, EventArgs e)
    {
        //刷新
        InquiryViewManager.DeleteStatResultView(Convert.ToInt32(queryID), this.ResourceType, this.PublicCode);
    }


}
