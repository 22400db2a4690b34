    /*
     * BasePage subclass whose Page_Load is empty, so no code-behind logic runs here.
     */
    using System;
    using TALRENIX.LMS.WebBase;

    /// <summary>
    /// 管理文章
    /// </summary>
    public partial class Admin_CMS_CreateManager : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
