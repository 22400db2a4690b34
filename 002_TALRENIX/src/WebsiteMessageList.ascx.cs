using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Message;

public partial class WebsiteMessage_WebsiteMessageList : System.Web.UI.UserControl
{
    #region Page_Load

    protected void Page_Load(object sender, EventArgs e)
    {
        // Bind only on the first request; postbacks rely on the grid's view state.
        if (!IsPostBack)
        {
            WebSiteMessageLogic logic = new WebSiteMessageLogic();
            gwMessage.DataSource = logic.GetUserMessageByUserID(WebSession.User.UserID);
            gwMessage.DataBind();
        }
    }
    #endregion

    #region 是否已读
    protected void gwMessage_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Column 3 holds the read flag: "1" means unread, any other text shows as read.
            // Reordering columns breaks this.
            if (e.Row.Cells[3].Text =="1")
            {
                // Cell text is written out unencoded, so the font tag renders in red.
                e.Row.Cells[3].Text = "<font color=red>未读</font>";
            }
            else
            {
                e.Row.Cells[3].Text = "已读";
               
            }

        }
    }
    #endregion

    #region 获取站内信网址
    //获取站内信网址
    protected string GetMessageUrl(string ReceiveMessageID, string MessageID)
    {
        string messageUrl=string.Empty;
        // Teachers get the teacher page; every other user type gets the student page.
        if (WebSession.User.UserType == TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)
        {
           // Ids are inserted into the query string without URL encoding.
           messageUrl = string.Format("TeacherWebsiteMessage.aspx?ReceiveMessageID={0}&MessageID={1}", ReceiveMessageID, MessageID);
           
        }
        else
        {
            messageUrl = string.Format("StudentWebsiteMessage.aspx?ReceiveMessageID={0}&MessageID={1}", ReceiveMessageID, MessageID);
        }
         return messageUrl;
        
    }
    #endregion


}
