/*
 * Lists student answer records for one questionnaire, resource type and resource code, all taken
 * from the query string, filtered by learning center and a time range. initLcenter fills the
 * learning-center list from the course's university and a keyword. WhereSqlFormat is filled with
 * the current filters to build the criteria string. That string feeds the ObjectDataSource behind
 * gvList when searching, and is passed straight to the logic class when btnOutput binds every row.
 * The begin and end text boxes use a client-side date picker that ties each bound to the other.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Inquiry;

public partial class TeacherCenter_Inquiry_Controls_QueryPublishObject_R2_searchresult : System.Web.UI.UserControl
{
    /// <summary>
    /// A center code of '0' turns off the center filter, matching the "all" entry added in
    /// initLcenter. The time range takes records from the start time up to, but not including, the
    /// end time.
    /// </summary>
    private readonly string WhereSqlFormat = @"
	AND QueryID='{0}'
	AND ResourceTypeCode='{1}'
	AND ResourceCode='{2}'
    AND UserType='student'
	AND (StudentInfos.LcenterCode='{3}' or '{3}'='0')
	AND CreateTime>='{4}' AND CreateTime<'{5}'";

    /// <summary>
    /// Static, so one instance of each is shared by all requests.
    /// </summary>
    private static Tb_e_CourseLogic courseLogic = new Tb_e_CourseLogic();
    private static UniversityLogic universityLogic = new UniversityLogic();

    /// <summary>
    /// 课程编号
    /// </summary>
    private string ResourceCode
    {
        get
        {
            return Request.QueryString["ResourceCode"];
        }
    }
    /// <summary>
    /// 资源类型。
    /// </summary>
    private string ResourceType
    {
        get
        {
            return Request.QueryString["ResourceType"];
        }
    }
    /// <summary>
    /// 问卷编号
    /// </summary>
    private string QueryID
    {
        get
        {
            return Request.QueryString["QueryID"];
        }
    }
    private int CourseID
    {
        get
        {
            // Throws if ResourceCode is missing or not numeric. initLcenter depends on this value.
            return Convert.ToInt32(ResourceCode);
        }
    }

    private static string EscapeSql(string value)
    {
        // Doubles single quotes so each value stays inside its quoted literal in WhereSqlFormat;
        // null is returned as null and formats as empty.
        return value == null ? null : value.Replace("'", "''");
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Fills the center list only on first load; later refills come from
            // LCenterKey_TextChanged.
            LCenterKey_TextChanged(sender, e);
        }

        SetDateTimeTextBoxAttribute();
    }

    protected void LCenterKey_TextChanged(object sender, EventArgs e)
    {
        initLcenter();
    }

    private void initLcenter()
    {
        LearningCenterLogic logic = new LearningCenterLogic();
        // Centers are looked up by the course's university code and the keyword text. Rebinding
        // resets the selection to the "all" entry inserted below.
        ddlStudyCenter.DataSource = logic.GetLCenterListByKey(courseLogic.GetById(CourseID).UniversityCode, LCenterKey.Text);
        ddlStudyCenter.DataTextField = "LCenterName";
        ddlStudyCenter.DataValueField = "LCenterCode";
        ddlStudyCenter.DataBind();
        ddlStudyCenter.Items.Insert(0, new ListItem("全部", "0"));
    }
    #region 前段方法

    private void SetDateTimeTextBoxAttribute()
    {
        TextBox beginInput = null;
        TextBox endInput = null;
        beginInput = TextBoxBeginTime;
        endInput = TextBoxEndTime;

        if (beginInput != null)
        {
            // The box is read-only and filled by the picker with hour precision. Its latest
            // allowed date follows the end box's current value, and picking a date moves focus to
            // the end box.
            beginInput.Attributes.Add("readonly", "");
            beginInput.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:00:00',true)");
            beginInput.Attributes.Add("class", "Wdate");
            beginInput.Attributes.Add("MAXDATE", "#F{$('" + endInput.ClientID + "').value}");
            beginInput.Attributes.Add("onPicked", "$('" + endInput.ClientID + "').onfocus()");
        }

        if (endInput != null)
        {
            endInput.Attributes.Add("readonly", "");
            endInput.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:00:00',true)");
            // The end box's earliest allowed date follows the begin box's value, so the picker
            // keeps begin no later than end.
            endInput.Attributes.Add("MINDATE", "#F{$('" + beginInput.ClientID + "').value}");
            endInput.Attributes.Add("class", "Wdate");
        }

        string scriptFormat
            = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";

        // The key "datetimejs" means the script include is written once per page.
        this.Page.RegisterClientScriptBlock("datetimejs",
            string.Format(scriptFormat, TALRENIX.LMS.WebBase.WebUtility.AppPath));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // Rebinding raises ObjectDataSourceTb_e_Query_Selecting, which reads the current filters.
        gvList.DataBind();

    }


    #endregion


    #region 数据源对象事件响应
    protected void ObjectDataSourceTb_e_Query_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Each value is escaped before it goes into the literal. An empty begin box becomes
        // 1900-1-1 and an empty end box becomes the current time; each date is formatted with the
        // current culture.
        e.InputParameters["sortExpression"] = " createtime asc ";
        e.InputParameters["criteria"] = string.Format(WhereSqlFormat,
                               EscapeSql(QueryID),
                               EscapeSql(ResourceType),
                               EscapeSql(ResourceCode),
                               EscapeSql(ddlStudyCenter.SelectedValue),
                               (TextBoxBeginTime.Text.Length == 0 ? Convert.ToDateTime("1900-1-1") : Convert.ToDateTime(TextBoxBeginTime.Text)),
                               (TextBoxEndTime.Text.Length == 0 ? DateTime.Now : Convert.ToDateTime(TextBoxEndTime.Text)));
    }



    protected void btnOutput_Click(object sender, EventArgs e)
    {
        Tb_r_UserResourceQueryResultLogic logic = new Tb_r_UserResourceQueryResultLogic();

        string sortExpression = " createtime asc ";
        string where = string.Format(WhereSqlFormat,
                                             EscapeSql(QueryID),
                                             EscapeSql(ResourceType),
                                             EscapeSql(ResourceCode),
                                             EscapeSql(ddlStudyCenter.SelectedValue),
                                             (TextBoxBeginTime.Text.Length == 0 ? Convert.ToDateTime("1900-1-1") : Convert.ToDateTime(TextBoxBeginTime.Text)),
                                             (TextBoxEndTime.Text.Length == 0 ? DateTime.Now : Convert.ToDateTime(TextBoxEndTime.Text)));
        // Clearing DataSourceID detaches the ObjectDataSource so the list can be bound directly.
        // Every matching row is fetched as one page: index 0 with size int.MaxValue.
        gvList.DataSourceID = "";
        gvList.DataSource = logic.GetPagedList(0, int.MaxValue, sortExpression, where);
        gvList.DataBind();
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if ((e.Row.RowType == DataControlRowType.DataRow))
        {
            // RowIndex counts from 0 within the current page, so numbering restarts at 1 on each
            // page.
            e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1);
        }
    }

    /// <summary>
    /// 页数改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView gv = (GridView)sender;
        int index = 0;
        // -1 means the target page is read from the PageGoIndexTb_e_Query box in the bottom pager
        // row. The number typed there counts from 1 and is converted to start at 0. A non-number,
        // or a missing box, cancels paging. With no pager row the index stays 0.
        if (e.NewPageIndex == -1)
        {
            GridViewRow pager = gv.BottomPagerRow;
            if (pager != null)
            {
                TextBox txtTo = (TextBox)pager.FindControl("PageGoIndexTb_e_Query");
                if (txtTo != null)
                {
                    if (int.TryParse(txtTo.Text, out index))
                    {
                        index--;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        else
        {
            index = e.NewPageIndex;
        }
        // Clamps the index to the range 0 to PageCount-1. For example, entering 5 with 3 pages
        // gives 4, which becomes 2; entering 0 gives -1, which becomes 0.
        index = index < 0 ? 0 : index;

        index = index >= gv.PageCount ? gv.PageCount - 1 : index;

        gv.PageIndex = index;
    }

    #endregion
}
