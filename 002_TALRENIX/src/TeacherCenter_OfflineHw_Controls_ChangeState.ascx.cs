/*
 * Gives a teacher a filterable list of their offline homework jobs in one state, plus batch
 * actions on the ticked rows: flip the state, or move the start or end time. State lives in
 * ViewState and defaults to -1; it decides both the button caption and which jobs InitList loads.
 * InitList also filters by the teacher in WebSession, the selected university and the date range.
 * The grid's action controls appear only after btnQuery_Click. Each action collects the ticked
 * rows' JobID keys into a comma-separated list, calls Tb_e_OffLineJobLogic with a text summary of
 * the filters, shows a message and rebinds the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_OfflineHw_Controls_ChangeState : System.Web.UI.UserControl
{
    protected DropDownList ddlUniversity;
    protected TextBox txtBeginDate;
    protected TextBox txtEndDate;
    protected RequiredFieldValidator requireBeginDate;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected Button btnQuery;
    protected CheckBoxsController CheckBoxsController1;
    protected Button btnChange;
    protected TextBox txtModDate;
    protected Button btnModBeginTime;
    protected TextBox txtModEndDate;
    protected Button btnModEndTime;
    protected GridView GridViewList;
    protected CheckBox ChkOption;

    //状态:1开启,-1关闭
    public int State
    {
        // Per the comment above, 1 means open and -1 closed. Any value other than -1 is treated as
        // open by the caption and by btnChange_Click.
        get
        {
            if (ViewState["State"] == null)
            {
                ViewState["State"] = -1;
            }
            return (int)ViewState["State"];
        }
        set { ViewState["State"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitUniversity();

            // The default range runs from today to tomorrow, written as long date strings that
            // InitList later parses back with DateTime.Parse.
            txtBeginDate.Text = DateTime.Now.ToLongDateString();
            txtEndDate.Text = DateTime.Now.AddDays(1).ToLongDateString();
            DateTime now=System.DateTime.Now;
            // The current server time goes to the end-date box as a minDate attribute, for
            // client-side script to read.
            this.txtModEndDate.Attributes.Add("minDate", now.ToString());
        }

        // The caption is set on every request, not only the first, so it follows State after a
        // postback.
        if (State == -1)
        {
            btnChange.Text = "批量启用";
        }
        else
        {
            btnChange.Text = "批量关闭";
        }


        // These attributes are added on every request and make the date boxes readonly in the
        // browser, so only client-side script fills them.
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");
    }

    public void InitList()
    {
        // Repeats the caption choice, so a host that changes State and calls InitList directly
        // also gets the right caption.
        if (State == -1)
        {
            btnChange.Text = "批量启用";
        }
        else
        {
            btnChange.Text = "批量关闭";
        }

        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        // DateTime.Parse throws if either date box holds text it cannot read. The university value
        // is '-1' when 'all' is selected.
        GridViewList.DataSource = logic.GetChangeStateList(WebSession.Teacher.TeacherID,State,ddlUniversity.SelectedValue,DateTime.Parse(txtBeginDate.Text),DateTime.Parse(txtEndDate.Text));
        GridViewList.DataBind();
    }

    /// <summary>
    /// 初始化下拉列表中的院校
    /// </summary>
    private void InitUniversity()
    {
        UniversityLogic logic = new UniversityLogic();
        DataTable dt = logic.getUniversitysByTeacherID(WebSession.Teacher.TeacherID);
        ddlUniversity.DataSource = dt;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();

        // Inserted after DataBind so the binding does not discard it. '-1' is the value standing
        // for all universities.
        ddlUniversity.Items.Insert(0, new ListItem("全部", "-1"));
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        // The action controls become visible only once a list has been queried.
        CheckBoxsController1.Visible=true;
        btnChange.Visible = true;
        txtModDate.Visible = true;
        btnModBeginTime.Visible = true;
        btnModEndTime.Visible = true;
        txtModEndDate.Visible = true;

        InitList();
    }

    /// <summary>
    /// 按钮：批量启用/关闭
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnChange_Click(object sender, EventArgs e)
    {
        string ids = string.Empty;
        string objStr = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (chkOption.Checked)
            {
                //行数据
                objStr =","+ GridViewList.DataKeys[i].Values["JobID"].ToString();
                ids += objStr;
            }
        }

        // With nothing ticked, the method stops before calling the logic layer.
        if (string.IsNullOrEmpty(ids))
        {
            //提示
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
            return;
        }
        //去掉第一个,
        ids = ids.Substring(1, ids.Length - 1);

        int state = -1;
        string stateMassage = "关闭";
        // The new state is the opposite of the listed one. With State -1 the ticked jobs are set
        // to 1; with any other State they are set to -1.
        if (State == -1)
        {
            state = 1;
            stateMassage = "启用";  
        }

        Tb_e_OffLineJobLogic logic=new Tb_e_OffLineJobLogic ();
        // The condition string records the filters in force, e.g.
        // 'UniversityCode=-1,BeginDate=...,EndDate=...', and goes to the logic call along with the
        // ids.
        string condition = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}",ddlUniversity.SelectedValue,txtBeginDate.Text,txtEndDate.Text);
        try
        {
            logic.ChangeState(state, ids, condition);
            JsUtility.MessageBoxAndClose(string.Format("批量{0}成功！", stateMassage), this.Page);
            //重新绑定
            InitList();
            
        }
        catch (Exception ex)
        {
            // Any failure is rethrown as a new Exception carrying only the action word and the
            // original message.
            throw new Exception(string.Format("批量{0}失败！{1}", stateMassage, ex.Message));
        }
    }
   protected void btnModBeginTime_Click(object sender, EventArgs e)
    {
        string ids = string.Empty;
        string objStr = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (chkOption.Checked)
            {
                //行数据
                objStr = "," + GridViewList.DataKeys[i].Values["JobID"].ToString();
                ids += objStr;
            }
        }
        if (string.IsNullOrEmpty(ids))
        {
            //提示
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
            return;
        }
        // The selection is checked before the date, so an empty selection is reported first.
        if (this.txtModDate.Text=="")
        {
            JsUtility.MessageBoxAndClose("请选择修改后的开始时间。", this.Page);
            return;
        }
        
        //去掉第一个,
        ids = ids.Substring(1, ids.Length - 1);
 
        // Convert.ToDateTime throws if the text is not a date.
        DateTime modDateTime = Convert.ToDateTime(this.txtModDate.Text);
        
        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        string condition = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}", ddlUniversity.SelectedValue, txtBeginDate.Text, txtEndDate.Text);
        logic.ModBeginTimeBatch(ids, modDateTime, WebSession.Teacher.TeacherID, condition);

        // After the update, this loads the jobs still unchanged because their deadline is earlier
        // than the new start. If any exist, the grid shows only them and the message counts the
        // grid's rows; otherwise the full list is rebound.
        DataTable dt = logic.ModBeginTimeBatchMistake(ids,modDateTime);
        if (dt.Rows.Count > 0)
        {
            GridViewList.DataSource = dt;
            GridViewList.DataBind();
            JsUtility.MessageBoxAndClose(string.Format("修改完毕。还有{0}条数据未修改，截止时间小于修改的开始时间。", GridViewList.Rows.Count.ToString()), this.Page);
        }
        else
        {
            JsUtility.MessageBoxAndClose("全部修改完毕。", this.Page);

            //重新绑定
            InitList();
        }
    }

    protected void btnModEndTime_Click(object sender, EventArgs e)
    {
        string ids = string.Empty;
        string objStr = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (chkOption.Checked)
            {
                //行数据
                objStr = "," + GridViewList.DataKeys[i].Values["JobID"].ToString();
                ids += objStr;
            }
        }
        if (string.IsNullOrEmpty(ids))
        {
            //提示
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
            return;
        }
        if (this.txtModEndDate.Text == "")
        {
            JsUtility.MessageBoxAndClose("请选择修改后的截止时间。", this.Page);
            return;
        }

        //去掉第一个,
        ids = ids.Substring(1, ids.Length - 1);

        // Unlike the start-time action, no leftover rows are queried here. The full list is always
        // rebound after the update.
        DateTime modDateTime = Convert.ToDateTime(this.txtModEndDate.Text);

        Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
        string condition = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}", ddlUniversity.SelectedValue, txtBeginDate.Text, txtEndDate.Text);
        logic.ModEndTimeBatch(ids, modDateTime, WebSession.Teacher.TeacherID, condition);
        JsUtility.MessageBoxAndClose("全部修改完毕。", this.Page);

        //重新绑定
        InitList();
    }
}
