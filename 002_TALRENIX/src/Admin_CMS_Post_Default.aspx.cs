    /*
     * Page class whose Page_Load is empty, so it adds no logic.
     */
    using System;

    public partial class Admin_CMS_Post_Default :System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
