/*
 * Shows why the learner cannot study, based on the error request value on the first load. "0"
 * gives the message that the topic course is unfinished. Any other value, including a missing one
 * read as "-1", gives the message that the pre-test is unfinished.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Scorm;

public class Scorm_CannotStudy :  System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Literal Literal1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            string cannotStudy = "-1";
            if (Request["error"] == null || Request["error"] == string.Empty)
            {
                cannotStudy = "-1";
            }
            else
            {
                cannotStudy = Request["error"];
            }

            if(cannotStudy == "0")
            {
                Literal1.Text = "很抱歉，您尚未完成专题课程学习！";
            }
            else
            {
                Literal1.Text = "很抱歉，您尚未完成测试前测环节！";
            }
            
        }
    }
}
