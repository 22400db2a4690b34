/*
 * Creates or edits a post in one catalog. The form has a rich-text editor, an optional image
 * upload, a display order and extra publishing catalogs. Every request first checks that the
 * administrator's role is related to the query-string catalog. A PostID above zero loads the
 * existing post into the form and into the PostPublishCatalog1 control. Save stores the post with
 * status 0, while Submit stores it with status 5 and also publishes it. Both then write the order
 * and catalog links and redirect to ManagePost.aspx.
 */
using System;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.Public;

public partial class Admin_CMS_Post_QuickEditPost : BasePage
{
    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { 
            RequestParameter.CreateDefaultRequestParameter("CatalogID"),
            RequestParameter.CreateDefaultRequestParameter("PostID"),
    
            
             };
        }
    }

    /// <summary>
    /// Post content with double quotes turned into &amp;quot; so it can sit inside a quoted
    /// attribute or script string in the page.
    /// </summary>
    protected string StrContent
    {
        get
        {
            if (this.ViewState["Content"] == null)
            {
                this.ViewState["Content"] = "";
            }
            return (string)this.ViewState["Content"];
        }
        set
        {
            this.ViewState["Content"] = value;
        }
    }
    /// <summary>
    /// 0 means a new post: PostSave adds instead of saving when it sees 0.
    /// </summary>
    private int PostID
    {
        get
        {
            if (this.ViewState["PostID"] == null)
            {
                this.ViewState["PostID"] = 0;
            }
            return (int)this.ViewState["PostID"];
        }
        set
        {
            this.ViewState["PostID"] = value;
        }
    }
    /// <summary>
    /// The order loaded with the post, or -1 when none was stored. PostSave compares it with the
    /// entered order to decide whether other posts' orders must be updated.
    /// </summary>
    private int PostOrder
    {
        get
        {
            if (this.ViewState["PostOrder"] == null)
            {
                this.ViewState["PostOrder"] = -1;
            }
            return (int)this.ViewState["PostOrder"];
        }
        set
        {
            this.ViewState["PostOrder"] = value;
        }
    }
    /// <summary>
    /// Matches names ending in an image extension. It is used by the client validator and the
    /// server-side extension check. Since ^.* may match nothing, the bare extension ".jpg" also
    /// matches, and ".JPG" passes because the server check ignores case.
    /// </summary>
    private string RegularValidation = @"^.*\.(?:png|bmp|gif|jpg|jpeg|jpe)$";
    #region 上传路径
    private void SetUploadPath()
    {
        // These session keys give the editor's file browser the article URL and physical folder,
        // and they are set on every request.
        Session["FCKeditor:UserFilesPath"] = WebUtility.ArticleUrl;
        Session["FCKeditor:UserFilesPhysicsPath"] = WebUtility.ArticlePath;
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        SetUploadPath();
        rev_FileName1.ValidationExpression = RegularValidation;
        Editor1.BasePath = string.Format("{0}/FCKeditor/", WebUtility.AppPath);
        Editor1.SkinPath = string.Format("{0}/FCkEditor/editor/skins/office2003/", WebUtility.AppPath);
        Editor1.ToolbarSet = "Default";
        Role role = new Role();
        role.RoleID = WebSession.Administrator.MapRole.RoleID;
        RoleCatalogRelationLogic rolecatlogLogic = new RoleCatalogRelationLogic(role);
        int catalogId;
        // A missing or non-numeric CatalogID leaves catalogId at 0, so the relation lookup finds
        // no matching row.
        int.TryParse(Request.QueryString["CatalogID"], out catalogId);
        RoleCatalog[] roleCatchildren = (RoleCatalog[])((DefaultManager)rolecatlogLogic).GetAllMembers(string.Format(" and catalogid={0}", catalogId));
        // The permission check runs on postbacks too, so a save also needs a role-catalog relation
        // row.
        if (roleCatchildren.Length == 0) throw new Exception("你没有此栏目的操作权限！");
        SetDateTimeTextBoxAttribute();
        if (!IsPostBack)
        {
            DictionaryLogic dic = new DictionaryLogic();
            // The post types are bound before PageInit because PageValueInit sets
            // ddlPostType.SelectedValue, which needs the items already present.
            ddlPostType.DataSource = dic.GetDictionary(DictionaryEnums.CMS_Post_Type);
            ddlPostType.DataValueField = "PostTypeNO";
            ddlPostType.DataTextField = "postTypeName";
            ddlPostType.DataBind();
            PageInit();
        }
    }
    private void PageInit()
    {
        // The PostID query string is required; int.Parse throws when it is absent.
        PostID = int.Parse(Request.QueryString["PostID"]);
        if (PostID > 0)
        {
            pageTitle.Text = "编辑文章";
            PageValueInit();
        }
    }

    private void PageValueInit()
    {
        PostLogic bll = new PostLogic();
        Post model = bll.GetById(PostID);
        // Assigned during the page's Load, before the child control's OnLoad builds its list, so
        // that list reflects this post's catalogs.
        PostPublishCatalog1.CurrentPost = model;
        PostTitle.Text = model.PostTitle;
        // Backslash-escaped quotes are replaced first, so \" becomes a single &quot; rather than a
        // backslash followed by &quot;.
        StrContent = model.PostConent.Replace("\\\"", "&quot;");
        StrContent = StrContent.Replace("\"", "&quot;");
        Editor1.Value = model.PostConent;
        BeginTime.Text = model.BeginTime.ToShortDateString();
        EndTime.Text = model.EndTime.ToShortDateString();
        Remark.Text = string.Format("<font color='red'><b>{0}</b></font>", model.Remark);
        string ecPostOrder = bll.GetECPostOrder(PostID);
        // An empty order string leaves PostOrder at -1 and the order box empty.
        if (ecPostOrder != "")
            PostOrder = Convert.ToInt32(ecPostOrder);
        txtOrder.Text = ecPostOrder;
        ddlPostType.SelectedValue = model.PostType.ToString();
        if (!string.IsNullOrEmpty(model.ImageUrl))
        {
            hyImageUrl.Visible = true;
            hyImageUrl.NavigateUrl = imgImageUrl.ImageUrl = WebUtility.ArticleUrl + model.ImageUrl;
        }
        // The stored relative image path is kept in a text box so that a save without a new upload
        // reuses it.
        txtImageUrl.Text = model.ImageUrl;
        txtSummary.Text = model.Summary;
    }

    #region 上传文件
    /// <summary>
    /// 取文件名，不重复
    /// </summary>
    public string GetFileName()
    {
        string strReturn = "";
        string strPrex = WebUtility.FileNamePre;
        strReturn = strPrex + DateTime.Now.Ticks.ToString();
        return strReturn;
    }
    /// <summary>
    /// 取文件路径
    /// </summary>
    public string GetFilePath(string strRootPath)
    {
        string strReturn = "";
        try
        {
            strReturn = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();
            if (!Directory.Exists(strRootPath + strReturn))
            {
                Directory.CreateDirectory(strRootPath + strReturn);
            }
        }
        catch
        {
            strReturn = "";
        }
        return strReturn;
    }
    /// <summary>
    /// 检查文件大小
    /// </summary>
    public bool Checksize(Int64 iMaxFileSize, Int64 iFileSize)
    {
        if (iFileSize > iMaxFileSize * 1024)
        {
            return false;
        }
        return true;
    }
    #endregion

    /// <summary>
    /// Builds a Post from the form fields. Any failure inside, including the size and type checks,
    /// is rethrown as "参数错误" with the original exception as inner. For example, an empty order box
    /// makes Convert.ToInt32 throw.
    /// </summary>
    private Post GetPostEntity(int Status)
    {
        Post postModel = new Post();
        try
        {
            postModel.CatalogID = int.Parse(Request.QueryString["CatalogID"]);
            postModel.PostTitle = PostTitle.Text;
            postModel.BeginTime = Convert.ToDateTime(BeginTime.Text);
            postModel.EndTime = Convert.ToDateTime(EndTime.Text);
            postModel.CreateTime = System.DateTime.Now;
            postModel.Order = Convert.ToInt32(txtOrder.Text.Trim());
            postModel.PostType = Convert.ToInt32(ddlPostType.SelectedValue);
            postModel.Creator = WebSession.Administrator.LoginName;
            postModel.CreatorName = WebSession.Administrator.RealName;
            postModel.PostConent = Editor1.Value;
            postModel.Summary = txtSummary.Text;
            if (fileImageUrl.HasFile)
            {
                string serverPath = WebUtility.ArticlePath;
                long iMaxFileSize = Convert.ToInt64(WebUtility.MaxFileSize);
                if (!Checksize(iMaxFileSize, fileImageUrl.FileContent.Length))
                {
                    throw new Exception("你上传的文件总大小超出了最大限制（" + iMaxFileSize.ToString() + "KB）！");
                }
                string sExtension = Path.GetExtension(fileImageUrl.FileName);//获取文件扩展名
                // A file with no extension is rejected as well as one whose extension does not
                // match RegularValidation.
                if (string.IsNullOrEmpty(sExtension) || !Regex.IsMatch(sExtension, RegularValidation, RegexOptions.IgnoreCase))
                {
                    throw new Exception("上传的文件类型不正确！");
                }

                string sFileName = GetFileName() + sExtension;
                string sFilePath = GetFilePath(serverPath);
                // The disk path joins the folder and file with a backslash, while the stored
                // ImageUrl uses a forward slash so it can be appended to ArticleUrl.
                string fullPath = (serverPath + sFilePath) + @"\" + sFileName;
                fileImageUrl.SaveAs(fullPath);
                postModel.ImageUrl = sFilePath + "/" + sFileName;
            }
            else
            {
                postModel.ImageUrl = txtImageUrl.Text;
            }




            postModel.Status = Status;
        }
        catch (Exception ex)
        {
            throw new Exception("参数错误,请重新输入!", ex);
        }
        return postModel;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Both buttons save only when every validator on the page passes. Status 0 is used for
        // Save and status 5 for Submit.
        if (Page.IsValid)
            PostSave(0);
    }
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
            PostSave(5);
    }
    /// <summary>
    /// Saves the post, updates ordering and catalog links, optionally publishes, then redirects to
    /// ManagePost.aspx for the same catalog.
    /// </summary>
    private void PostSave(int Status)
    {
        Post postModel = GetPostEntity(Status);
        PostLogic bll = new PostLogic();
        if (PostID == 0)
        {
            bll.Add(postModel);
            // For a new post the other posts' orders are always updated. The ID read from
            // postModel after Add is then kept in PostID for the catalog publishing.
            bll.UpdateOtherEcPostOrder(postModel.PostID, postModel.CatalogID, postModel.Order);
            PostID = postModel.PostID;
            bll.PostCatalogPublish(PostID, PostPublishCatalog1.SelectedCatalogIDs, WebSession.Administrator.LoginName, postModel.Order);
            JsUtility.MessageBox("快速发布文章成功", this);
        }
        else
        {
            postModel.PostID = PostID;
            bll.Save(postModel);
            // For an existing post the other orders are updated only when the entered order
            // differs from the one loaded.
            if (PostOrder != postModel.Order)
            {
                bll.UpdateOtherEcPostOrder(postModel.PostID, postModel.CatalogID, postModel.Order);
            }
            bll.PostCatalogPublish(PostID, PostPublishCatalog1.SelectedCatalogIDs, WebSession.Administrator.LoginName, postModel.Order);
            JsUtility.MessageBox("编辑保存发布文章成功", this);
        }
        // Status 5 additionally records the current administrator as publisher and calls
        // PostPublish with a fixed approval remark.
        if (Status == 5)
        {
            postModel.Publisher = WebSession.Administrator.LoginName;
            postModel.PublisherName = WebSession.Administrator.RealName;
            postModel.Status = Status;
            postModel.Remark = "文章发布通过！";
            bll.PostPublish(postModel);
        }
        // Response.Redirect ends the response, so nothing after it in the request runs.
        Response.Redirect(string.Format("ManagePost.aspx?CatalogID={0}", Request.QueryString["CatalogID"]));

    }

    /// <summary>
    /// Links the two date boxes as pickers, as on the order page. The start date is capped by the
    /// end box, the end date is bounded below by the start box, and the script include is
    /// registered once under "datetimejs".
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {

        TextBox tbBeginTime = null;
        TextBox tbEndTime = null;

        tbBeginTime = BeginTime;
        tbEndTime = EndTime;

        if (tbBeginTime != null)
        {
            tbBeginTime.Attributes.Add("readonly", "");
            tbBeginTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbBeginTime.Attributes.Add("class", "Wdate");
            tbBeginTime.Attributes.Add("MAXDATE", "#F{$('" + tbEndTime.ClientID + "').value}");
            tbBeginTime.Attributes.Add("onPicked", "$('" + tbEndTime.ClientID + "').onfocus()");
        }
        if (tbEndTime != null)
        {
            tbEndTime.Attributes.Add("readonly", "");
            tbEndTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
            tbEndTime.Attributes.Add("MINDATE", "#F{$('" + tbBeginTime.ClientID + "').value}");
            tbEndTime.Attributes.Add("class", "Wdate");
        }

        string js = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(js, WebUtility.AppPath));
    }
}
