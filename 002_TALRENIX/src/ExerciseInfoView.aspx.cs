/*
 * Code-behind whose Page_Load handler is empty, so this page class adds no checks or data loading
 * of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities;

public partial class TeacherCenter_OnLineJob_ExerciseInfoView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
