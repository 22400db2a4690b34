/*
 * Drives one DetailsView for adding, editing, viewing or deleting a score batch ("平时成绩批次"),
 * choosing the mode from the Op query value on first load. On every request, the date text boxes
 * found inside the view are made read-only and get a date picker, and the picker script is
 * registered. Before an insert, the data source's Inserting handler fills server-side fields and
 * parses the four dates from those boxes. Before an update, the Updating handler sets only the
 * university code. After a successful insert, update or delete, the page redirects to
 * BatchListAdmin.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Pts;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
#region Designer Class


public partial class Tb_e_PtScoreBatch_Detail : BasePage
{
    #region Methods (5) 

    // Protected Methods (4) 

    /// <summary>
    /// 页面初始化。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The mode is set only on first load; postbacks keep the mode the DetailsView has already
        // switched to.
        if (!IsPostBack)
        {
            // Op is compared in lower case, so "Edit" and "EDIT" both choose edit mode; a missing
            // Op makes ToLower throw on null, and any other value reaches the default branch.
            switch (Request.QueryString["Op"].ToLower())
            {
                case "add":
                    DetailsViewTb_e_PtScoreBatch.DefaultMode = DetailsViewMode.Insert;
                    DetailsViewTb_e_PtScoreBatch.HeaderText = "增加平时成绩批次";
                    // Each action button is looked up by ID inside the DetailsView and only the
                    // one for this Op is shown; the null check skips it when the current template
                    // lacks that control.
                    Button buttonInsertOk = (Button)DetailsViewTb_e_PtScoreBatch.FindControl("ButtonInsertOk");
                    if (buttonInsertOk != null)
                    {
                        buttonInsertOk.Visible = true;
                    }
                    break;
                case "edit":
                    DetailsViewTb_e_PtScoreBatch.DefaultMode = DetailsViewMode.Edit;
                    DetailsViewTb_e_PtScoreBatch.HeaderText = "修改平时成绩批次";
                    Button buttonUpdateOk = (Button)DetailsViewTb_e_PtScoreBatch.FindControl("ButtonUpdateOk");
                    if (buttonUpdateOk != null)
                    {
                        buttonUpdateOk.Visible = true;
                    }
                    break;
                case "view":
                    DetailsViewTb_e_PtScoreBatch.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_e_PtScoreBatch.HeaderText = "平时成绩批次详细信息";
                    break;
                // Delete renders the record read-only and only adds the confirm button and the
                // warning label, so the data cannot be edited before deletion.
                case "delete":
                    DetailsViewTb_e_PtScoreBatch.DefaultMode = DetailsViewMode.ReadOnly;
                    DetailsViewTb_e_PtScoreBatch.HeaderText = "删除平时成绩批次";
                    Button buttonDeleteOk = (Button)DetailsViewTb_e_PtScoreBatch.FindControl("ButtonDeleteOk");
                    if (buttonDeleteOk != null)
                    {
                        buttonDeleteOk.Visible = true;
                    }
                    Label labelDeleteWarning = (Label)DetailsViewTb_e_PtScoreBatch.FindControl("LabelDeleteWarning");
                    if (labelDeleteWarning != null)
                    {
                        labelDeleteWarning.Visible = true;
                    }
                    break;
                default:
                    // The raw URL is put in the message so a bad Op value can be seen in the
                    // error.
                    throw new Exception("参数错误，请求地址为：" + Request.RawUrl);
            }
        }
        // Runs outside the IsPostBack check because client script registrations last for one
        // request only and must be made again on each postback.
        SetDateTimeTextBoxAttribute();
    }

    /// <summary>
    /// 修改事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_e_PtScoreBatch_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Redirects only on success; on failure the exception is not marked handled here and the
        // user stays on the page.
        if (e.Exception == null)
        {
            Response.Redirect("BatchListAdmin.aspx");
        }
    }

    /// <summary>
    /// 插入事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_e_PtScoreBatch_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("BatchListAdmin.aspx");
        }
    }

    /// <summary>
    /// 删除事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_e_PtScoreBatch_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect("BatchListAdmin.aspx");
        }
    }

    // Private Methods (1) 

    /// <summary>
    /// 设置时间元素的处理。
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {
        // FindControl returns null when the current mode's template has no such box, for example a
        // read-only view, and then no attributes are added.
        TextBox txtBeginTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxBeginDate");
        TextBox txtEndTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxEndDate");
        TextBox txtPointScoreBeginDateTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxPointScoreBeginDate");
        TextBox txtPointScoreEndTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxPointScoreEndDate");
        // Only the first two boxes are tested; the two point-score boxes are assumed present
        // whenever these are.
        if (txtBeginTime != null && txtEndTime != null)
        {
            // readonly stops typing into the box, so a value can only come from the picker; the
            // picker format writes year-month-day hour:minute:second text, which DateTime.Parse
            // reads back on insert.
            txtBeginTime.Attributes.Add("readonly", "");
            txtBeginTime.Attributes.Add("class", "Wdate");
            txtBeginTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s', true)");

            txtEndTime.Attributes.Add("readonly", "");
            txtEndTime.Attributes.Add("class", "Wdate");
            txtEndTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");

            txtPointScoreBeginDateTime.Attributes.Add("readonly", "");
            txtPointScoreBeginDateTime.Attributes.Add("class", "Wdate");
            txtPointScoreBeginDateTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s', true)");

            txtPointScoreEndTime.Attributes.Add("readonly", "");
            txtPointScoreEndTime.Attributes.Add("class", "Wdate");
            txtPointScoreEndTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s', true)");



        }
        // {0} is replaced by the application path, so the script URL works whatever virtual
        // directory the site runs under.
        string scriptContent = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The key "datetimejs" with the page type means the block is emitted at most once per
        // request even if called again.
        this.Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "datetimejs", string.Format(scriptContent, WebUtility.AppPath));
    }
    #endregion Methods 

    # region 事件处理
    /// <summary>
    /// 插入事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_e_PtScoreBatch_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The boxes are read directly instead of through binding, so their text becomes the date
        // values of the new batch.
        TextBox txtBeginTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxBeginDate");
        TextBox txtEndTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxEndDate");
        TextBox txtPointScoreBeginDateTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxPointScoreBeginDate");
        TextBox txtPointScoreEndTime = (TextBox)DetailsViewTb_e_PtScoreBatch.FindControl("TextBoxPointScoreEndDate");
        // InputParameters[0] is the entity the ObjectDataSource will pass to its insert method;
        // properties set here override what the form bound.
        Tb_e_PtScoreBatch parameter = (Tb_e_PtScoreBatch)e.InputParameters[0];
        //设置UniversityCode
        parameter.UniversityCode = Request.QueryString["UniversityCode"];
        // Creation time, creator and status are set on the server, so the form cannot supply them;
        // the creator comes from the teacher in the session.
        parameter.CreateTime = DateTime.Now;
        parameter.CreatorId = WebSession.Teacher.TeacherID;
        parameter.Status = 1;
        // DateTime.Parse uses the current culture and throws FormatException on empty text, so
        // each of the four boxes needs a picked date before insert.
        parameter.BeginDate = DateTime.Parse(txtBeginTime.Text);
        parameter.EndDate = DateTime.Parse(txtEndTime.Text);
        parameter.PointScoreBeginDate = DateTime.Parse(txtPointScoreBeginDateTime.Text);
        parameter.PointScoreEndDate = DateTime.Parse(txtPointScoreEndTime.Text);
    }

    /// <summary>
    /// 修改事件处理。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ObjectDataSourceTb_e_PtScoreBatch_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // Only UniversityCode is set on update; all other fields come from the DetailsView's
        // two-way binding, and the code is null if the query string lacks it.
        Tb_e_PtScoreBatch parameter = (Tb_e_PtScoreBatch)e.InputParameters[0];
        //设置UniversityCode
        parameter.UniversityCode = Request.QueryString["UniversityCode"];
    }

    /// <summary>
    /// 获取批次状态的名称。
    /// </summary>
    /// <param name="status">状态编号。</param>
    /// <returns>状态的名称。</returns>
    protected string GetBatchStatusName(int status)
    {
        // Casts the stored integer to PtsBatchStatus and uses it as the key into
        // PtsBatchStatusList to get the display name.
        return PtsEnums.PtsBatchStatusList[(PtsBatchStatus)status];
    }
    # endregion
}

#endregion
