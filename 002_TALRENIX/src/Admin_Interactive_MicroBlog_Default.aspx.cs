/*
 * Searches micro blog entries by status, creator, title and content, and lets an administrator
 * switch checked entries between valid and invalid. QueryData reads the filters each time PageSet1
 * asks for a page, and it also decides which button shows: btnDelete for the valid list and
 * btnValid for the invalid one. Both buttons collect the checked IDs into one comma-separated
 * string, pass it to UpdateStatus and bind the current page again.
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

public partial class Admin_Interactive_MicroBlog_Default : System.Web.UI.Page
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvMicroBlog, QueryData);

        if (!IsPostBack)
        {
            BindingMicroBlogStatusList();
        }
    }

    /// <summary>
    /// 绑定状态列表
    /// </summary>
    private void BindingMicroBlogStatusList()
    {
        // Only two statuses are offered. Each shows its enum description and carries its integer
        // value, which QueryData converts back with Convert.ToInt32.
        ddlStatus.Items.Clear();
        ddlStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(UserMicroBlogStatusEnum.Valid), ((int)UserMicroBlogStatusEnum.Valid).ToString()));
        ddlStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(UserMicroBlogStatusEnum.Invalid), ((int)UserMicroBlogStatusEnum.Invalid).ToString()));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        UserMicroBlogStatusEnum status = (UserMicroBlogStatusEnum)Convert.ToInt32(ddlStatus.SelectedValue);
        string creator = txtCreator.Text.Trim();
        string title = txtTitle.Text.Trim();
        string content = txtContent.Text.Trim();


        UserMicroBlogLogic umbl = new UserMicroBlogLogic();
        int beginRow = (pageIndex - 1) * pageSize;
        List< UserMicroBlog> microBlogList = umbl.GetDetailPagedList(beginRow, pageSize, "", status, creator, title, content);
        totalRecords = umbl.GetRowCount(beginRow, pageSize, "", status,creator,title, content);

        
        // The buttons follow the dropdown's value at query time, so after a search the visible
        // button matches the listed status.
        bool showChk = ddlStatus.SelectedValue != ((int)UserMicroBlogStatusEnum.Invalid).ToString();

        btnDelete.Visible = showChk;
        btnValid.Visible = !showChk;

        // The handle area is hidden when the search returns no records.
        divHandle.Visible = totalRecords > 0 ? true : false;

        PageDataSourceProvider provider = new PageDataSourceProvider(microBlogList, pageIndex, pageSize);
        return provider.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        string microblogid = GetCheckedItem();

        // An empty ID string means no row was checked; the user gets an alert and no status
        // changes.
        if (string.IsNullOrEmpty(microblogid))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要删除的日记！');</script>");
        }
        else
        {
            UserMicroBlogLogic umbl = new UserMicroBlogLogic();
            umbl.UpdateStatus(microblogid, UserMicroBlogStatusEnum.Invalid);
            PageSet1.dataBind();
        }
    }

    protected void btnValid_Click(object sender, EventArgs e)
    {
        string microblogid = GetCheckedItem();

        if (string.IsNullOrEmpty(microblogid))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要恢复的日记！');</script>");
        }
        else
        {
            UserMicroBlogLogic umbl = new UserMicroBlogLogic();
            umbl.UpdateStatus(microblogid, UserMicroBlogStatusEnum.Valid);
            PageSet1.dataBind();
        }
    }

    private string GetCheckedItem()
    {
        string microblogid = string.Empty;

        foreach (GridViewRow gvr in grvMicroBlog.Rows)
        {
            CheckBox chkBox = (CheckBox)gvr.FindControl("chk_select");
            if (chkBox.Checked)
            {
                // Each checked row appends its ID key and a comma. With IDs 5 and 9 checked the
                // string becomes "5,9,", and Trim(',') below turns it into "5,9". With none
                // checked the result stays empty.
                microblogid += grvMicroBlog.DataKeys[gvr.RowIndex].Values["ID"].ToString() + ",";
            }
        }

        microblogid = microblogid.Trim(',');
        return microblogid;
    }

}
