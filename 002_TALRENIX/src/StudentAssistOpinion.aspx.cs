/*
 * Lists the assist activities the logged-in student may rate, with the student's ratings, binding
 * once on first load. For each data row, RowDataBound queries the activity's files by the row's
 * apply ID and renders them as encoded links. It then points the rating link at the opinion page
 * for that activity and application.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.Oracle.Assist;

public partial class StudentCenter_TeachingQuery_StudentAssistOpinion : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            databind();
        }
    }
    /// <summary>
    /// 本人可评价的助学活动及本人的评价
    /// </summary>
    protected void databind()
    {
        Assist oAssist = new Assist();
        GridViewAssist.DataSource = oAssist.GetStudentAssistOpinion(WebSession.StudentSchoolInfomation.StudentCode);
        GridViewAssist.DataBind();
    }
    protected void GridViewAssist_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = (DataRowView)e.Row.DataItem;
            // The same apply ID keys both the file query and the rating link.
            string assistApplyID = row["assistapplyid"].ToString();

            // 学习中心承办该活动时上传的附件
            DataTable dtFile = new Assist().SelectApplyFileInfo(assistApplyID);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow file in dtFile.Rows)
            {
                // The path and the file name are HTML-encoded before they go into the markup.
                sb.Append("<a href='" + HttpUtility.HtmlAttributeEncode(WebUtility.TeachingFileServerDomain + file["FilePath"]) + "' target='_blank'>"
                    + HttpUtility.HtmlEncode(file["FileName"].ToString()) + "</a> ");
            }
            ((Literal)e.Row.FindControl("litFile")).Text = sb.ToString();

            // 评价页以新窗口打开，填写后刷新本页
            HyperLink hlOpinion = (HyperLink)e.Row.FindControl("hlOpinion");
            hlOpinion.NavigateUrl = string.Format("../Assist/AddStudentOpinion.aspx?assistid={0}&assistapplyid={1}", row["assistid"], assistApplyID);
            // Returning false keeps this window on the list while the rating page opens in a new
            // one.
            hlOpinion.Attributes["onclick"] = "window.open(this.href);return false;";
        }
    }
}
