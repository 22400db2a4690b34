/*
 * Shows and saves a teacher's topic text for a thesis. On first load the textbox is filled from an
 * existing topic unless the command is "insert". The OK button then either inserts a new topic
 * from the saved query values or updates one by topic id. The query string is copied into view
 * state on every load so the click handler can read it after postback, and a successful save
 * redirects to the thesis index with id=4.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;
public partial class TeacherCenter_Thesis_Message : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// Holds the query-string pairs built by GetQueryValue; btnOK_Click reads them back and removes
    /// the command key before passing them on.
    /// </summary>
    protected Hashtable htValue
    {
        get { return (Hashtable)ViewState["htValue"]; }
        set { ViewState["htValue"] = value; }
    }
    protected string sAlertMessage = "";

    protected void Page_Init(object sender, EventArgs e)
    {
        // Checked at Init, before Page_Load reads any query value.
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Teacher);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
        htValue = GetQueryValue(Request.QueryString);
        string command = Request.QueryString["command"].ToString();
        if (!Page.IsPostBack)
        {
            // The "submit" parameter must be "true" or "false" in any case; bool.Parse throws on
            // anything else, including a missing value.
            btnOK.Visible = bool.Parse(Request.QueryString["submit"]);
            if (command != "insert")
            {
                Hashtable ht = new Hashtable();
                ht.Add("topicid", Request.QueryString["topicid"]);
                DataTable dt = m_TeacherLogic.GetTopicDetails(ht);
                // "ren" picks the column: "student" shows studenttopic and anything else shows
                // teachertopic. Row 0 is read without a count check, so an empty result throws.
                if (Request.QueryString["ren"] == "student")
                {
                    txtMessage.Text = dt.Rows[0]["studenttopic"].ToString();
                }
                else
                {
                    txtMessage.Text = dt.Rows[0]["teachertopic"].ToString();
                }
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        StudentThesisLogic m_Logic = new StudentThesisLogic();
        if (string.IsNullOrEmpty(txtMessage.Text))
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("当前输入框不能空！", this);
        }
        else if (txtMessage.Text.Length > 1000)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("当前输入档中的字符超长！", this);
        }
        else
        {
            string strFlag = Request.QueryString["command"];
            Hashtable l_htValue = (Hashtable)this.ViewState["htValue"];
            l_htValue.Remove("command");
            Boolean flag = false;

            // Only "insert" and "update" save anything; any other command leaves flag false and
            // shows the still-empty sAlertMessage.
            if (strFlag == "insert")
            {
                flag = m_Logic.SetTeacherTopic(l_htValue, txtMessage.Text, out sAlertMessage);
            }

            if (strFlag == "update")
            {
                flag = m_Logic.SetTeacherTopic(l_htValue["topicid"].ToString(), l_htValue["ren"].ToString(), txtMessage.Text, Request.QueryString["state"].ToString(), out sAlertMessage);
            }

            if (flag == true)
            {
                // The redirect passes id=4, which the index page maps to the view at index 3.
                TALRENIX.LMS.WebBase.BasePage.MessgeBox(sAlertMessage, true, "index.aspx?id=4&writebatchid=" + l_htValue["writebatchid"].ToString(), this);
            }
            else
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox(sAlertMessage, this);
            }
        }
    }
}
