/*
 * Shows one message's title and content to the signed-in user, but only after confirming that the
 * user's own message list holds a matching row, then records when that receipt was viewed.
 */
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

public partial class WebsiteMessage_WebsiteMessage : System.Web.UI.UserControl
{
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first load with a MessageID; postbacks and requests without one do
        // nothing here.
        if (!IsPostBack && Request.QueryString["MessageID"] != null)
        {
            int MessageID = Convert.ToInt32(Request.QueryString["MessageID"]);
            WebSiteMessageLogic logic = new WebSiteMessageLogic();
            //只能查看发给本人的消息
            string strFilter = "MessageID=" + MessageID;
            if (Request.QueryString["ReceiveMessageID"] != null)
            {
                // With both ids, for example 5 and 12, the DataTable.Select filter becomes
                // "MessageID=5 AND ReceiveMessageID=12", pinning the check to one receipt.
                strFilter += " AND ReceiveMessageID=" + Convert.ToInt32(Request.QueryString["ReceiveMessageID"]);
            }
            if (logic.GetUserMessageByUserID(WebSession.User.UserID).Select(strFilter).Length == 0)
            {
                throw new Exception("你不能查看他人的消息！");
            }
            DataTable dt = logic.GetMessageByMessageID(MessageID);
            if (dt.Rows.Count > 0)
            {
                // Encoding makes the stored text display literally in the labels.
                lblTitle.Text = HttpUtility.HtmlEncode(dt.Rows[0]["title"].ToString());
                lblContent.Text = HttpUtility.HtmlEncode(dt.Rows[0]["content"].ToString());
                if (Request.QueryString["ReceiveMessageID"] != null)
                {
                    int ReceiveMessageID = Convert.ToInt32(Request.QueryString["ReceiveMessageID"]);
                    // The view time is written only when a receipt id is given and the ownership
                    // check has passed.
                    logic.UpdateReceiveMessageViewtime(ReceiveMessageID);

                }

            }

        }
    }
    #endregion
}
