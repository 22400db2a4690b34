/*
 * Lists the rules available for a course as a radio button list and keeps the chosen rule's value
 * in view state so a host page can read it back. On first load it binds the list from the rules
 * service for CourseID and selects the first item. It then moves the selection to RuleID if that
 * matches an item. Changing the selection updates the stored value, and GetRuleID returns it,
 * showing a prompt when it is empty. CourseID and RuleID must be set before the first load,
 * because binding reads them then.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;

public partial class TeacherCenter_OnLineJob_Controls_CourseRule : System.Web.UI.UserControl
{
    /// <summary>
    /// Defaults to 0 when unset, and that 0 is what gets passed to the rules service.
    /// </summary>
    public int CourseID
    {
        get
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }

    }
    public string RuleID
    {
        get
        {
            if (ViewState["RuleID"] == null)
            {
                ViewState["RuleID"] = "";
            }
            return ViewState["RuleID"].ToString();
        }
        set
        {
            ViewState["RuleID"] = value;
        }

    }
    /// <summary>
    /// Holds the chosen rule across postbacks. It is empty only when binding found no rules or the
    /// list gave no selected value.
    /// </summary>
    private string RuleValue
    {
        get
        {
            if (ViewState["RuleValue"] == null)
            {
                ViewState["RuleValue"] = "";
            }
            return ViewState["RuleValue"].ToString();
        }
        set
        {
            ViewState["RuleValue"] = value;
        }

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Bind_RulesList();
            // If RuleID matches no item, the first item stays selected from Bind_RulesList and
            // RuleValue keeps that item's value.
            if (!string.IsNullOrEmpty(RuleID))
            {
                for (int i = 0; i < rbl_Rule.Items.Count; i++)
                {
                    if (rbl_Rule.Items[i].Value == RuleID)
                    {
                        rbl_Rule.Items[i].Selected = true;
                        RuleValue = RuleID;
                    }
                    else
                    {
                        rbl_Rule.Items[i].Selected = false;
                    }
                }
            }
        }

    }
   
    #region 绑定策略列表
    /// <summary>
    /// 绑定策略列表
    /// </summary>
    private void Bind_RulesList()
    {
         WebRreferences.ItemDB.Rules.Rules bll = TALRENIX.LMS.WebRreferences.ItemDB.ServiceFactory.CreateRulesService();
         this.rbl_Rule.DataSource = bll.GetRulesList(this.CourseID);
        this.rbl_Rule.DataTextField = "RuleName";
        this.rbl_Rule.DataValueField = "RuleID";
        this.rbl_Rule.DataBind();

        // The first item is preselected so GetRuleID returns a value even if the user never
        // touches the list.
        if (rbl_Rule.Items.Count > 0)
        {
            rbl_Rule.Items[0].Selected = true;
            RuleValue = rbl_Rule.SelectedValue;
        }
        else
        {
            RuleValue = "";
            LiteralMessage.Text = "没有策略可选，生成不了试卷。";
        }
    }
    #endregion
    #region  获得选择的策略ID
    /// <summary>
    /// 获得选择的策略ID
    /// </summary>
    /// <returns></returns>
    public string GetRuleID()
    {

        // The message is shown, but the empty string is still returned, so the caller must check
        // for it.
        if (string.IsNullOrEmpty(RuleValue))
        {
            LiteralMessage.Text = "请选择一项策略，否则生成不了试卷。";
        }
        return RuleValue;
    }
    #endregion

    #region 单选改变
    /// <summary>
    /// 单选改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void rbl_Rule_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps RuleValue in step with the list so a later GetRuleID returns the latest choice.
        RuleValue = rbl_Rule.SelectedValue;
    }
    #endregion
}
