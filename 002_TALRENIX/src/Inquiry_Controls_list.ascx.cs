/*
 * Lists the questionnaires published to the resource named by the ResourceType and ResourceCode
 * query values. Only queries whose Status is 1 and whose EndTime is still in the future are bound
 * to the grid. Each row then gets a 1-based number and a link to the view page for that query.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.WebBase;

public class Inquiry_Controls_list : System.Web.UI.UserControl
{
    #region Private Constant Variable

    /// <summary>
    /// The leading ~ is replaced with WebUtility.AppPath after formatting, because a HyperLink
    /// given a plain string does not resolve ~ itself.
    /// </summary>
    private const string ViewURLFormat = "~/Inquiry/View.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";

    #endregion

    private string ResourceCode;
    private string ResourceType;

    protected GridView gvList;

    #region Pages

    protected void Page_Load(object sender, EventArgs e)
    {
        ResourceType = Request.QueryString["ResourceType"];
        ResourceCode = Request.QueryString["ResourceCode"];

        // Both values are needed for the lookup and for every row link, so a missing one aborts
        // the whole control.
        if (string.IsNullOrEmpty(ResourceCode) || string.IsNullOrEmpty(ResourceType))
        {
            throw new Exception("页面参数无效！");
        }

        List<Tb_e_Query> QueryList = new Tb_r_QueryPublishObjectLogic().GetQueryListByResource(ResourceType, ResourceCode, false);
        List<Tb_e_Query> List = new List<Tb_e_Query>();
        foreach (Tb_e_Query query in QueryList)
        {
            // Example: a query with Status 1 whose EndTime is yesterday is dropped, and so is any
            // query whose Status is not 1.
            if (query.Status == 1 && query.EndTime > DateTime.Now)
            {
                List.Add(query);
            }
        }

        gvList.DataSource = List;
        gvList.DataBind();
    }

    #endregion

    /// <summary>
    /// Fires once per bound row; header and footer rows are skipped by the type check.
    /// </summary>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // RowIndex starts at 0, so the first data row shows 1.
            e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1);
            Tb_e_Query Quest = (Tb_e_Query) e.Row.DataItem;
            // Expects the second cell's first control to be a HyperLink, as set up in the grid's
            // markup; any other control makes this cast throw.
            HyperLink hLink = (HyperLink) e.Row.Cells[1].Controls[0];
            // Resource values are URL-encoded before going into the query string; QueryID is an id
            // and is inserted as is.
            hLink.NavigateUrl = string.Format(ViewURLFormat, Quest.QueryID, HttpUtility.UrlEncode(ResourceType), HttpUtility.UrlEncode(ResourceCode)).Replace("~",
                                                                                                                WebUtility
                                                                                                                    .AppPath);
            // The query name is HTML-encoded before it becomes the link text.
            hLink.Text = HttpUtility.HtmlEncode(Quest.QueryName);
        }
    }
}
