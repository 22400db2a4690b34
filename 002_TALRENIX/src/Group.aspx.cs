/*
 * Admin page that searches groups by status, type, creator, name, description and notice, and
 * pages the results through PageSet1. On each load, PageSet1 is wired to the grid with QueryData
 * as its data callback. The search button asks the pager to re-query. The delete and restore
 * buttons switch the checked groups between the Isolate and Normal statuses, then rebind the grid.
 * QueryData also decides which of those two buttons is shown, based on the selected status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessEntities;

public partial class Admin_Interactive_Group_Group : System.Web.UI.Page
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, so the pager has its grid and callback before the button click
        // handlers run.
        PageSet1.pageInit(grvGroup, QueryData);

        // The lists are filled only on the first request, so a postback does not reset the user's
        // filter selection.
        if (!IsPostBack)
        {
            BindingGroupStatusList();
            BindingGroupTypeList();
        }
    }

    /// <summary>
    /// 绑定圈子状态列表
    /// </summary>
    private void BindingGroupStatusList()
    {
        ddlGroupStatus.Items.Clear();
        // Only Normal and Isolate are offered. Each item's value is the enum's integer, which
        // QueryData parses back.
        ddlGroupStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(GroupStatusEnum.Normal), ((int)GroupStatusEnum.Normal).ToString()));
        ddlGroupStatus.Items.Add(new ListItem(EnumAttribute.GetFieldDescription(GroupStatusEnum.Isolate), ((int)GroupStatusEnum.Isolate).ToString()));
    }

    /// <summary>
    /// 绑定圈子分类列表
    /// </summary>
    private void BindingGroupTypeList()
    {
        GroupTypeLogic groupTypeLogic = new GroupTypeLogic();
        List<GroupType> list = groupTypeLogic.GetAll();

        ddlGrupType.DataSource = list;
        ddlGrupType.DataValueField = "GroupTypeID";
        ddlGrupType.DataTextField = "GroupTypeName";
        
        ddlGrupType.DataBind();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }

    /// <summary>
    /// 查询圈子分页数据
    /// </summary>
    /// <param name="pageIndex">当前页码</param>
    /// <param name="pageSize">页大小</param>
    /// <param name="totalRecords">数据库总记录数</param>
    /// <returns>分页数据</returns>
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        GroupCriteria ctr = new GroupCriteria();
        // The selected value is the integer text of a GroupStatusEnum member, so this converts it
        // back to an int.
        ctr.GroupStatus = Convert.ToInt32(ddlGroupStatus.SelectedValue);
        ctr.CreatorLoginName = txtCreator.Text.Trim();
        ctr.GroupName = txtName.Text.Trim();
        ctr.GroupDescription = txtDescription.Text.Trim();
        ctr.GroupNotice = txtNotice.Text.Trim();
        // The value "0" leaves GroupTypeID unset, so no type filter is added.
        if (ddlGrupType.SelectedValue != "0")
        {
            ctr.GroupTypeID = Convert.ToInt32(ddlGrupType.SelectedValue);
        }

        GroupLogic groupLogic = new GroupLogic();
        // pageIndex starts at 1: page 3 with a page size of 20 gives startIndex 40.
        int startIndex = (pageIndex - 1) * pageSize;

        List<Group> list = groupLogic.GetDetailPagedList(null, startIndex, pageSize, "", ctr);
        // The count is called with the same criteria and paging arguments as the list, and it
        // becomes the total the pager uses.
        totalRecords = groupLogic.GetRowCount(null, startIndex, pageSize, "", ctr);

        // While isolated groups are listed, only the restore button shows. In any other view, only
        // the delete button shows.
        if (ddlGroupStatus.SelectedValue == ((int)GroupStatusEnum.Isolate).ToString())
        {
            btnDelete.Visible = false;
            btnValid.Visible = true;
        }
        else
        {
            btnDelete.Visible = true;
            btnValid.Visible = false;
        }
        // Hides the whole action area when no group matches.
        divHandle.Visible = (totalRecords > 0 ? true : false);

        PageDataSourceProvider provider = new PageDataSourceProvider(list, pageIndex, pageSize);
        return provider.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // When nothing is checked, a browser alert is registered and nothing is updated.
        string groupIds = GetCheckedGroup();
        if (string.IsNullOrEmpty(groupIds))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要删除的圈子！');</script>");
            return;
        }
        GroupLogic groupLogic = new GroupLogic();
        // Delete does not remove rows. It marks the groups as Isolate, and dataBind then
        // re-queries with the same filters, so they drop out of the Normal view.
        groupLogic.UpdateGroupStatus(groupIds, GroupStatusEnum.Isolate);

        PageSet1.dataBind();
    }

    protected void btnValid_Click(object sender, EventArgs e)
    {
        string groupIds = GetCheckedGroup();
        if (string.IsNullOrEmpty(groupIds))
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('请选择要恢复的圈子！');</script>");
            return;
        }
        GroupLogic groupLogic = new GroupLogic();
        // Restore sets the checked groups back to Normal and then refreshes the current page.
        groupLogic.UpdateGroupStatus(groupIds, GroupStatusEnum.Normal);

        PageSet1.dataBind();
    }

    /// <summary>
    /// 获取选择的圈子ID
    /// </summary>
    private string GetCheckedGroup()
    {
        string groupIds = string.Empty;
        // Each row's GroupID is read from the grid's DataKeys, not from the row's cells.
        foreach (GridViewRow dr in grvGroup.Rows)
        {
            // Every row must contain a CheckBox with the ID chk_select.
            CheckBox chk = (CheckBox)dr.FindControl("chk_select");
            if (chk.Checked)
            {
                groupIds += grvGroup.DataKeys[dr.RowIndex].Values["GroupID"].ToString() + ",";
            }
        }
        // Checked rows with IDs 5 and 9 build "5,9,", and trimming the trailing comma leaves
        // "5,9". With none checked, the result is empty.
        groupIds = groupIds.Trim(new char[] { ',' });

        return groupIds;
    }

   
}
