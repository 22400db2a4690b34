    /*
     * Confirms and performs deletion of one post in a catalog. Every request first checks that the
     * administrator's role is linked to the query's CatalogID and throws if not. On the first
     * load, the post named by PostID is fetched, must belong to that catalog, and is shown in
     * Post1 and PostPublishCatalog1; its status then either enables btnDelete or stops the page.
     * PostID is kept in ViewState so btnDelete_Click can remove it on postback. The handler then
     * redirects to ManagePost.aspx when a From value is present, or to CreateManager.aspx
     * otherwise.
     */
    using System;
    using TALRENIX.LMS.BusinessEntities.CMS;
    using TALRENIX.LMS.BusinessEntities.Security;
    using TALRENIX.LMS.BusinessLogic.CMS;
    using TALRENIX.LMS.WebBase;

    /// <summary>
    /// PostDelete 的摘要说明
    /// </summary>
    public partial class Admin_CMS_PostDelete : BasePage
    {
        #region Page Parameters

        protected override RequestParameter[] PageRequestArgs
        {
            get
            {
                return new RequestParameter[] { RequestParameter.CreateDefaultRequestParameter("CatalogID"), RequestParameter.CreateDefaultRequestParameter("PostID") };
            }
        }
        private int PostID
        {
            // Stored by Page_Load on the first request and read back from ViewState on the delete
            // postback.
            get { return (int)ViewState["PostID"]; }
            set { ViewState["PostID"] = value; }
        }
        #endregion

        #region Page Events
        /// <summary>
        /// 初始化页面
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Role role = new Role();
            role.RoleID = WebSession.Administrator.MapRole.RoleID;
            RoleCatalogRelationLogic logic = new RoleCatalogRelationLogic(role);           
            int catalogId;
            // TryParse leaves catalogId at 0 when CatalogID is missing or not a number, so the
            // lookup then asks about catalog 0.
            int.TryParse(Request.QueryString["CatalogID"], out catalogId);
            // An empty result means the role has no relation to this catalog.
            RoleCatalog[] entitys= (RoleCatalog[]) logic.GetAllMembers(" and catalogid="+catalogId);
            if (entitys.Length == 0)
            {
                throw new Exception("你没有此栏目的操作权限！");
            }

             // The role check above runs on postbacks too, so a delete click is checked again
             // before btnDelete_Click runs.
             if (!IsPostBack)
            {
                PostID = int.Parse(Request.QueryString["PostID"]); 

                PostLogic p = new PostLogic();
                Post post = p.GetById(PostID);
                // The post must belong to the catalog that passed the role check; a missing post
                // gets the same message.
                if (post == null || post.CatalogID != catalogId)
                {
                    throw new Exception("你没有此栏目的操作权限！");
                }
                Post1.PostModel = post;
                PostPublishCatalog1.CurrentPost = post;
                this.Remark.Text = post.Remark;
                SetButtonStatus(post.Status);
            }
        }
        /// <summary>
        /// Statuses 0 to 2 enable deletion. Any other status enables it only when the query has a
        /// From value, and otherwise throws so the page is not shown. Example: status 3 with From
        /// present enables the button.
        /// </summary>
        private void SetButtonStatus(int Status)
        {
            /*
0 撰写
1 审核
2.发布
>3 删除
            */
            switch (Status)
            {
                case 0:
                case 1:                                   
                case 2:
                     btnDelete.Enabled = true;
                    break;
                default:
                    if (Request.QueryString["From"] != null)
                    {
                        btnDelete.Enabled = true;
                    }
                    else
                    {
                        throw new Exception("该文章已经审核或已经发布，不能删除！");
                    }                    
                    break;
            }
        }
        #endregion

        #region Page Event Handles


        /// <summary>
        /// 删除文章
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            PostLogic p = new PostLogic();
            // The id comes from ViewState, as set on the first load.
            p.Remove(PostID);
           
            btnDelete.Enabled = false;
            // From picks the return page; CatalogID is passed on as received.
            if (Request.QueryString["From"] != null)
            {
                Response.Redirect(String.Format("ManagePost.aspx?CatalogID={0}",Request.QueryString["CatalogID"]));
            }
            else
            {
                Response.Redirect(String.Format("CreateManager.aspx?CatalogID={0}", Request.QueryString["CatalogID"]));
            }
            

        }
        #endregion


    }
