/*
 * Shows or takes a message text for a thesis topic, and Page_Init requires a logged-in student. On
 * first load the submit query value decides whether the OK button is visible. When it is hidden,
 * the text of the matching topic is only displayed. When it is shown, the user types a message
 * that btnOK_Click checks and sends to SetTeacherTopic. The command query value chooses between an
 * insert and an update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Thesis;
using System.Collections;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Thesis_Message : TALRENIX.LMS.WebBase.BasePage
{
    
    protected string sAlertMessage = "";
    /// <summary>
    /// Kept in ViewState so the query values read on first load are still available when btnOK
    /// posts back.
    /// </summary>
    protected Hashtable htValue//主键Value
    {
        get { return (Hashtable)ViewState["htValue"]; }
        set { ViewState["htValue"] = value; }
    }
    protected void Page_Init(object sender, EventArgs e)
    {
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Student);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        StudentThesisLogic stuLogic = new StudentThesisLogic();
        if (!Page.IsPostBack)
        {
            // The submit value must be present as True or False in any letter case, otherwise
            // bool.Parse throws.
            btnOK.Visible = bool.Parse(Request.QueryString["submit"]);
            htValue = GetQueryValue(Request.QueryString);
            //是否显示输入框
            if (!btnOK.Visible)
            {
                Hashtable ht = new Hashtable();
                ht.Add("WriteBatchID", htValue["writebatchid"].ToString());
                ht.Add("StudentCode", htValue["studentcode"].ToString());
               DataTable dt=stuLogic.GetTopic(ht);
               // The topicid query value goes straight into the filter expression. A topicid with
               // no matching row leaves drSel empty, and drSel[0] then throws.
               DataRow[] drSel = dt.Select("topicid=" + Request.QueryString["topicid"]);
                //根据当前角色，显示控件内容
               if (Request.QueryString["ren"] == "student" )
               {
                   this.txtMessage.Text = drSel[0][3].ToString();
               }
               else
               {
                   this.txtMessage.Text = drSel[0][4].ToString();
               }
            }
        }
    }
    protected void btnOK_Click(object sender, EventArgs e)
    {
        StudentThesisLogic logic = new StudentThesisLogic();
        if (string.IsNullOrEmpty(txtMessage.Text))
        {
            MessgeBox("当前输入框不能空！",Page);
            return;
        }
        //316中字段 NVARCHAR  max=1000
        if (txtMessage.Text.Length > 1000)
        {
            MessgeBox("当前输入档中的字符超长！", Page);
            return;
        }
        string sCommand = Request.QueryString["command"];
        Hashtable htValue = (Hashtable)ViewState["htValue"];
        htValue.Remove("command");
        bool isSucceed = false;
        // For any command other than insert or update, isSucceed stays false and an empty
        // sAlertMessage is shown.
        if (sCommand == "insert")
        {
            isSucceed = logic.SetTeacherTopic(htValue, txtMessage.Text, out sAlertMessage);

        }
        if (sCommand == "update")
        {
            isSucceed = logic.SetTeacherTopic(htValue["topicid"].ToString(), htValue["ren"].ToString(), txtMessage.Text, Request.QueryString["state"].ToString(), out sAlertMessage);
        }
        if (isSucceed)
        {
            BasePage.MessgeBox(sAlertMessage,true, "index.aspx", Page);
            return;
        }
        else
        {
            BasePage.MessgeBox(sAlertMessage, Page);
            return;
        }
    }
}
