/*
 * Dialog page that adds or edits one points rule detail. A detail links a points rule, a point
 * item and a point unit to point values, a status, a day count and an explanation. The rule ID
 * from the query string is kept in ViewState, and oper reads 0 as add and any other value as edit.
 * On the first load the three drop-downs are filled before anything is selected; in edit mode,
 * Edit then locks fields and SetTextValue loads the stored detail. The button handler copies every
 * field into the pointsRuleDetail field and calls Add or Save.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall;

public partial class Admin_MallManage_Mall_r_PointsRuleDetailEdit : System.Web.UI.Page
{
    private Mall_r_PointsRuleDetail pointsRuleDetail = new Mall_r_PointsRuleDetail();
    #region 积分策略明细属性
    /// <summary>
    /// The rule ID survives postbacks in ViewState and is set on every first load.
    /// </summary>
    private int RuleId
    {
        get 
        {
            return (int)ViewState["RuleId"];
        }
        set 
       {
            ViewState["RuleId"] = value;
        }
    }
    #endregion
    #region 操作类型属性""add,"Edit"
    /// <summary>
    /// A rule ID of 0 gives "add", and any other ID gives "Edit".
    /// </summary>
    private string oper
    {
        get 
        {
            string oper = string.Empty;
            if (RuleId == 0)
            {
                oper = "add";
            }
            else
            {
                oper = "Edit";
            }
            return oper;
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");
        this.Header.Controls.Add(new System.Web.UI.LiteralControl("<base target='_self'/>"));
        if (!IsPostBack)
        {
            // A missing or empty RuleID means add mode. Otherwise int.Parse converts the value,
            // and non-numeric text throws.
            if (Request.QueryString["RuleID"] == null || Request.QueryString["RuleID"] == "")
            {
                RuleId = 0;
            }
            else
            {
                RuleId =  int.Parse(Request.QueryString["RuleID"]);
            }
            // The lists must be bound before SetTextValue, because it selects items by their
            // values.
            GetDisplayDdl();
            #region 页面调换显示
            switch (oper)
            {
                //修改修改
                case "Edit":
                    lblTitle.Text = "修改积分策略";
                    btnEdit.Text = "修改";
                    Mall_r_PointsRuleDetailLogic pointsRuleDetailLogic = new Mall_r_PointsRuleDetailLogic();
                    // The ID is read again from the query string; in edit mode it holds the same
                    // value as RuleId.
                    int ruleId = Convert.ToInt32(Request.QueryString["RuleID"]);
                    // When GetDayPointsByRuleID returns 0 or less, the unit list and the point
                    // boxes stay editable. A positive result locks them as well.
                    if (pointsRuleDetailLogic.GetDayPointsByRuleID(ruleId) <= 0)
                    {
                        Edit(true);
                    }
                    else
                    {
                        Edit(false);
                    }
                   
                    SetTextValue();
                    break;
                //新增添加
                case "add":
                    lblTitle.Text = "增加积分策略";
                    btnEdit.Text = "添加";
                    break;
            }
            #endregion
        }
    }
    /// <summary>
    /// 设置控件是否可编辑
    /// </summary>
    public void Edit(bool name)
    {
        // The rule, item and status lists are always disabled. The flag switches only the unit
        // list and the two point boxes; txtPreDays and txtRuleExplain are not changed here.
        ddlPointRuleName.Enabled = false;
        ddlPointItemName.Enabled = false;
        ddlPointItemName.Enabled = false;
        ddlRuleStatus.Enabled = false;    
        ddlPointUnitName.Enabled = name;
        txtUnitPoints.Enabled = name;
        txtMaxPoints.Enabled = name;
    }
    /// <summary>
    /// 获取下拉菜单项目
    /// </summary>
    public void GetDisplayDdl()
    {
        // Each list's value field matches what GetTextValue reads back: PointsRuleID, PointItemID
        // and PointUnitCode.
        Mall_e_PointsRuleLogic pointsRuleLogic = new Mall_e_PointsRuleLogic();
        ddlPointRuleName.DataSource = pointsRuleLogic.GetAll();
        ddlPointRuleName.DataTextField = "PointsRuleName";
        ddlPointRuleName.DataValueField = "PointsRuleID";
        ddlPointRuleName.DataBind();

        Mall_e_PointItemLogic pointItemLogic = new Mall_e_PointItemLogic();
        ddlPointItemName.DataSource = pointItemLogic.GetAll();
        ddlPointItemName.DataTextField = "PointItemName";
        ddlPointItemName.DataValueField = "PointItemID";
        ddlPointItemName.DataBind();

        Mall_e_PointUnitLogic pointUnitLogic = new Mall_e_PointUnitLogic();
        ddlPointUnitName.DataSource = pointUnitLogic.GetAll();
        ddlPointUnitName.DataTextField = "PointUnitName";
        ddlPointUnitName.DataValueField = "PointUnitCode";
        ddlPointUnitName.DataBind();
    }
    /// <summary>
    /// 设置Mall_r_PointsRuleDetail信息
    /// </summary>
    public void GetTextValue()
    {
        // Every numeric box goes through Convert.ToInt32, so empty or non-numeric text throws
        // before Add or Save is called.
        pointsRuleDetail.PointsRuleID = Convert.ToInt32(ddlPointRuleName.SelectedValue);
        pointsRuleDetail.PointItemID = Convert.ToInt32(ddlPointItemName.SelectedValue);
        pointsRuleDetail.Status = Convert.ToInt32(ddlRuleStatus.SelectedValue);
        pointsRuleDetail.UnitPoints = Convert.ToInt32(txtUnitPoints.Text);
        pointsRuleDetail.PointUnitCode =ddlPointUnitName.SelectedValue;
        pointsRuleDetail.MaxPoints = Convert.ToInt32(txtMaxPoints.Text);
        pointsRuleDetail.PreDays = Convert.ToInt32(txtPreDays.Text);
        // Creator and CreateTime are set to the current administrator and the current time on both
        // add and edit.
        pointsRuleDetail.Creator = WebSession.Administrator.LoginName;
        pointsRuleDetail.CreateTime = DateTime.Now;
        pointsRuleDetail.RuleExplain = txtRuleExplain.Text.Trim();
    }
    /// <summary>
    /// 获取Mall_r_PointsRuleDetail信息
    /// </summary>
    private void SetTextValue()
    {
        Mall_r_PointsRuleDetailLogic pointsRuleDetailLogic = new Mall_r_PointsRuleDetailLogic();
        // This local variable hides the pointsRuleDetail field. Setting a drop-down's Text selects
        // the item with that value; for example, PointsRuleID 4 selects the item whose value is
        // "4".
        Mall_r_PointsRuleDetail pointsRuleDetail = pointsRuleDetailLogic.GetById(RuleId);
        ddlPointRuleName.Text = pointsRuleDetail.PointsRuleID.ToString();
        ddlPointItemName.Text = pointsRuleDetail.PointItemID.ToString();
        ddlRuleStatus.Text = pointsRuleDetail.Status.ToString();
        txtUnitPoints.Text = pointsRuleDetail.UnitPoints.ToString();
        ddlPointUnitName.Text = pointsRuleDetail.PointUnitCode;
        txtMaxPoints.Text = pointsRuleDetail.MaxPoints.ToString();
        txtPreDays.Text = pointsRuleDetail.PreDays.ToString();
        txtRuleExplain.Text = pointsRuleDetail.RuleExplain;

    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        Mall_r_PointsRuleDetailLogic pointsRuleDetailLogic = new Mall_r_PointsRuleDetailLogic();
        switch (oper)
        {
            //添加积分策略明细信息
            case "add":
                #region 添加
                GetTextValue();
                try
                {
                    pointsRuleDetailLogic.Add(pointsRuleDetail);
                    JsUtility.MessageBoxAndClose("积分策略信息创建成功", this.Page);
                }
                catch (Exception ex)
                {
                    // On add, a failure is thrown again as a new exception carrying the original
                    // message. The edit path shows a message box instead.
                    throw new Exception(string.Format("积分策略信息创建失败，原因是：{0}", ex.Message));
                }
                #endregion
                break;
            //修改Mall_r_PointsRuleDetail信息
            case "Edit":
                #region 修改
                // The ID is set first, and GetTextValue does not change it, so Save receives the
                // rule ID from ViewState.
                pointsRuleDetail.RuleID = RuleId;
               
                GetTextValue();
                try
                {
                    pointsRuleDetailLogic.Save(pointsRuleDetail);
                    JsUtility.MessageBoxAndClose("积分策略明细信息修改成功", this.Page);
                }
                catch
                {
                    // Any failure from Save is reported with one fixed message.
                    JsUtility.MessageBox("积分策略明细信息修改失败", this.Page);
                }
                #endregion
                break;
        }

    }
}
