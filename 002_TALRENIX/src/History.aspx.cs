/*
 * Manages the personalization change history of each path for the role chosen in ddlRoles. Loading
 * throws unless the admin has more than one environment and a specific one selected (ID not 0).
 * Each grid row shows the path's status label and a drop-down of its change batches from
 * CustomPersonalizationProvider.GetChangedList. Row commands roll back to the chosen batch, apply
 * or clear the changes for that path and role, then rebind the grid and show a success message;
 * changing the role rebinds the grid too.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Personalization;
using TALRENIX.LMS.WebBase;


public partial class Admin_Site_Personalization_History : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.Environments.Length == 1)
        {
            throw new Exception("请先完成角色环境分配后进行此项操作！");
        }

        if (TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0)
        {
            throw new Exception("您当前的环境为“全部”！请先指定环境后进行此项操作！");
        }

        if (!IsPostBack)
        {
            gvPathsBander();
        }
    }

    #region GridView
    private void gvPathsBander()
    {
        PathLogic pathLogic = new PathLogic();
        gv_Paths.DataSource = pathLogic.GetPathList(1);
        // Path is the second key, read back in gv_Paths_RowCommand through Values[1].
        gv_Paths.DataKeyNames = new string[] { "PathID", "Path" };
        gv_Paths.DataBind();
    }
    #endregion

    protected void gv_Paths_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var item = (TALRENIX.LMS.BusinessEntities.Personalization.PathInfo)e.Row.DataItem;
            switch (e.Row.Cells[3].Text)
            {
                case "-1":
                    e.Row.Cells[3].Text = "删除";
                    break;
                case "0":
                    e.Row.Cells[3].Text = "未启用";
                    break;
                case "1":
                    e.Row.Cells[3].Text = "启用";
                    break;
                default:
                    // Unknown statuses are shown with a prefix instead of failing the page.
                    e.Row.Cells[3].Text = "未知：" + e.Row.Cells[3].Text;
                    break;
            }
            var ddlhistory = (DropDownList)e.Row.FindControl("ddlHistory");
            if (ddlhistory != null)
            {
                // Batches are fetched for the role selected at bind time.
                var historyitems = TALRENIX.LMS.WebBase.Provider.CustomPersonalizationProvider.GetChangedList(item.Path, ddlRoles.SelectedValue);
                int counter = 0;
                foreach (System.Data.DataRow nextBatch in historyitems.Rows)
                {
                    // Entries are numbered counting down: with 3 batches they read 3, 2, 1, each
                    // followed by its LastUpdatedDate, and each value is the batch id.
                    ddlhistory.Items.Add(new ListItem(string.Format("{0} {1}", (historyitems.Rows.Count - counter), nextBatch["LastUpdatedDate"].ToString()), nextBatch["batchid"].ToString()));
                    counter++;
                }
            }
        }
    }

    protected void gv_Paths_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command argument is parsed as an index into gv_Paths.Rows; a non-numeric argument
        // throws.
        GridViewRow row = gv_Paths.Rows[int.Parse(e.CommandArgument.ToString())];
        string path = gv_Paths.DataKeys[row.RowIndex].Values[1].ToString();
        string batchid=null;
        var ddlbatch = (DropDownList)row.FindControl("ddlHistory");
        if (ddlbatch != null)
        {
            batchid = ddlbatch.SelectedValue;
        }

        switch (e.CommandName.ToString())
        {
            case "rollbak":
                // A rollback needs a selected batch; without one the method returns with no rebind
                // and no message.
                if (string.IsNullOrEmpty(batchid)) { return; }
                TALRENIX.LMS.WebBase.Provider.CustomPersonalizationProvider.CancelChanged(path, ddlRoles.SelectedValue, int.Parse(batchid));

                break;
            case "apply":
                TALRENIX.LMS.WebBase.Provider.CustomPersonalizationProvider.ApplyChanged(path, ddlRoles.SelectedValue);
                break;
            case "clear":
                TALRENIX.LMS.WebBase.Provider.CustomPersonalizationProvider.ClearChanged(path, ddlRoles.SelectedValue);
                break;
        }

        // Rebinding refreshes the statuses and history lists after the change.
        gvPathsBander();
        JsUtility.MessageBox("操作成功！", this);
    }

    /// <summary>
    /// Rebinds so that each row's history matches the newly selected role.
    /// </summary>
    protected void ddlRoles_ServerChange(object sender, EventArgs e)
    {
        gvPathsBander();
    }
}
