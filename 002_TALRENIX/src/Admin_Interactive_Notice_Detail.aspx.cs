/*
 * Drives one notice detail page whose DetailsView works in insert, edit, read-only view or
 * delete-confirm mode, chosen by the Op query value. Page_Load sets the mode on the first request
 * and shows the matching hidden button. The ObjectDataSource handlers then fill server-side fields
 * before an insert. After any insert, update or delete that succeeds, they redirect to
 * Default.aspx. SetDateTimeTextBoxAttribute turns the expiry textbox into a read-only date picker
 * and registers the picker script under the key "datetimejs".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;
using TALRENIX.LMS.WebBase;
using Message = TALRENIX.LMS.BusinessEntities.Interactive.Message;

public partial class Admin_Interactive_Notice_Detail : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Op must be present, because ToLower on a missing value throws. Lowercasing lets
            // "Edit" and "EDIT" match the same case, and any value outside the four cases reaches
            // the default branch.
            string mode = Request.QueryString["Op"].ToLower();
            switch (mode)
            {
                case "add":
                    {
                        // The mode is set only on the first request. On postbacks the DetailsView
                        // keeps the mode it already has.
                        DetailsViewMessage.DefaultMode = DetailsViewMode.Insert;
                        lblTitle.Text = "增加公告";

                        // FindControl returns null when the template has no such button, so
                        // visibility is only changed when the button exists.
                        Button btnInsert = (Button)DetailsViewMessage.FindControl("ButtonInsertOk");
                        if (btnInsert != null)
                        {
                            btnInsert.Visible = true;
                        }

                        // Rows are hidden by index, so this depends on the order of the
                        // DetailsView fields in the markup. Reordering those fields changes which
                        // rows disappear in insert mode.
                        DetailsViewMessage.Rows[0].Visible = false;
                        DetailsViewMessage.Rows[3].Visible = false;                       

                        // Passing false keeps the picker's minimum date at the current time
                        // instead of a stored send time.
                        SetDateTimeTextBoxAttribute(false);
                        break;
                    }
                case "edit":
                    {
                        DetailsViewMessage.DefaultMode = DetailsViewMode.Edit;
                        lblTitle.Text = "修改公告";

                        Button btnUpdate = (Button)DetailsViewMessage.FindControl("ButtonUpdateOk");
                        if (btnUpdate != null)
                        {
                            btnUpdate.Visible = true;
                        }

                        // In edit mode the minimum date comes from the bound notice's SendTime,
                        // when DataItem is available.
                        SetDateTimeTextBoxAttribute(true);
                        break;
                    }
                case "view":
                    {
                        DetailsViewMessage.DefaultMode = DetailsViewMode.ReadOnly;
                        lblTitle.Text = "查看公告";
                        break;
                    }
                case "delete":
                    {
                        // Delete reuses the read-only layout; only the delete button and the
                        // warning label are added to it.
                        DetailsViewMessage.DefaultMode = DetailsViewMode.ReadOnly;
                        lblTitle.Text = "删除公告";

                        Button btnDelete = (Button)DetailsViewMessage.FindControl("ButtonDeleteOk");
                        if (btnDelete != null)
                        {
                            btnDelete.Visible = true;
                        }

                        Label lblDelete = (Label)DetailsViewMessage.FindControl("LabelDeleteWarning");
                        if (lblDelete != null)
                        {
                            lblDelete.Visible = true;
                        }                        
                        break;
                    }
                default:
                    {
                        // This throws before anything renders, so an unknown Op produces an error
                        // that includes the raw URL.
                        throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
                    }
            }
        }
    }

    protected void ObjectDataSourceMessage_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // The redirect happens only on success; when the data source reports an exception, no
        // redirect is issued here.
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }
    protected void ObjectDataSourceMessage_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }
    protected void ObjectDataSourceMessage_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("Default.aspx");
        }
    }
    protected void ObjectDataSourceMessage_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // InputParameters[0] is the Message built from the insert form. These assignments replace
        // any form values, so every new notice gets the current administrator as sender, receiver
        // 0, the notice type and the server's current time.
        Message notice = (Message)e.InputParameters[0];
        notice.SenderID = WebSession.Administrator.UserID;
        notice.ReceiverID = 0;
        notice.MessageType = (int)(MessageTypeEnum.Notice);
        notice.SendTime = DateTime.Now;
    }
    private void SetDateTimeTextBoxAttribute(bool setDateTime)
    {
        // Without a TextBoxExpireTime in the template, no attributes are set and no script is
        // registered.
        TextBox datetimeControl = (TextBox)DetailsViewMessage.FindControl("TextBoxExpireTime");
        if (datetimeControl != null)
        {
            DateTime dt = DateTime.Now;
            if (setDateTime)
            {
                // DataItem is filled only while data binding is in progress; when it is null, dt
                // keeps DateTime.Now.
                Message notice = (Message)DetailsViewMessage.DataItem;
                if (notice != null)
                {
                    dt = notice.SendTime;
                }
            }

            // readonly means the value can only come from the picker, not from typing.
            datetimeControl.Attributes.Add("readonly", "");
            datetimeControl.Attributes.Add("class", "Wdate");
            datetimeControl.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            // minDate is written with the default DateTime.ToString format of the server culture.
            datetimeControl.Attributes.Add("minDate", dt.ToString());

            string str = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
            // The block is keyed by page type and "datetimejs", so repeated calls add the script
            // tag only once. WebUtility.AppPath supplies the path prefix.
            this.Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "datetimejs", string.Format(str, WebUtility.AppPath));
        }
    }
}
