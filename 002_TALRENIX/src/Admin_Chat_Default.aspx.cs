/*
 * Builds a text filter for a chat booking list and hands it to the booking control. On first load
 * it fills the chat-type dropdown and adds a -1 entry that stands for every type. It then sets the
 * date range to run from now to one day ahead and runs the search once. Later searches come from
 * the button. getCriteria reads the title, type, status and date boxes and joins them into a chain
 * of conditions, which the control receives through its Filter property.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat;
using System.Text;

public partial class Admin_Chat_Default : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// The signed-in administrator's login name, which limits the list to chats with this
    /// CreateMan.
    /// </summary>
    public string Operator
    {
        get
        {
            return WebSession.Administrator.LoginName;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ScriptManager.RegisterClientScriptInclude(this, base.GetType(), "WdatePicker", string.Format("{0}/DateControl/WdatePicker.js", WebUtility.AppPath));

        CourseChatBooking1.EditUrl = "~/Admin/Chat/ChatPlanEdit.aspx";
        CourseChatBooking1.ViewUrl = "~/Admin/Chat/ChatPlanView.aspx";

        if (!IsPostBack)
        {
            ddlChatType.DataSource = ObjectDataSource_ChatType;
            ddlChatType.DataTextField = "ChatTypeName";
            ddlChatType.DataValueField = "ChatTypeCode";
            ddlChatType.DataBind();
            // The entry is inserted after DataBind so that binding does not drop it, and its -1 is
            // the value getCriteria reads as no type filter.
            ddlChatType.Items.Insert(0, new ListItem("全部", "-1"));

            BeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            EndDate.Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm");

            btnSearch_Click(sender, e);
        }
    }
    private string strCriteria;

    private string getCriteria()
    {
        DateTime beginDateTime, endDateTime;

        string title = txtTitle.Text;
        string chattype = ddlChatType.SelectedValue;
        string status = ddlStatus.SelectedValue;

        int statusCode, chatTypeCode;
        // A non-numeric selection falls back to -1, which the conditions below treat as no filter.
        if (!int.TryParse(status, out statusCode)) statusCode = -1;
        if (!int.TryParse(chattype, out chatTypeCode)) chatTypeCode = -1;

        StringBuilder builder = new StringBuilder();

        // An empty box defaults to now, the same start that first load sets; text that is not a
        // date makes Convert.ToDateTime throw.
        if (BeginDate.Text == "")
        {
            beginDateTime = DateTime.Now;
        }
        else
        {
            beginDateTime = Convert.ToDateTime(BeginDate.Text);
        }

        if (EndDate.Text == "")
        {
            endDateTime = DateTime.Now.AddDays(1);
        }
        else
        {
            endDateTime = Convert.ToDateTime(EndDate.Text);
        }

        builder.Append(string.Format("and CreateMan='{0}'", Operator));
        // With statusCode -1 this reads (-1=-1 or Status=-1), which is true for every row, so
        // status is ignored; with 2 it reads (2=-1 or Status=2).
        builder.Append(string.Format("and ({0}=-1 or Status={0})", statusCode));
        builder.Append(string.Format(" and ({0}=-1 or ChatTypeCode='{0}')", chatTypeCode));
        // A chat matches when it starts inside the range, or, through the next clause, when its
        // start plus ChatSpan minutes falls inside it; the parenthesis opened here closes on the
        // next line.
        builder.Append(string.Format(" and (BeginTime between '{0}' and '{1}'", beginDateTime, endDateTime));
        builder.Append(string.Format(" or dateadd(n,ChatSpan,BeginTime) between '{0}' and '{1}')", beginDateTime, endDateTime));
        builder.Append(string.Format(" and ChatTitle like '%{0}%'", title.Replace("'", "''")));
        builder.Append(" and CourseID=0");
                
        return builder.ToString();
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        CourseChatBooking1.Filter = getCriteria();
    }
}
