/*
 * Lets a teacher act in bulk on course exercises: switch their open state, move their begin time
 * or move their deadline. The list is filtered by the current teacher, the State mode, a
 * university dropdown and a begin and end date. The State mode also decides both the button label
 * and the state that btnChange writes: mode 0 enables and mode 1 closes. Every action gathers the
 * ticked rows' CourseExerciseID keys into a comma list and passes it to the logic layer, along
 * with a text summary of the filter. InitList reloads the grid after the query button and after
 * the actions that report full success.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.User;


public partial class TeacherCenter_OnLineJob_Controls_ChangeState : System.Web.UI.UserControl
{

    #region 成员属性
    //0关闭，1开启
    public int State
    {
        get
        {
            // When unset it reads as 0, so by default the button offers enabling.
            if (ViewState["State"] == null)
            {
                ViewState["State"] = 0;
            }
            return (int)ViewState["State"];
        }
        set
        {
            ViewState["State"] = value;
        }
    }




    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitUniversity();
            // The default range is today to tomorrow, written as long date strings in the server
            // culture. InitList parses them back with DateTime.Parse under the same culture.
            txtBeginDate.Text = DateTime.Now.ToLongDateString();
            txtEndDate.Text = DateTime.Now.AddDays(1).ToLongDateString();

            DateTime MinDate = System.DateTime.Now;
            // Renders the current server time as a minDate attribute on the new-deadline box.
            txtModEndDate.Attributes.Add("minDate", MinDate.ToString());
        }

        // The label is set on every request, not only the first, so it follows the current State
        // value.
        if (State == 0)
        {
            btnChange.Text = "批量启用";
        } 
        else
        {
            btnChange.Text = "批量关闭";

        }

        // The filter date boxes are rendered readonly, so they cannot be typed into in the
        // browser.
        txtBeginDate.Attributes.Add("readonly", "");
        txtEndDate.Attributes.Add("readonly", "");

    }

    public void InitList()
    {
        if (State == 0)
        {
            btnChange.Text = "批量启用";
        }
        else
        {
            btnChange.Text = "批量关闭";

        }
        Online_r_CourseExerciseLogic Course_log = new Online_r_CourseExerciseLogic();
        // Filters by teacher, State, university ("-1" for all) and date range. DateTime.Parse
        // throws if a date box holds text it cannot read.
        GridViewList.DataSource = Course_log.GetChangeStateList(WebSession.Teacher.TeacherID, State, ddlUniversity.SelectedValue, DateTime.Parse(txtBeginDate.Text), DateTime.Parse(txtEndDate.Text));
        GridViewList.DataBind();
        // The action controls appear only when there are rows to act on.
        if (GridViewList.Rows.Count > 0)
        {
            CheckBoxsController1.Visible = true;
            btnChange.Visible = true;
            txtModDate.Visible = true;
            btnDeadLine.Visible = true;
            btnModBeginTime.Visible = true;
            txtModEndDate.Visible = true;
        }
        else
        {
            CheckBoxsController1.Visible = false;
            btnChange.Visible = false;
            txtModDate.Visible = false;
            btnDeadLine.Visible = false;
            btnModBeginTime.Visible = false;
            txtModEndDate.Visible = false;
        }
    }
    private void InitUniversity()
    {
        UniversityLogic universityLogic = new UniversityLogic();
        DataTable dtUniversity = universityLogic.getUniversitysByTeacherID(WebSession.Teacher.TeacherID);
        ddlUniversity.DataSource = dtUniversity;
        ddlUniversity.DataValueField = "UniversityCode";
        ddlUniversity.DataTextField = "UniversityName";
        ddlUniversity.DataBind();
        // Inserted after DataBind so the "all" entry with value -1 stays first and is the default
        // selection.
        ddlUniversity.Items.Insert(0, new ListItem("全部", "-1"));
    }

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        InitList();
    }
    /// <summary>
    /// 批量处理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnChange_Click(object sender, EventArgs e)
    {
        string CourseExerciseAll = string.Empty;
        string CourseExerciseID = string.Empty;
        // Collects the ticked rows' CourseExerciseID keys as ",id" pieces. For example, ticks on
        // exercises 12 and 40 give ",12,40", which is trimmed to "12,40" below.
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (ChkOption.Checked)
            {
                CourseExerciseID = "," + this.GridViewList.DataKeys[i].Values["CourseExerciseID"].ToString();
                CourseExerciseAll += CourseExerciseID;
            }
        }

        if (string.IsNullOrEmpty(CourseExerciseAll))
        {
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
        } 
        else
        {
            CourseExerciseAll = CourseExerciseAll.Substring(1, CourseExerciseAll.Length - 1);

            // This local State shadows the property: this.State is the current mode and the local
            // is the target. Mode 0 sends 1 (enable) and mode 1 sends 0 (close).
            int State = 0;
            string StateStr = "关闭";
            if (this.State == 0)
            {
                State = 1;
                StateStr = "启用";
            }
            Online_r_CourseExerciseLogic OnLine_R_Log = new Online_r_CourseExerciseLogic();
            // A text summary of the current filter values is passed to the logic layer with the
            // change.
            string FuncParam = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}", ddlUniversity.SelectedValue, txtBeginDate.Text, txtEndDate.Text);
            try
            {
                OnLine_R_Log.ChangeState(State, CourseExerciseAll, FuncParam);
                JsUtility.MessageBoxAndClose(string.Format("批量{0}成功！",StateStr), this.Page);
                // Reloads the grid after the change.
                InitList();
            }
            catch (Exception ex)
            {
                // A failure surfaces as a new exception whose message names the action and
                // includes the original message.
                throw new Exception(string.Format("批量{0}失败！{1}",StateStr ,ex.Message));
            }

        }





    }



    /// <summary>
    /// 批量修改开始时间
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnModBeginTime_Click(object sender, EventArgs e)
    {
        string CourseExerciseAll = string.Empty;
        string CourseExerciseID = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (ChkOption.Checked)
            {
                CourseExerciseID = "," + this.GridViewList.DataKeys[i].Values["CourseExerciseID"].ToString();
                CourseExerciseAll += CourseExerciseID;
            }
        }

        if (string.IsNullOrEmpty(CourseExerciseAll))
        {
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
        }
        else
        {
            // An empty new begin time stops here with a prompt. A non-empty value that cannot be
            // parsed makes Convert.ToDateTime throw.
            if (txtModDate.Text == "")
            {
                JsUtility.MessageBoxAndClose("请选择修改后的开始时间。", this.Page);
            }
            else
            {
                CourseExerciseAll = CourseExerciseAll.Substring(1, CourseExerciseAll.Length - 1);
                DateTime NewBeginDate = Convert.ToDateTime(txtModDate.Text);
                Online_r_CourseExerciseLogic OnLine_R_Log = new Online_r_CourseExerciseLogic();


                string FuncParam = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}", ddlUniversity.SelectedValue, txtBeginDate.Text, txtEndDate.Text);

                OnLine_R_Log.ModBeginTimeBatch(CourseExerciseAll, NewBeginDate, WebSession.Teacher.TeacherID, WebSession.Teacher.LoginName, FuncParam);
                // Runs after the update. By the message below, it returns the rows left unchanged
                // because their deadline is earlier than the new begin time.
                DataTable ErrorDT = OnLine_R_Log.ModBeginTimeBatchMistake(CourseExerciseAll, NewBeginDate);

                if (ErrorDT.Rows.Count > 0)
                {
                    // The grid now shows only those leftover rows, and its row count feeds the
                    // message. The normal list is not reloaded in this branch.
                    GridViewList.DataSource = ErrorDT;
                    GridViewList.DataBind();
                    JsUtility.MessageBoxAndClose(string.Format("修改完毕。还有{0}条数据未修改，截止时间小于修改的开始时间。", GridViewList.Rows.Count.ToString()), this.Page);
                }
                else
                {
                    JsUtility.MessageBoxAndClose("全部修改完毕。", this.Page);
                    InitList();
                }
            }

        }
    }


    protected void btnDeadLine_Click(object sender, EventArgs e)
    {
        string CourseExerciseAll = string.Empty;
        string CourseExerciseID = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            if (ChkOption.Checked)
            {
                CourseExerciseID = "," + this.GridViewList.DataKeys[i].Values["CourseExerciseID"].ToString();
                CourseExerciseAll += CourseExerciseID;
            }
        }

        if (string.IsNullOrEmpty(CourseExerciseAll))
        {
            JsUtility.MessageBoxAndClose("请选择一门作业。", this.Page);
        }
        else
        {
            // An empty new deadline is rejected the same way. ModEndTimeBatch has no follow-up
            // check, so success is reported whenever the call returns.
            if (txtModEndDate.Text == "")
            {
                JsUtility.MessageBoxAndClose("请选择修改后的截止时间。", this.Page);
            }
            else
            {
                CourseExerciseAll = CourseExerciseAll.Substring(1, CourseExerciseAll.Length - 1);
                DateTime NewEndDate = Convert.ToDateTime(txtModEndDate.Text);
                Online_r_CourseExerciseLogic OnLine_R_Log = new Online_r_CourseExerciseLogic();


                string FuncParam = string.Format("院校，起始结束时间：UniversityCode={0},BeginDate={1},EndDate={2}", ddlUniversity.SelectedValue, txtBeginDate.Text, txtEndDate.Text);

                OnLine_R_Log.ModEndTimeBatch(CourseExerciseAll, NewEndDate, WebSession.Teacher.TeacherID, WebSession.Teacher.LoginName, FuncParam);
                JsUtility.MessageBoxAndClose("全部修改完毕。", this.Page);
                // The grid is reloaded with the current filter after the deadline change.
                InitList();
               
            }
        }
    }
    
}
