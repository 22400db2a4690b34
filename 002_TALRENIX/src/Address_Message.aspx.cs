/*
 * Lets the current user send a message to a set of recipients. On first load the recipient list is
 * copied from session into a hidden field, and the msstype query value picks the page heading and
 * title label: 1 for an in-site message, 2 for a text message, 3 for email. On send, the hidden
 * field, the usertype and msstype query values and the typed title and content go to
 * AddressLogic.Address_AddMessages, and a success box then redirects to addright.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Address;
using TALRENIX.LMS.WebBase;

public partial class Address_Message : System.Web.UI.Page
{
    public string url = null;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Filled only on first load; the send click reads it back from the posted form.
            this.usersHiddenField.Value = Session["users"].ToString();

            if (!String.IsNullOrEmpty(Request.QueryString["msstype"]))
            {

                // Any other msstype value leaves the labels as they are in markup.
                switch (Request.QueryString["msstype"].ToString())
                {
                    case "1":
                        this.titleLabel.Text = "发送站内消息";
                        this.mesLabel.Text = "消息标题";
                        break;
                    case "2":
                        this.titleLabel.Text = "发送手机短信";
                        this.mesLabel.Text = "短信标题";
                        break;
                    case "3":
                        this.titleLabel.Text = "发送邮件";
                        this.mesLabel.Text = "邮件主题";
                        break;
                }
            }
        }
    }
    protected void sendButton_Click(object sender, EventArgs e)
    {
        // Students get send box 0; every other user type gets 1.
        int sendbox =WebSession.CurrentUserType==TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Student?0:1;
        AddressLogic.Address_AddMessages(Convert.ToInt32(Request.QueryString["usertype"]), Convert.ToInt32(Request.QueryString["msstype"]), 
            this.usersHiddenField.Value.ToString(), this.titleTextBox.Text, this.ContentTextBox.Text, sendbox,WebSession.User.LoginName);

        JsUtility.MessageBoxAndRedirect("发送成功", "addright.aspx", this.Page);
    }
}
