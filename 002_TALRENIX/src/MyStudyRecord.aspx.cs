/*
 * Shows the signed-in student's courseware request log in gwRecords. The log is loaded only on the
 * first request, not on postback, and the grid stays unbound when the session has no student code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_p_learning_MyStudyRecord : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (WebSession.StudentSchoolInfomation.StudentCode != null)
            {
                LmsUserRequestLogLogic oLmsUserRequestLogLogic = new LmsUserRequestLogLogic();
                gwRecords.DataSource = oLmsUserRequestLogLogic.GetCoursewareLogByUser(WebSession.StudentSchoolInfomation.StudentCode);
                gwRecords.DataBind();
            }
        }
    }
}
