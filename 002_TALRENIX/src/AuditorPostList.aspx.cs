    /*
     * BasePage subclass with an empty Page_Load; it adds no code-behind logic.
     */
    using System;
    using TALRENIX.LMS.WebBase;

    public partial class Admin_CMS_AuditorPostList : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
