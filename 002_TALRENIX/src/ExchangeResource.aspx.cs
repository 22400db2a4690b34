/*
 * Lets the student search resources they can exchange points for, by type, name and a points
 * range, with two sort keys. Each search or sort click reads the filter controls into
 * ResourseForExchange1 through ShowData and asks it to refresh. The visibility of the four sort
 * image buttons is the only sort state. Each click hides one button of a pair and shows the other.
 * GetSortExpression turns the two pairs into the sort string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.BusinessLogic.Dictionary;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Behavior_Mall_ExchangeResource : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindResourceType();

            // Set once on first load; later postbacks rely on the control's ViewState for the
            // student code.
            ResourseForExchange1.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            ShowData();
        }
    }

    private void BindResourceType()
    {
        WebLogDictionaryLogic dicLogic = new WebLogDictionaryLogic();
        DataTable dt = dicLogic.GetDictionaryList("ex_b_ResourceType");
        ddlResourceType.DataSource = dt;
        ddlResourceType.DataTextField = "ColumnNameValue";
        ddlResourceType.DataValueField = "ColumnCodeValue";
        ddlResourceType.DataBind();
        // The "全部" item carries an empty value, so choosing it passes an empty ResTypeCode.
        ddlResourceType.Items.Insert(0, new ListItem("全部", ""));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        ShowData();
    }
    protected void ibtnPointsSort_Click(object sender, ImageClickEventArgs e)
    {
        ibtnPointsSort.Visible = false;
        ibtnPointsSortUp.Visible = true;
        ShowData();
    }
    protected void ibtnExCountSort_Click(object sender, ImageClickEventArgs e)
    {
        ibtnExCountSort.Visible = false;
        ibtnExCountSortUp.Visible = true;
        ShowData();
    }

    protected void ibtnPointsSortUp_Click(object sender, ImageClickEventArgs e)
    {
        ibtnPointsSortUp.Visible = false;
        ibtnPointsSort.Visible = true;
        ShowData();
    }
    protected void ibtnExCountSortUp_Click(object sender, ImageClickEventArgs e)
    {
        ibtnExCountSortUp.Visible = false;
        ibtnExCountSort.Visible = true;
        ShowData();
    }

    /// <summary>
    /// Points is always the first key and exchange count the second. With both down buttons
    /// visible, the result is "ExPointsScore Desc,ExchangedCount Desc". After ibtnPointsSort is
    /// clicked, it becomes "ExPointsScore asc,ExchangedCount Desc".
    /// </summary>
    private string GetSortExpression()
    {
        string sortExpression = "";
        if (ibtnPointsSort.Visible)
        {
            sortExpression = "ExPointsScore Desc";
        }
        else
        {
            sortExpression = "ExPointsScore asc";
        }
        if (ibtnExCountSort.Visible)
        {
            sortExpression += ",ExchangedCount Desc";
        }
        else
        {
            sortExpression += ",ExchangedCount asc";
        }
        return sortExpression;
    }

    private void ShowData()
    {
        // An empty box and an unparsable one both become -1, which is also the default of the
        // control's bounds. A box holding only spaces is not empty here, but ParsePoints trims it
        // to "" and TryParse then yields -1.
        ResourseForExchange1.ExPointsFrom = string.IsNullOrEmpty(txtPointsFrom.Text) ? -1 : ParsePoints(txtPointsFrom.Text);
        ResourseForExchange1.ExPointsTo = string.IsNullOrEmpty(txtPointsTo.Text) ? -1 : ParsePoints(txtPointsTo.Text);
        ResourseForExchange1.ResTypeCode = ddlResourceType.SelectedValue;
        ResourseForExchange1.ResourceName = txtResourceName.Text.Trim();
        ResourseForExchange1.SortExpression = GetSortExpression();
        ResourseForExchange1.Refresh();
    }

    /// <summary>
    /// Returns -1 rather than throwing for text such as "abc" or a number beyond the int range.
    /// </summary>
    private static int ParsePoints(string text)
    {
        int value;
        return int.TryParse(text.Trim(), out value) ? value : -1;
    }
}
