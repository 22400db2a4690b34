/*
 * Error landing page for a course redirect. On the first request it reads flag, username and
 * lessionid from the query string and maps them to a message. It writes a business log entry under
 * the 知识分享 event, then throws with that message, so the request always ends in an exception.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

public class Interface_Courseware_Zjenauth : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    private static Dictionary<string, int> gt;

    protected void Page_Load(object sender, EventArgs e)
    {
        // On a postback none of this runs and the page loads without error.
        if (!IsPostBack)
        {
            string eFlag = Request.QueryString["flag"];
            string msg = String.Empty;
            string uname = Request.QueryString["username"];
            string lesid = Request.QueryString["lessionid"];

            // Any of the three values missing gives the parameter-error message, and the missing
            // name or lesson id is logged as 未知.
            if (String.IsNullOrEmpty(uname) || String.IsNullOrEmpty(lesid) || String.IsNullOrEmpty(eFlag))
            {
                msg = "云学参数错误";
                if (String.IsNullOrEmpty(uname))
                    uname = "未知";
                if (String.IsNullOrEmpty(lesid))
                    lesid = "未知";
            }
            else
            {
                // Flags 2 to 7 have fixed messages; anything else, e.g. "9", becomes 未知标记:9.
                switch (eFlag)
                {
                    case "2":
                        msg = "参数传递错误";
                        break;
                    case "3":
                        msg = "课程不存在";
                        break;
                    case "4":
                        msg = "网院不存在";
                        break;
                    case "5":
                        msg = "用户注册不成功";
                        break;
                    case "6":
                        msg =  "不是从示范大学进行的跳转";
                        break;
                    case "7":
                        msg = "课程已经关闭";
                        break;
                    default:
                        msg = String.Format("未知标记:{0}", eFlag);
                        break;
                }
            }
            // Every branch above sets a non-empty message, so the log entry is written on each
            // first request.
            if (msg != string.Empty)
                LogHelper.WriteBusinessLog(LogEventEnum.知识分享, String.Format("异常:{0}--云学课程编号:{1}", msg, lesid), "", uname, "未知");
            throw new Exception(msg);
        }
    }
}
