/*
 * Shows a teacher's course links for one exercise in two grids and records which rows of the first
 * grid are ticked. The ticked rows are kept as a comma-prefixed list of CourseExerciseID values in
 * view state. On first load it reads the exercise to learn its course, then binds both grids for
 * the session teacher. The select-all and per-row checkbox handlers maintain the list, and
 * GetCourseChooseListString hands it out without the leading comma. A state button toggles a
 * link's open state and rebinds both grids. IsEnable returns whether a row's checkbox may be
 * ticked.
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
using TALRENIX.LMS.Controls;

/// <summary>
/// 上课的班级与作业对应的关系，当做作业时，选择课程，然后选择班级
/// </summary>
public partial class TeacherCenter_OnLineJob_Controls_ExerciseCourseList : System.Web.UI.UserControl
{
    /// <summary>
    /// 作业ID
    /// </summary>
    public Guid ExerciseID
    {
        // ExerciseID must be assigned before it is first read, because an unset entry makes the
        // unboxing cast throw.
        get
        {
            return (Guid)ViewState["ExerciseID"]; ;
        }
        set
        {
            ViewState["ExerciseID"] = value;
        }
    }
    /// <summary>
    /// 策略的课程ID
    /// </summary>
    public int RuleCourseID
    {
        get { 
            if(ViewState["RuleCourseID"]==null)
            {
                ViewState["RuleCourseID"] = 0;
            }
            return (int)ViewState["RuleCourseID"]; 
        }
        set
        {
            ViewState["RuleCourseID"] = value;
        }
    }
    /// <summary>
    /// 选择结果
    /// </summary>
    public string CourseChooseListString
    {
        get
        {
            if (ViewState["CourseChooseListString"] == null)
            {
                ViewState["CourseChooseListString"] = "";
            }
            return ViewState["CourseChooseListString"].ToString();
        }
        set
        {
            ViewState["CourseChooseListString"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
       
            Online_e_Exercise model = new Online_e_Exercise();
            Online_e_ExerciseLogic logic = new Online_e_ExerciseLogic();
            model = logic.GetById(ExerciseID);
            // This is the exercise's own course, which IsEnable compares against so that course's
            // row cannot be ticked.
            RuleCourseID = model.CourseID;
            InitCourseChooseList(ExerciseID);
           
        }
    }
   

    #region 课程选择初始化
    /// <summary>
    /// 课程选择初始化
    /// </summary>
    private void InitCourseChooseList(Guid gExerciseID)
    {
        Online_r_CourseExerciseLogic bll = new Online_r_CourseExerciseLogic();
        this.GridViewList.DataSource = bll.GetTeacherCourseListChoose(WebSession.Teacher.TeacherID, gExerciseID);
        this.GridViewList.DataBind();

        this.GridViewListOthers.DataSource = bll.GetTeacherCourseListChooseOthers(WebSession.Teacher.TeacherID, gExerciseID);
        this.GridViewListOthers.DataBind();

    }
    #endregion

    #region 记录选择的课程
    /// <summary>
    /// 记录选择的课程
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        // The list is rebuilt from scratch. Checking adds only enabled rows, and unchecking leaves
        // the list empty.
        CourseChooseListString = "";
        string sCourseChooseListString = string.Empty;
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox ckb = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");

            if (ckb.Enabled)
            {
                if (((CheckBox)sender).Checked)
                {
                    ckb.Checked = true;
                    // For example, enabled rows with IDs 5 and 9 produce ",5,9".
                    sCourseChooseListString = "," + GridViewList.DataKeys[i].Values["CourseExerciseID"].ToString();
                    CourseChooseListString += sCourseChooseListString;
                }
                else
                {
                    ckb.Checked = false;
                }
            }

        }
    }

    /// <summary>
    /// 记录选择的课程
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string sCourseChooseListString = string.Empty;
        string courseExerciseID = "";
        // The checkbox sits in a cell (Parent), which sits in the grid row (Parent.Parent), giving
        // the row index for the data key lookup.
        GridViewRow row = (GridViewRow)(((CheckBox)sender).Parent.Parent);
        courseExerciseID = GridViewList.DataKeys[row.RowIndex].Values["CourseExerciseID"].ToString();
        sCourseChooseListString = "," + courseExerciseID;
        if (((CheckBox)sender).Checked)
        {
            CourseChooseListString += sCourseChooseListString;
        }
        else
        {
            // A trailing comma lets each entry be matched as ",id," so that removing 1 cannot hit
            // ",12". For example, ",5,12" becomes ",5,12,", then ",12,", then ",12" after the last
            // character is cut.
            string sList = CourseChooseListString + ",";
            sList = sList.Replace(sCourseChooseListString + ",", ",");
            CourseChooseListString = sList.Substring(0, sList.Length - 1);
        }
    }
    #endregion

    #region 开启或关闭课程选修状态
    /// <summary>
    /// 开启或关闭课程选修状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_State_OnCommand(object sender, CommandEventArgs e)
    {
        // CommandArgument carries the CourseExerciseID. CommandName "1" sets the state to 0 and
        // any other value sets it to 1, then both grids are reloaded.
        int iCourseExerciseID = int.Parse(e.CommandArgument.ToString());
        Online_r_CourseExerciseLogic bll = new Online_r_CourseExerciseLogic();
        if (e.CommandName == "1")
        {
            bll.UpdateState(iCourseExerciseID, 0);
            BasePage.MessgeBox("已关闭", this.Page);
        }
        else
        {
            bll.UpdateState(iCourseExerciseID, 1);
            BasePage.MessgeBox("已启用", this.Page);
        }
        InitCourseChooseList(ExerciseID);
    }
    #endregion


    #region 获得课程选择结果
    /// <summary>
    /// 获得选择结果
    /// 这个避免前面多出的逗号
    /// </summary>
    /// <returns></returns>
    public string GetCourseChooseListString()
    {
        string sReturn = string.Empty;
        // Every entry is stored with a leading comma, so only the first character is cut: ",5,9"
        // becomes "5,9". Any string not starting with a comma, including an empty one, yields an
        // empty result.
        if (!string.IsNullOrEmpty(CourseChooseListString) && CourseChooseListString.Substring(0, 1) == ",")
        {
            sReturn = CourseChooseListString.Substring(1, CourseChooseListString.Length - 1);

        }
        return sReturn;
    }
    #endregion

    #region 判断CheckBox按钮是否可点击
    /// <summary>
    /// 判断CheckBox按钮是否可点击
    /// </summary>
    /// <param name="sCourseID"></param>
    /// <param name="sState"></param>
    /// <returns></returns>
    protected bool IsEnable(string sCourseID, string sState)
    {
        // A row is disabled when it is the exercise's own course or its state is "1", and enabled
        // otherwise. The comparison is by string, so an unset RuleCourseID compares as "0".
        bool bIsEnable = false;
        if (sCourseID == RuleCourseID.ToString())
        {
            bIsEnable = false;
        }
        else if (sState == "1")
        {
            bIsEnable = false;
        }
        else
        {
            bIsEnable = true;
        }
        return bIsEnable;
    }
    #endregion


}
