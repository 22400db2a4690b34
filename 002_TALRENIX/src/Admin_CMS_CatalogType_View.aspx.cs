    /*
     * Code-behind for a page that adds, edits, views or deletes one catalog type record, chosen by
     * the op query value and, except for add, by id. On the first request Page_Load hands a new or
     * fetched record to UserControl1 in update or read-only mode. On every request OnPreRender
     * shows only the action button that matches op. btn_ClickHandle reads the clicked button's
     * CommandName, passes the control's record or the query id to the shared static Logic, and
     * then redirects to default.aspx.
     */
    using System;
    using TALRENIX.LMS.WebBase;

    public partial class Admin_CMS_CatalogType_View : BasePage
    {
        /// <summary>
        /// The field is static, so one logic object serves every request to this page; GetById,
        /// Save, Add and Remove all go through it.
        /// </summary>
        private static TALRENIX.LMS.BusinessLogic.CMS.CMS_CatalogTypeLogic Logic= new TALRENIX.LMS.BusinessLogic.CMS.CMS_CatalogTypeLogic();


        #region Page Parameters

        protected override RequestParameter[] PageRequestArgs
        {
            get
            {
                // The page accepts two query values: id must pass the natural-number range check,
                // and op must be one of add, edit, delete or view.
                return new RequestParameter[] 
            {  
                  RequestParameter.CreateRangeRequestParameter("id", RequestParameter.NaturalInt32RangeVerify),
                  RequestParameter.CreateRangeRequestParameter("op", RequestParameter.EnumTypeRangeVerify("add", "edit", "delete", "view"))
            };
            }
        }

        /// <summary>
        /// 操作类型的字符串
        /// </summary>
        protected string Operator
        {
            get
            {
                 string tmpResult = "";
                // The value is lower-cased first, so EDIT maps like edit. Page_Load and
                // OnPreRender compare op as written. Any value outside the four cases gives an
                // empty string.
                switch (Request.QueryString["op"].ToLower())
                {
                    case "add":
                        tmpResult = "添加";
                        break;
                    case "edit":
                        tmpResult = "修改";
                        break;
                    case "delete":
                        tmpResult = "删除";
                        break;
                    case "view":
                        tmpResult = "查看";
                        break;
                   default:
                        break;
                }
                return tmpResult;
            }
        }
        #endregion


        #region Page Events
		/// <summary>
		/// 初始化页面
		/// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {            
            // Binding only on the first request keeps the user's edits in UserControl1 across
            // postbacks. Rebinding here would overwrite them before btn_ClickHandle reads
            // DomainModel.
            if(!IsPostBack)
            {
                string op = Request.QueryString["op"];
                switch(op)
                {
                    case "add":
                        // A new empty record is bound for editing. On save, btn_ClickHandle calls
                        // Add rather than Save when its TypeID is 0 or less.
                        UserControl1.BindFromData(new TALRENIX.LMS.BusinessEntities.CMS.CMS_CatalogType(), TALRENIX.LMS.Controls.Public.ViewMode.UpdateMode);

                         break;
                    case "edit":
                        UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.UpdateMode);

                        break;
                    case "view":
                        UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.ReadOnlyMode);

                        break;
                    case "delete":

                        // Delete shows the record read-only so the user sees what will go. The
                        // removal itself happens in btn_ClickHandle using the query id.
                        UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), TALRENIX.LMS.Controls.Public.ViewMode.ReadOnlyMode);

                        break;
                }
            }
        }

        /// <summary>
        /// 处理页面上的操作按钮状态。
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // This runs on postbacks as well. All three action buttons are hidden first and then
            // only the one for op is shown, so an unknown op shows none of them.
            string op = Request.QueryString["op"];
            btnAdd.Visible = false;
            btnUpdate.Visible = false;
            btnDelete.Visible = false;


            switch (op)
            {
                case "add":
                    btnAdd.Visible = true;
                    break;
                case "edit":
                    btnUpdate.Visible = true;
                    break;
                case "view":
                    btnReturn.Text = "关闭";
                    // Returning false from the client script stops the postback, so in view mode
                    // this button only closes the browser window.
                    btnReturn.OnClientClick = "window.close();return false;";
                    break;
                case "delete":
                    btnDelete.Visible = true;
                    break;
                default:
                    break;
            }
            base.OnPreRender(e);
        }


        #endregion

        #region Page Event Handles

        /// <summary>
        /// 操作按钮事件处理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void btn_ClickHandle(object sender, EventArgs e)
        {
            // The action comes from the clicked button's CommandName, not from op, which lets one
            // handler serve several buttons.
            string opName = ((System.Web.UI.WebControls.Button)sender).CommandName;

            switch (opName)
            {
                case "add":
                case "edit":
                    // this.UserControl1.DomainModel 是由UserControl Domain 模型对象.
                    TALRENIX.LMS.BusinessEntities.CMS.CMS_CatalogType tmpDM = (TALRENIX.LMS.BusinessEntities.CMS.CMS_CatalogType)this.UserControl1.DomainModel;

                    // Add and edit share this path. A positive TypeID means an existing record and
                    // goes to Save; 0 or less goes to Add. Example: a record loaded with TypeID 5
                    // is saved, not added.
                    if (tmpDM.TypeID > 0)
                    {
                        Logic.Save(tmpDM);
                    }
                    else
                    {
                        Logic.Add(tmpDM);
                    }
                    break;
                case "delete":
                    // Removal uses the id from the query string, not the record bound to
                    // UserControl1.
                    Logic.Remove(int.Parse(Request.QueryString["id"]));
                    break;
                default:
                    break;
            }
            // Every CommandName, including unknown ones, ends with this redirect.
            this.Response.Redirect("default.aspx");
        }
        #endregion






    }
