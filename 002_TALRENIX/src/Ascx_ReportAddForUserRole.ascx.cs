/*
 * Lets an administrator grant and revoke report access for one role, taken from the RoleID query
 * string. Reports already granted to the role fill Repeater1, and the remaining reports fill
 * Repeater2, so the two lists never share an entry. Pressing a button writes one role-report
 * mapping for each ticked box through ReportForUserRolesLogic. It then redirects to the same URL,
 * so the next load rebuilds both lists from storage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic.LMSReports;
using TALRENIX.LMS.DataAccess.SQLServer.LMSReports;

using TALRENIX.LMS.Controls.LMSReports;

/// <summary>
/// 添加报表和角色对应关系
/// </summary>
public partial class LMSReports_Ascx_ReportAddForUserRole : UserSearchControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Choosing a role navigates to the page with the chosen value as RoleID; choosing the
        // placeholder sends an empty RoleID.
        DropDownList1.Attributes.Add("onchange", "location.href('ReportAddForUserRole.aspx?RoleID='+ this.value )");
        if (!IsPostBack)
        {
            InitSource();
            SourceDatabind();
        }
    }

    void SourceDatabind()
    {
        Repeater1.DataSource = LeftSource;
        Repeater1.DataBind();

        Repeater2.DataSource = RightSource;
        Repeater2.DataBind();
    }

    void InitSource()
    {
        //根据身份加载已授权的报表列表
        ReportResourceListLogic logic = new ReportResourceListLogic();
        LeftSource = logic.GetReportSourceByRoleID(Request.QueryString["RoleID"]);
        //得到报表列表
        RightSource = logic.GetAll();
        // RightSource becomes every report minus those already granted, which limits the
        // right-hand list to reports that can still be added.
        RightSource = SourceRemove(RightSource, LeftSource);
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        List<ReportResourceList> resultSource = new List<ReportResourceList>();
        foreach (RepeaterItem item in Repeater2.Items)
        {
            CheckBox cbx = (CheckBox)item.FindControl("CheckBox2");
            if (cbx.Checked)
            {
                ReportForUserRoles us = new ReportForUserRoles();
                ReportForUserRolesLogic usLogic = new ReportForUserRolesLogic();
                // The report's Guid travels in the checkbox ToolTip; new Guid throws
                // FormatException if the ToolTip is not in Guid format.
                us.SourceID = new Guid(cbx.ToolTip);
                us.UserRoleCode = Request.QueryString["RoleID"];
                usLogic.Add(us);
            }
        }
        if (resultSource.Count > 0)
        {
            SourceAdd(LeftSource, resultSource);
            SourceRemove(RightSource, resultSource);
            SourceDatabind();
        }
        // Redirecting to the same URL makes the next request a first load, so InitSource re-reads
        // both lists after the mappings have changed.
        Response.Redirect(Request.RawUrl);
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        List<ReportResourceList> resultSource = new List<ReportResourceList>();
        foreach (RepeaterItem item in Repeater1.Items)
        {
            CheckBox cbx = (CheckBox)item.FindControl("CheckBox1");
            if (cbx.Checked)
            {
                ReportForUserRoles us = new ReportForUserRoles();
                ReportForUserRolesLogic usLogic = new ReportForUserRolesLogic();
                us.SourceID = new Guid(cbx.ToolTip);
                us.UserRoleCode = Request.QueryString["RoleID"];
                usLogic.Remove(us);
            }
        }
        if (resultSource.Count > 0)
        {
            SourceAdd(RightSource, resultSource);
            SourceRemove(LeftSource, resultSource);
            SourceDatabind();
        }
        Response.Redirect(Request.RawUrl);
    }
    //绑定角色DropDownList1
    protected void DropDownList1_PreRender(object sender, EventArgs e)
    {
        // This runs after data binding, so the selection is applied to the bound items, including
        // the placeholder.
        DropDownList1.SelectedValue = Request.QueryString["RoleID"];
    }
    protected void DropDownList1_DataBound(object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        ddl.Items.Insert(0, new ListItem("--请选择--", ""));
    }
}
