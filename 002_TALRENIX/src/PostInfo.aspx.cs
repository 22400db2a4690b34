    /*
     * Creates or edits one post in a catalog, covering title, rich-text content in Editor1, date
     * range, order, type and an optional uploaded image. Page_Load sets the editor and upload
     * paths, checks on every request that the administrator's role is linked to CatalogID, and
     * wires the date boxes. On the first load it fills the type list and, when PostID is above 0,
     * loads the post into the controls. PostID and the loaded order live in ViewState. Save and
     * Submit both build a Post via GetPostEntity with status 0 or 1; PostSave then adds or saves
     * it, updates ordering, publishes to the catalogs chosen in PostPublishCatalog1, and redirects
     * to CreateManager.aspx.
     */
    using System;
    using System.IO;
    using System.Web;
    using System.Web.UI.WebControls;
    using TALRENIX.LMS.BusinessEntities.CMS;
    using TALRENIX.LMS.BusinessEntities.Security;
    using TALRENIX.LMS.BusinessLogic.CMS;
    using TALRENIX.LMS.BusinessLogic.Public;
    using TALRENIX.LMS.WebBase;

    /// <summary>
    /// 文章编辑
    /// </summary>
    public partial class Admin_CMS_PostInfo : BasePage
    {
        #region Page Parameters

        protected override RequestParameter[] PageRequestArgs
        {
            get
            {
                return new RequestParameter[] { RequestParameter.CreateDefaultRequestParameter("CatalogID"), RequestParameter.CreateDefaultRequestParameter("PostID") };
            }
        }
        /// <summary>
        /// Holds the post content with quotes turned into &amp;quot;, kept in ViewState. Reading it
        /// before any value is set stores and returns an empty string.
        /// </summary>
        protected string StrContent
        {
            get
            {
                if (ViewState["Content"] == null)
                    ViewState["Content"] = "";
                return ViewState["Content"].ToString();
            }
            set { ViewState["Content"] = value; }
        }
        /// <summary>
        /// 0 means a new post. The getter seeds 0 when ViewState is empty, and PageInit overwrites
        /// it from the query on the first load.
        /// </summary>
        private int PostID
        {
            get
            {
                if (ViewState["PostID"] == null)
                {
                    ViewState["PostID"] = 0;
                }
                return (int)ViewState["PostID"];
            }
            set { ViewState["PostID"] = value; }
        }
        /// <summary>
        /// This is the order value seen when the post was loaded, or -1 if none was found. PostSave
        /// compares it with the submitted order on edits, so a post loaded with no order triggers
        /// the order update for any submitted value.
        /// </summary>
        private int PostOrder
        {
            get
            {

                if (ViewState["PostOrder"] == null)
                {
                    ViewState["PostOrder"] = -1;
                }
                return (int)ViewState["PostOrder"];
            }
            set { ViewState["PostOrder"] = value; }
        }
        #endregion

        #region Page Local Function
        /// <summary>
        /// Both date boxes become read-only with a picker on focus. BeginTime's MAXDATE refers to
        /// EndTime's client value and EndTime's MINDATE to BeginTime's, so each box names the other
        /// as its bound. Picking a begin date focuses the end box.
        /// </summary>
        private void SetDateTimeTextBoxAttribute()
        {
            TextBox BeginTimeTextBox = null;
            TextBox EndTimeTextBox = null;

            BeginTimeTextBox = BeginTime;

            EndTimeTextBox = EndTime;

            if (BeginTimeTextBox != null)
            {
                BeginTimeTextBox.Attributes.Add("readonly", "");
                BeginTimeTextBox.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
                BeginTimeTextBox.Attributes.Add("class", "Wdate");
                BeginTimeTextBox.Attributes.Add("MAXDATE", "#F{$('" + EndTimeTextBox.ClientID + "').value}");
                BeginTimeTextBox.Attributes.Add("onPicked", "$('" + EndTimeTextBox.ClientID + "').onfocus()");
            }
            if (EndTimeTextBox != null)
            {
                EndTimeTextBox.Attributes.Add("readonly", "");
                EndTimeTextBox.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D',true)");
                EndTimeTextBox.Attributes.Add("MINDATE", "#F{$('" + BeginTimeTextBox.ClientID + "').value}");
                EndTimeTextBox.Attributes.Add("class", "Wdate");
            }
            string js = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
            // The script path is built from WebUtility.AppPath. The datetimejs key means a second
            // registration of the same block in one request has no effect.
            this.Page.RegisterClientScriptBlock("datetimejs", string.Format(js, WebUtility.AppPath));  
        }
        private void SetUploadPath()
        {
            // Puts the article URL and physical path into Session under FCKeditor keys. This runs
            // on every request, before Editor1 is configured.
            Session["FCKeditor:UserFilesPath"] = WebUtility.ArticleUrl;
            Session["FCKeditor:UserFilesPhysicsPath"] = WebUtility.ArticlePath;
        }

        #endregion

        #region Page Event

        /// <summary>
        /// An uploaded file name must end in one of these image extensions: photo.jpg matches,
        /// photo.txt does not.
        /// </summary>
        private string RegularValidation = @"^.*\.(?:png|bmp|gif|jpg|jpeg|jpe)$";
        /// <summary>
        /// 初始化页面
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetUploadPath();
            rev_FileName1.ValidationExpression = RegularValidation;

            // The editor's base and skin paths are set on every request, both rooted at
            // WebUtility.AppPath.
            Editor1.BasePath = string.Format("{0}/FCKeditor/", WebUtility.AppPath);
            Editor1.SkinPath = string.Format("{0}/FCkEditor/editor/skins/office2003/", WebUtility.AppPath);
            Editor1.ToolbarSet = "Default";

            Role role = new Role();
            role.RoleID = WebSession.Administrator.MapRole.RoleID;
            RoleCatalogRelationLogic logic = new RoleCatalogRelationLogic(role);
            int catalogId;
            int.TryParse(Request.QueryString["CatalogID"], out catalogId);
            // Same role-to-catalog check as the delete page. It runs before any data is shown or
            // saved, including on postbacks.
            RoleCatalog[] entitys = (RoleCatalog[])logic.GetAllMembers(" and catalogid=" + catalogId);
            if (entitys.Length == 0)
            {
                throw new Exception("你没有此栏目的操作权限！");
            }
            // This runs on postbacks as well, before the first-load block.
            SetDateTimeTextBoxAttribute();
            if (!IsPostBack)
            {
                // The type list binds only on the first load. PageInit runs after DataBind so that
                // PageValueInit can select the post's type among the bound items.
                DictionaryLogic p = new DictionaryLogic();
                ddlPostType.DataSource = p.GetDictionary(DictionaryEnums.CMS_Post_Type);//文章类型
                ddlPostType.DataValueField = "PostTypeNO";
                ddlPostType.DataTextField = "postTypeName";
                ddlPostType.DataBind();

                PageInit();
            }

        }
        private void PageInit()
        {            
            // A PostID of 0 loads nothing; the form starts empty and PostSave later adds a new
            // post.
            PostID = int.Parse(Request.QueryString["PostID"]); 

            if (PostID > 0)
            {
                PageValueInit();
            }
        }

        private void PageValueInit()
        {
            PostLogic p = new PostLogic();
            Post post = p.GetById(PostID);
            int catalogId;
            int.TryParse(Request.QueryString["CatalogID"], out catalogId);
            // The post must belong to the query's catalog; a missing post is refused with the same
            // message.
            if (post == null || post.CatalogID != catalogId)
            {
                throw new Exception("你没有此栏目的操作权限！");
            }
            PostPublishCatalog1.CurrentPost = post;
            // Statuses 0, 1 and 2 keep Save and Submit enabled; 3 and above disable both.
            if (post.Status < 3)
            {
                btnSave.Enabled = true;
                btnSubmit.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
                btnSubmit.Enabled = false;
            }


            PostTitle.Text = post.PostTitle;
            // Escaped quotes are replaced before plain ones. Example: a\"b becomes a&quot;b; doing
            // plain quotes first would leave a\&quot;b. Editor1 receives the raw content.
            StrContent = post.PostConent.Replace("\\\"", "&quot;");
            StrContent = StrContent.Replace("\"", "&quot;");
            Editor1.Value = post.PostConent;

            BeginTime.Text = post.BeginTime.ToShortDateString();
            EndTime.Text = post.EndTime.ToShortDateString();
            //最后的拒绝理由
            Remark.Text = String.Format("<font color='red'><b>{0}</b></font>", post.Remark);

            string tmporder = p.GetECPostOrder(PostID);//得到另外栏目的同文章ID的排序值

            // An empty order string leaves PostOrder at -1 and the order box empty.
            if(tmporder!="")
            PostOrder = Convert.ToInt32(tmporder);//保存文章排序值

            txtOrder.Text = tmporder;
            ddlPostType.SelectedValue = post.PostType.ToString();
            // The preview link and image appear only when ImageUrl is set. Both point to
            // ArticleUrl plus the stored relative path, such as folder/name.ext.
            if (!String.IsNullOrEmpty(post.ImageUrl))
            {
                hyImageUrl.Visible = true;
                imgImageUrl.ImageUrl = hyImageUrl.NavigateUrl = WebUtility.ArticleUrl + post.ImageUrl;
            }
            // The stored relative path is kept here so that a save without a new upload reuses it
            // in GetPostEntity.
            txtImageUrl.Text = post.ImageUrl;
            txtSummary.Text = post.Summary;
        }

        /// <summary>
        /// Builds the name from WebUtility.FileNamePre followed by the current tick count. The
        /// caller appends the extension.
        /// </summary>
        public string GetFileName()
        {
            string fileName = "";
            string strR = WebUtility.FileNamePre;
            fileName = strR + (DateTime.Now.Ticks.ToString());
            return fileName;
        }


        /// <summary>
        /// 获取上传文件保存的新位置
        /// </summary>        
        public string GetFilePath(string strRootPath)
        {
            // The folder is named year-month-day with unpadded numbers, so day 7 of month 3 in
            // year Y gives Y-3-7. It is created under the root if absent. Any exception returns an
            // empty string, which puts the file straight under the root.
            String strRelativePath = "";
            try
            {
                //文章按日期存储目录
                strRelativePath = DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day.ToString();

                if (!System.IO.Directory.Exists(strRootPath + strRelativePath))
                {
                    System.IO.Directory.CreateDirectory(strRootPath + strRelativePath);
                }
            }
            catch
            {
                strRelativePath = "";
            }
            return strRelativePath;
        }

        #region 检查文件上传大小
        /// <summary>
        /// 
        /// 检查文件上传大小
        /// </summary>
        /// <param name="iMaxFileSize">可以上传的文件大小，单位为 kb</param>
        /// <param name="iFileSize">文件大小，单位为 Byte</param>
        public bool Checksize(Int64 iMaxFileSize, Int64 iFileSize)
        {

            // The limit is in KB and the size in bytes. A size equal to the limit passes; example:
            // a limit of 200 allows up to 204800 bytes.
            if (iFileSize > iMaxFileSize * 1024)
                return false;
            else
                return true;

        }
        #endregion


        private Post GetPostEntity(int Status)
        {
            Post post = new Post();
            // Any failure in this block is rethrown as one generic error with the original as its
            // inner exception. That includes an empty or non-numeric order, a bad date, an
            // oversized file or a failed SaveAs.
            try
            {
                post.CatalogID = int.Parse(Request.QueryString["CatalogID"]);//栏目编号
                post.PostTitle = PostTitle.Text;//文章名称
                post.BeginTime = Convert.ToDateTime(BeginTime.Text);//开始时间
                post.EndTime = Convert.ToDateTime(EndTime.Text);//结束时间
                post.CreateTime = DateTime.Now;//创建时间
                post.Order = Convert.ToInt32(txtOrder.Text.Trim());//文章排序               
                post.PostType = Convert.ToInt32(ddlPostType.SelectedValue);//文章类别

                post.Creator = WebSession.Administrator.LoginName;//创建人
                post.CreatorName = WebSession.Administrator.RealName;//创建人
                post.PostConent = Editor1.Value;//文章内容
                post.Summary = txtSummary.Text;//摘要

                // A new upload replaces the image. Otherwise the path in txtImageUrl, filled when
                // the post was loaded, is kept.
                if (fileImageUrl.HasFile)
                {
                    string RootUploadPath = WebUtility.ArticlePath;
                    long iMaxInfoFileSize = Convert.ToInt64(WebUtility.MaxFileSize);
                    if (!Checksize(iMaxInfoFileSize, fileImageUrl.FileContent.Length))
                    {
                        throw new Exception("你上传的文件总大小超出了最大限制（" + iMaxInfoFileSize + "KB）！");
                    }
                    string extension = Path.GetExtension(fileImageUrl.FileName);
                    string newFileName = GetFileName() + extension;
                    string strPath = GetFilePath(RootUploadPath);     //获取文件新的存放路径
                    // The disk path joins with a backslash, while the stored ImageUrl uses a
                    // forward slash. They are relative to ArticlePath and ArticleUrl respectively.
                    string newFilePath = RootUploadPath + strPath + "\\" + newFileName;

                    fileImageUrl.SaveAs(newFilePath);

                    post.ImageUrl = strPath + "/" + newFileName;
                }
                else
                {
                    post.ImageUrl = txtImageUrl.Text;
                }

                post.Status = Status;//文章状态:0 撰写,1 审核,2.发布,>3 删除        
            }
            catch (Exception ex)
            {
                throw new Exception("参数错误,请重新输入!", ex);
            }

            return post;
        }

        #endregion

        #region Page Event Handles

        /// <summary>
        /// 保存文章:文章状态为撰写
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                // Save and Submit differ only in the status passed: 0 here and 1 in
                // btnSubmit_Click. Nothing is saved when a validator fails.
                PostSave(0);
            }
        }

        /// <summary>
        /// 提交审核文章：文章状态为审核
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Page.IsValid)
            {
                PostSave(1);             
            }
        }
        #endregion


        private void PostSave(int Status)
        {
            Post post = GetPostEntity(Status);
            PostLogic p = new PostLogic();

            // PostID 0 means this page has not saved the post yet. After Add, post.PostID is kept
            // in ViewState and used for the order update and catalog publishing.
            if (PostID == 0)
            {
      
                //存储发布文章
                p.Add(post);
                
                p.UpdateOtherEcPostOrder(post.PostID,post.CatalogID,post.Order);
                PostID = post.PostID;
                p.PostCatalogPublish(PostID, PostPublishCatalog1.SelectedCatalogIDs, WebSession.Administrator.LoginName,post.Order);
                JsUtility.MessageBox("创建/提交成功", this);
            }
            else
            {
                post.PostID = PostID;
                p.Save(post);
                // On edits, the order update runs only when the order changed from the loaded
                // value. Example: loaded 5 and submitted 5 skips it, while submitted 6 runs it.
                if (PostOrder != post.Order)
                {
                    p.UpdateOtherEcPostOrder(post.PostID, post.CatalogID, post.Order);
                }
                p.PostCatalogPublish(PostID, PostPublishCatalog1.SelectedCatalogIDs, WebSession.Administrator.LoginName,post.Order);
                JsUtility.MessageBox("保存/提交成功", this);
                            
            }            

            
            // Both branches end at the catalog's CreateManager.aspx list, with CatalogID passed
            // on.
            Response.Redirect(String.Format("CreateManager.aspx?CatalogID={0}", Request.QueryString["CatalogID"]));

        }
    }
