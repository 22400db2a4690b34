/*
 * Searches messages by status, type, sender, title and content, and lets an administrator mark
 * checked messages invalid. QueryData reads the filter controls each time PageSet1 asks for a
 * page, so both search and delete go back through it, and it also decides which delete controls
 * show. On this page QueryChange is called only from btnSearch_Click; Page_Load just binds the
 * type list on the first request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities;

public partial class Admin_Interactive_Message_Default : System.Web.UI.Page
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvMessage, QueryData);

        if (!IsPostBack)
        {
            BindingMessageTypeList();
        }
    }

    /// <summary>
    /// 绑定消息类型
    /// </summary>
    private void BindingMessageTypeList()
    {
        // Value 0 stands for all types, and QueryData replaces it with the comma-separated codes
        // of the four listed types. Every other item shows its enum field's description and
        // carries its integer value.
        ddlMessageType.Items.Clear();
        ddlMessageType.Items.Add(new ListItem("所有消息", "0"));
        ddlMessageType.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(MessageTypeEnum.Message), ((int)MessageTypeEnum.Message).ToString()));
        ddlMessageType.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(MessageTypeEnum.Request), ((int)MessageTypeEnum.Request).ToString()));
        ddlMessageType.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(MessageTypeEnum.System), ((int)MessageTypeEnum.System).ToString()));
        ddlMessageType.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(MessageTypeEnum.SpecifyMessage), ((int)MessageTypeEnum.SpecifyMessage).ToString()));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // Only the exact Invalid value selects invalid messages. Any other selected value searches
        // valid messages.
        MessageStatusEnum msgstatus = ddlMessageStatus.SelectedValue == ((int)MessageStatusEnum.Invalid).ToString() ? MessageStatusEnum.Invalid : MessageStatusEnum.Valid;

        string msgtype;
        if (ddlMessageType.SelectedValue == "0")
        {
            msgtype = string.Format("{0},{1},{2},{3}", (int)MessageTypeEnum.Message, (int)MessageTypeEnum.Request, (int)MessageTypeEnum.System, (int)MessageTypeEnum.SpecifyMessage);
        }
        else
        {
            msgtype = ddlMessageType.SelectedValue;
        }

        string sender = txtSender.Text.Trim();
        string title = txtTitle.Text.Trim();
        string content = txtContent.Text.Trim();

        MessageLogic ml = new MessageLogic();
        int beginRow = (pageIndex - 1) * pageSize;
        List< Message> msgList = ml.GetDetailPagedList(beginRow, pageSize, "", msgstatus,msgtype, sender, title, content);
        totalRecords = ml.GetRowCount(beginRow, pageSize, "", msgstatus, msgtype, sender, title, content);

        // When invalid messages are listed, the handle area and the first grid column are hidden.
        // For valid messages the column shows, and the handle area appears only when at least one
        // record matched.
        if(msgstatus==MessageStatusEnum.Invalid)
        {
            divHandle.Visible=false;
            grvMessage.Columns[0].Visible = false;
        }
        else
        {
            divHandle.Visible=totalRecords > 0 ? true : false;
            grvMessage.Columns[0].Visible = true;
        }

        PageDataSourceProvider provider = new PageDataSourceProvider(msgList, pageIndex, pageSize);
        return provider.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        MessageStatusLogic msl = new MessageStatusLogic();
        List<int> msgIDList = GetCheckedMesssage();

        // With nothing checked, a startup script shows a browser alert and nothing changes.
        // Otherwise every checked ID gets the Invalid status in one batch call, and the current
        // page is bound again.
        if (msgIDList.Count == 0)
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要删除的消息！');</script>");
        }
        else
        {
            msl.BatchAddMessageStatus(msgIDList, MessageStatusEnum.Invalid);
            PageSet1.dataBind();
        }
    }

    private List<int> GetCheckedMesssage()
    {
        List<int> msgIDList = new List<int>();

        // Only the rows of the page now shown are scanned. Every row needs a chk_select CheckBox,
        // or Checked throws on null, and the grid's DataKeys must include MessageID.
        foreach (GridViewRow gvr in grvMessage.Rows)
        {
            CheckBox chkBox = (CheckBox)gvr.FindControl("chk_select");
            if (chkBox.Checked)
            {
                msgIDList.Add(Convert.ToInt32(grvMessage.DataKeys[gvr.RowIndex].Values["MessageID"]));
            }
        }

        return msgIDList;
    }
}
