/*
 * The page load handler is empty, so the left frame renders from its markup alone.
 */
using System;
using System.Web.UI;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
public partial class StudentCenter_E_Learning_Hub_leftFrame : System.Web.UI.Page
{    
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
