/*
 * Admin page for reviewing site messages filtered by state, title and content. It can mark
 * selected messages deleted, delete by condition, or restore selected ones. PageSet1 pulls each
 * page through QueryData, which converts the page number into a start offset for the logic layer.
 * First load, search and state changes all pass through ddlMessageState_SelectedIndexChanged. That
 * handler sets which buttons show and re-runs the query. The delete and restore buttons collect
 * the checked rows' MessageID keys into a comma-separated string and rebind the grid afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Message;
using TALRENIX.LMS.Controls.Public;
public class Admin_Message_MessageCheck : System.Web.UI.Page
{
    protected string TotalRowCount;
    protected Content PageContent;
    protected DropDownList ddlMessageState;
    protected TextBox txtTitle;
    protected TextBox txtContent;
    protected Button btnSearch;
    protected CustomGridView gvw_Message;
    protected CheckBox chk_select;
    protected Label lblRowNum;
    protected Label realname;
    protected Ascx_PageSet PageSet1;
    protected CheckBoxsController CheckBoxsController1;
    protected Button btnDelete;
    protected Button btnValid;
    protected Button btnDeleteByCond;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Set on every request so the pager can call QueryData during postback events.
        this.PageSet1.pageInit(this.gvw_Message, new DataSourceDelegate(this.QueryData));
        if (!this.IsPostBack)
        {
            // On first load this sets button visibility for the default state and triggers the
            // first query.
            this.ddlMessageState_SelectedIndexChanged(sender, e);
        }
    }


    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        WebSiteMessageLogic messagelogic = new WebSiteMessageLogic();
        // pageIndex is 1-based: page 3 with pageSize 20 gives start 40. int.Parse throws if the
        // state value is not numeric.
        int start = (pageIndex - 1) * pageSize;
        DataTable dt;
        dt = messagelogic.GetMessagePagedList(start, pageSize, "",int.Parse(this.ddlMessageState.SelectedValue), this.txtTitle.Text, this.txtContent.Text, out totalRecords).Tables[0];
        PageDataSourceProvider sd = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return sd.PageDataSource;

    }

    protected void btnDeleteByCond_Click(object sender, EventArgs e)
    {

        WebSiteMessageLogic messagelogic = new WebSiteMessageLogic();
        // Title or content must be non-empty; whitespace-only text counts as a condition because
        // IsNullOrEmpty does not trim.
        if (string.IsNullOrEmpty(this.txtTitle.Text) && string.IsNullOrEmpty(this.txtContent.Text))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请设置查询条件！');</script>");
        }
        else
        {
            // Deletion by condition uses only title and content, not the selected state.
            messagelogic.DeleteMessageByCondition(this.txtTitle.Text, this.txtContent.Text);
            PageSet1.dataBind();
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {

        WebSiteMessageLogic messagelogic = new WebSiteMessageLogic();
        string messageID = GetCheckedMesssage();
        if (string.IsNullOrEmpty(messageID))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要删除的消息！');</script>");
        }
        else
        {
            // Selected messages are not removed; their state is set to -1. Restore below sets
            // state 1 on the same kind of ID list.
            messagelogic.UpdateMessageStateByMessageIDs(-1, messageID);
            PageSet1.dataBind();
        }
    }

    protected void btnValid_Click(object sender, EventArgs e)
    {
        WebSiteMessageLogic messagelogic = new WebSiteMessageLogic();
        string messageID = GetCheckedMesssage();
        if (string.IsNullOrEmpty(messageID))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要恢复的消息！');</script>");
        }
        else
        {
            messagelogic.UpdateMessageStateByMessageIDs(1, messageID);
            PageSet1.dataBind();
        }

    }

    private string GetCheckedMesssage()
    {
        string messageIDs = string.Empty;
        foreach (GridViewRow row in this.gvw_Message.Rows)
        {
            CheckBox chk_select = (CheckBox)row.FindControl("chk_select");
            if (chk_select.Checked)
            {
                // Keys are read by RowIndex, so the grid's DataKeyNames must include MessageID.
                // With rows holding IDs 12 and 15 checked, this builds "12,15,".
                messageIDs += this.gvw_Message.DataKeys[row.RowIndex].Values["MessageID"].ToString() + ",";                
            }
        }
        // Only the trailing comma is removed, so "12,15," becomes "12,15". With nothing checked
        // the result stays empty and the caller shows its alert.
        if (messageIDs.EndsWith(","))
        {
            messageIDs = messageIDs.Substring(0, messageIDs.Length - 1);
        }
        return messageIDs;
    }
    protected void ddlMessageState_SelectedIndexChanged(object sender, EventArgs e)
    {
        // State "1" shows both delete buttons and hides restore; every other state does the
        // reverse.
        if (ddlMessageState.SelectedValue == "1")
        {
            this.btnDeleteByCond.Visible = true;
            this.btnDelete.Visible = true;
            this.btnValid.Visible = false;
        }
        else
        {
            this.btnDeleteByCond.Visible = false;
            this.btnDelete.Visible = false;
            this.btnValid.Visible = true;
        }
        this.PageSet1.QueryChange();
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Search reuses the state handler so button visibility stays in step with the selected
        // state before the grid is re-queried.
        this.ddlMessageState_SelectedIndexChanged(sender, e);
    }
}
