/*
 * The page load handler is empty, so this code adds nothing to the page at run time.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Teaching;

public partial class TeacherCenter_Left : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
