/*
 * Shows a paged grid of resources the student can exchange points for, and runs a two-step
 * exchange from the grid's row commands. The host page sets the filter, sort and student-code
 * properties and calls Refresh. PageSet1, wired in OnInit with gv_Resource and QueryData, then
 * fetches the page through GetPagedListForExchange. An "exchange" command only shows a
 * confirmation message with the resource's points cost. A "confirm" command then calls AddExchange
 * and reports the result.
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
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.ExResource;
using TALRENIX.LMS.BusinessEntities.ExResource;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_Behavior_Mall_Controls_ResourseForExchange : System.Web.UI.UserControl
{
    #region 视图属性

    public string StudentCode
    {
        get
        {
            if (ViewState["StudentCode"] == null)
            {
                ViewState["StudentCode"] = string.Empty;
            }
            return (string)ViewState["StudentCode"];
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }

    /// <summary>
    /// Defaults to -1 when unset, the same value the host page passes for an empty or unparsable
    /// bound.
    /// </summary>
    public int ExPointsFrom
    {
        get
        {
            if (ViewState["ExPointsFrom"] == null)
            {
                ViewState["ExPointsFrom"] = -1;
            }
            return (int)ViewState["ExPointsFrom"];
        }
        set
        {
            ViewState["ExPointsFrom"] = value;
        }
    }

    public int ExPointsTo
    {
        get
        {
            if (ViewState["ExPointsTo"] == null)
            {
                ViewState["ExPointsTo"] = -1;
            }
            return (int)ViewState["ExPointsTo"];
        }
        set
        {
            ViewState["ExPointsTo"] = value;
        }
    }

    public string ResTypeCode
    {
        get
        {
            if (ViewState["ResTypeCode"] == null)
            {
                ViewState["ResTypeCode"] = string.Empty;
            }
            return (string)ViewState["ResTypeCode"];
        }
        set
        {
            ViewState["ResTypeCode"] = value;
        }
    }

    public string ResourceName
    {
        get
        {
            if (ViewState["ResourceName"] == null)
            {
                ViewState["ResourceName"] = string.Empty;
            }
            return (string)ViewState["ResourceName"];
        }
        set
        {
            ViewState["ResourceName"] = value;
        }
    }

    public string SortExpression
    {
        get
        {
            if (ViewState["SortExpression"] == null)
            {
                ViewState["SortExpression"] = string.Empty;
            }
            return (string)ViewState["SortExpression"];
        }
        set
        {
            ViewState["SortExpression"] = value;
        }
    }
    #endregion
    #region 事件定义
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Wired in OnInit so the pager and its callback exist before postback events reach this
        // control.
        this.PageSet1.pageInit(this.gv_Resource, QueryData);
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
    }

    #endregion

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        // This is a zero-based row offset: page 4 with size 20 gives (4 - 1) * 20 = 60.
        int index = (pageIndex - 1) * pageSize;
        Ex_e_ResourceLogic logic = new Ex_e_ResourceLogic();
        // Passes every filter property, including -1 bounds and empty strings. The total row count
        // comes back through total.
        DataTable data = logic.GetPagedListForExchange(index, pageSize, SortExpression, StudentCode, 1, ExPointsFrom, ExPointsTo, ResTypeCode, ResourceName, out total);
        PageDataSourceProvider scoure = new PageDataSourceProvider(data, pageIndex, pageSize);
        return scoure.PageDataSource;
    }

    public void Refresh()
    {      
        PageSet1.dataBind();
    }

    protected void gv_Resource_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    protected void gv_Resource_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Every command's argument is parsed as an int before the switch. A non-numeric argument
        // throws a FormatException.
        int id = Convert.ToInt32(e.CommandArgument);
        Ex_e_ResourceLogic resLogic = new Ex_e_ResourceLogic();
        Ex_r_ResourceExchangeLogic exLogic = new Ex_r_ResourceExchangeLogic();
        switch (e.CommandName)
        {
            case "exchange":
                // The first step only reads the resource to show its cost in the message; nothing
                // is deducted here.
                Ex_e_Resource res = resLogic.GetById(id);
                LinkButton lbconfirm = (LinkButton)e.CommandSource;
                // Looks up lbtnConfirm among the children of the clicked button's parent, which is
                // the same row's container.
                lbconfirm = (LinkButton)lbconfirm.Parent.FindControl("lbtnConfirm");
                string msg1 = string.Format("兑换资源将从您的帐户扣除[{0}]积分，是否确认操作?", res.ExPointsScore);
                // The startup script calls ConfirmSubmit with the message and the confirm button's
                // client id. This ties the dialog to the row's confirm button.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", string.Format("<script languge='javascript'>ConfirmSubmit('{0}',{1})</script>", msg1, lbconfirm.ClientID));
                break;
            case "confirm":
                string ErrMsg = "";
                // A return of 0 means the exchange failed, and ErrMsg holds the text shown to the
                // student.
                if (exLogic.AddExchange(id, StudentCode, out ErrMsg) == 0)
                {
                    JsUtility.MessageBox(ErrMsg, this.Page);
                }
                else
                {
                    // Rebinds before the success message so the grid reflects the new exchange.
                    PageSet1.dataBind();
                    JsUtility.MessageBox("兑换资源成功！", this.Page);
                }
                break;
            default:
                break;
        }
    }
}
