/*
 * Searches group chat messages by status, group name, sender and content, and lets an
 * administrator switch checked messages between valid and invalid. QueryData reads the filters
 * each time PageSet1 asks for a page, and it shows btnDelete for the valid list or btnValid for
 * the invalid one. Both buttons gather the checked ChatID keys into one comma-separated string for
 * GroupChatLogic.UpdateStatus, then bind the current page again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities;

public partial class Admin_Interactive_Group_GroupChat : System.Web.UI.Page
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvGroupChat, QueryData);

        if (!IsPostBack)
        {
            BindingGroupChatStatusList();
        }
    }

    /// <summary>
    /// 绑定状态列表
    /// </summary>
    private void BindingGroupChatStatusList()
    {
        // The two items carry the enum's integer values, which QueryData casts back to
        // GroupChatStatusEnum. On this page QueryChange is called only from btnSearch_Click.
        ddlStatus.Items.Clear();
        ddlStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(GroupChatStatusEnum.Valid), ((int)GroupChatStatusEnum.Valid).ToString()));
        ddlStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(GroupChatStatusEnum.Invalid), ((int)GroupChatStatusEnum.Invalid).ToString()));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        GroupChatStatusEnum status = (GroupChatStatusEnum)Convert.ToInt32(ddlStatus.SelectedValue);
        string groupName = txtGroupName.Text.Trim();
        string sender = txtSender.Text.Trim();
        string content = txtContent.Text.Trim();

        GroupChatLogic gcl = new GroupChatLogic();
        // beginRow is the 0-based offset of the page's first row; for example, page 4 with size 20
        // begins at row 60.
        int beginRow = (pageIndex - 1) * pageSize;
        List< GroupChat> msgList = gcl.GetDetailPagedList(beginRow, pageSize, "", status, groupName, sender, content);
        totalRecords = gcl.GetRowCount(beginRow, pageSize, "", status, groupName, sender, content);

        // Visibility follows the dropdown's value at query time. The handle area appears only when
        // at least one record matched.
        bool showChk = ddlStatus.SelectedValue != ((int)GroupChatStatusEnum.Invalid).ToString();

        btnDelete.Visible = showChk;
        btnValid.Visible = !showChk;

        divHandle.Visible = totalRecords > 0 ? true : false;

        PageDataSourceProvider provider = new PageDataSourceProvider(msgList, pageIndex, pageSize);
        return provider.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string chatid = GetCheckedItem();

        // If no row is checked the string is empty, so the user is alerted and no status is
        // changed.
        if (string.IsNullOrEmpty(chatid))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要删除的消息！');</script>");
        }
        else
        {
            GroupChatLogic gcl = new GroupChatLogic();
            gcl.UpdateStatus(chatid, GroupChatStatusEnum.Invalid);
            PageSet1.dataBind();
        }
    }

    protected void btnValid_Click(object sender, EventArgs e)
    {
        string chatid = GetCheckedItem();

        if (string.IsNullOrEmpty(chatid))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要恢复的消息！');</script>");
        }
        else
        {
            GroupChatLogic gcl = new GroupChatLogic();
            gcl.UpdateStatus(chatid, GroupChatStatusEnum.Valid);
            PageSet1.dataBind();
        }
    }

    private string GetCheckedItem()
    {
        string chatid = string.Empty;

        foreach (GridViewRow gvr in grvGroupChat.Rows)
        {
            CheckBox chkBox = (CheckBox)gvr.FindControl("chk_select");
            if (chkBox.Checked)
            {
                // IDs are joined with trailing commas, such as "12,30,", and Trim(',') below
                // removes the last comma to give "12,30". Every row must hold a chk_select
                // CheckBox, and the grid's DataKeys must include ChatID.
                chatid += grvGroupChat.DataKeys[gvr.RowIndex].Values["ChatID"].ToString() + ",";
            }
        }

        chatid = chatid.Trim(',');
        return chatid;
    }

}
