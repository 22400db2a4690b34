/*
 * Add and edit form for one calendar entry. The WorkStyle query value and the entry key are kept
 * in the lblWorkStyle and lblKey labels, so they survive postbacks. InitPage fills the fields for
 * the mode. On save, CheckValidate runs first. SaveForm then builds a Hashtable and calls
 * AddCalendar or ModifyCalendar, and the result is reported through MessgeBox.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessEntities;
using System.Collections;
using TALRENIX.LMS.WebBase;

public partial class Calendar_CalendarWindow : BasePage
{

    #region 配置属性
    /// <summary>
    /// Exposed to the markup: strTitle holds the heading set from the mode, and strContent holds
    /// the loaded content with double quotes escaped.
    /// </summary>
    protected string strTitle = "";
    protected string strContent = "";
    #endregion

    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included. The date boxes take the raw posted values and
        // fall back to today when none were posted.
        txtBeginDate.Text = (Request.Form["txtBeginDate"] == null ? DateTime.Today.ToString("yyyy-MM-dd") : Request.Form["txtBeginDate"].ToString());
        txtEndDate.Text = (Request.Form["txtEndDate"] == null ? DateTime.Today.ToString("yyyy-MM-dd") : Request.Form["txtEndDate"].ToString());
        if (!Page.IsPostBack)
        {
            lbtnSave.Attributes.Add("Onclick", "submits()");
            // A missing or unrecognised WorkStyle leaves lblKey and strTitle unset. InitPage then
            // matches no case and fills nothing.
            string strAction = (Request.QueryString["WorkStyle"] == null ? "" : Request.QueryString["WorkStyle"].ToString());
            switch (strAction)
            {
                case "add":
                    lblKey.Text = "0";
                    strTitle = "增加任务";
                    break;
                case "edit":
                    // Edit mode needs a key in the query string. Without one, ToString on null
                    // throws.
                    lblKey.Text = Request.QueryString["key"].ToString();
                    strTitle = "编辑任务";
                    break;


            }
            lblWorkStyle.Text = strAction;
            InitPage();
        }
    }
    #endregion
    #region 初始化页面
    private void InitPage()
    {
        switch (lblWorkStyle.Text)
        {
            case "add":
                // In add mode both dates default to the currentDate query value, or to today if it
                // is absent.
                string currentDate = (Request.QueryString["currentDate"] == null ? "" : Request.QueryString["currentDate"].ToString());
                if (currentDate != "")
                {
                    txtBeginDate.Text = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
                    txtEndDate.Text = Convert.ToDateTime(currentDate).ToString("yyyy-MM-dd");
                }
                else
                {
                    txtBeginDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                    txtEndDate.Text = System.DateTime.Today.ToString("yyyy-MM-dd");
                }
                break;
            case "edit":
                CalendarLogic bll = new CalendarLogic();
                // lblKey must hold an integer, otherwise Convert.ToInt32 throws.
                DataTable dt = bll.GetCalendarByCalendarID(Convert.ToInt32(lblKey.Text)).Tables[0];
                // The fields are filled only when the record exists and its UserID matches the
                // signed-in user. Otherwise they keep their defaults.
                if (dt.Rows.Count > 0 && dt.Rows[0]["UserID"].ToString() == WebSession.User.UserID.ToString())
                {
                    txtTitle.Text = dt.Rows[0]["Title"].ToString();
                    txtBeginDate.Text = Convert.ToDateTime(dt.Rows[0]["BeginDate"]).ToString("yyyy-MM-dd");
                    txtEndDate.Text = Convert.ToDateTime(dt.Rows[0]["EndDate"]).ToString("yyyy-MM-dd");
                    ddlBeginTime.ClearSelection();
                    // FindByValue returns null when no list item has the stored time, and setting
                    // Selected then throws.
                    ddlBeginTime.Items.FindByValue(dt.Rows[0]["BeginTime"].ToString()).Selected = true;
                    ddlEndTime.ClearSelection();
                    ddlEndTime.Items.FindByValue(dt.Rows[0]["EndTime"].ToString()).Selected = true;
                    rblLevel.ClearSelection();
                    // Any stored level other than the high value selects the low option.
                    rblLevel.Items.FindByValue((dt.Rows[0]["CalendarLevel"].ToString() == "高" ? "高" : "低")).Selected = true;
                    if (dt.Rows[0]["IsAllDay"].ToString() == "1")
                        chkIsAllDay.Checked = true;
                    else
                        chkIsAllDay.Checked = false;
                    // Stored double quotes become &quot; before the content is handed to the
                    // markup.
                    strContent = dt.Rows[0]["Content"].ToString().Replace("\"", "&quot;");
                }
                break;
        }
    }
    #endregion

    #region 保存页面
    protected void lbtnSave_Click(object sender, EventArgs e)
    {
        // An edit that saves successfully calls InitPage again, so the form shows what was stored.
        // A successful add uses the other MessgeBox overload.
        bool success = CheckValidate();

        if (success == true)
        {
            // Only a result above zero counts as success; SaveForm returns -1 when the mode is
            // neither add nor edit.
            if (SaveForm() > 0)
            {
                if (this.lblWorkStyle.Text == "add")
                    MessgeBox("增加成功！", true, "have", this.Page);
                else
                {
                    MessgeBox("修改成功！", this.Page);
                    InitPage();
                }
            }
            else
                MessgeBox((this.lblWorkStyle.Text == "add" ? "增加失败！" : "修改失败！"), this.Page);
        }
        else
        {
            MessgeBox(GetErrorDescription(), this.Page);
        }
    }
    #region 保存form
    private int SaveForm()
    {
        int num = -1;
        Hashtable ht = new Hashtable();
        // The content comes from the posted "Edit" field. It is HTML-decoded, and the "#quot;"
        // placeholder is turned back into a double quote. A missing field throws.
        string Content = Server.HtmlDecode(Request.Form["Edit"].ToString());
        Content = Content.Replace("#quot;", "\"");
        ht.Add("UserID", WebSession.User.UserID.ToString());
        ht.Add("Title", txtTitle.Text.ToString());
        ht.Add("Content", Content);
        // All-day entries store only the dates; timed entries append the selected times to each
        // date.
        ht.Add("BeginDate", (chkIsAllDay.Checked ? txtBeginDate.Text.Trim() : txtBeginDate.Text.Trim() + " " + ddlBeginTime.SelectedValue));
        ht.Add("EndDate", (chkIsAllDay.Checked ? txtEndDate.Text.Trim() : txtEndDate.Text.Trim() + " " + ddlEndTime.SelectedValue));
        ht.Add("IsAllDay", (chkIsAllDay.Checked ? "1" : "0"));
        ht.Add("CalendarLevel", rblLevel.SelectedValue);
        // Reminders are always stored as off, with TipTime -1.
        ht.Add("IsTip", "0");
        ht.Add("TipTime", "-1");
        // In add mode this is the "0" set in Page_Load.
        ht.Add("CalendarID", lblKey.Text);
        switch (lblWorkStyle.Text)
        {
            case "add":
                CalendarLogic cLogic = new CalendarLogic();
                num = cLogic.AddCalendar(ht);
                break;
            case "edit":
                cLogic = new CalendarLogic();
                num = cLogic.ModifyCalendar(ht);
                break;

        }
        return num;

    }
    #endregion
    #endregion
    #region 数据验证
    private bool CheckValidate()
    {
        // &= does not short-circuit, so every field check runs even after an earlier one fails.
        // The result is true only if all three pass, with length limits of 100, 20 and 20.
        bool retVal = true;
        retVal &= IsValidField(txtTitle.Text, 100, "主题", false);
        retVal &= IsValidField(txtBeginDate.Text, 20, "开始时间", false);
        retVal &= IsValidField(txtEndDate.Text, 20, "结束时间", false);
        return retVal;
    }
    #endregion
}
