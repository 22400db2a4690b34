/*
 * Lists the exam batches not yet linked to a course exercise and records the ones the teacher
 * ticks to add. The first request reads the exercise ID from the query string and looks up its
 * CourseID. QueryData then binds GetExamBatchUnChoosed for that course and exercise. Ticks are
 * gathered into a ViewState string of ",BatchID" pieces. The host page fetches that string without
 * its leading comma through GetBatchIDChooseListString and calls QueryData again after saving.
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
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchListAll : System.Web.UI.UserControl
{
    #region 成员属性
    /// <summary>
    /// Each ticked BatchID is stored with a leading comma, e.g. ",2,8". The value lives in
    /// ViewState between the checkbox postbacks.
    /// </summary>
    public string BatchIDChooseListString
    {
        get
        {
            if (ViewState["BatchIDChooseListString"] == null)
            {
                ViewState["BatchIDChooseListString"] = "";
            }
            return ViewState["BatchIDChooseListString"].ToString();
        }
        set
        {
            ViewState["BatchIDChooseListString"] = value;
        }
    }

    public int CourseExerciseID
    {
        get
        {
            if (ViewState["CourseExerciseID"] == null)
            {
                ViewState["CourseExerciseID"] = 0;
            }
            return (int)ViewState["CourseExerciseID"];
        }
        set
        {
            ViewState["CourseExerciseID"] = value;
        }
    }

    /// <summary>
    /// Filled from the exercise record on first load; 0 if no exercise ID was given.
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


    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                // A non-numeric query-string value makes int.Parse throw.
                CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);

                Online_r_CourseExerciseLogic Online_Log = new Online_r_CourseExerciseLogic();
                Online_r_CourseExercise Online_Ente = new Online_r_CourseExercise();
                Online_Ente = Online_Log.GetById(CourseExerciseID);
                CourseID = Online_Ente.CourseID;
            }

            // Binds even when no exercise ID is present, then with both IDs at 0.
            QueryData();
        }
    }


        #region 成员方法
    //绑定数据
    public void QueryData()
    {
        //实例化逻辑层类
        Online_r_BatchCourseExerciseLogic Batch_Log = new Online_r_BatchCourseExerciseLogic();

        //绑定未选批次列表
        DataTable Bind_DT = Batch_Log.GetExamBatchUnChoosed(CourseID, CourseExerciseID);
        // Public so the host page can rebind on a postback; the IDs it needs are already in
        // ViewState.
        gw_Batch.DataSource = Bind_DT;
        gw_Batch.DataBind();




    }


    /// <summary>
    /// 返回已选择批次字符串
    /// </summary>
    /// <returns></returns>
    public string GetBatchIDChooseListString()
    {
        // Strips just the leading comma, e.g. ",2,8" becomes "2,8". An empty value is returned as
        // is, and the host treats it as no selection.
        string str = BatchIDChooseListString;
        if (!String.IsNullOrEmpty(BatchIDChooseListString) && BatchIDChooseListString.Substring(0, 1) == ",")
        {
            str = BatchIDChooseListString.Substring(1, (BatchIDChooseListString.Length - 1));
        }

        return str;
    }
    #endregion


    /// <summary>
    /// 选项的选中状态改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string ID = string.Empty;
        // Two Parent hops lead from the checkbox through its cell to the row, and the row index
        // selects the BatchID key.
        GridViewRow Row = (GridViewRow)(((CheckBox)sender).Parent.Parent);
        ID = "," + this.gw_Batch.DataKeys[Row.RowIndex].Values["BatchID"].ToString();
        if (((CheckBox)sender).Checked)
        {
            BatchIDChooseListString += ID;
        }
        else
        {
            // The extra comma makes the final entry matchable. With ",2,8" and 2 unticked, the
            // string becomes ",2,8,", then ",8," after Replace, then ",8" after TrimEnd.
            BatchIDChooseListString = (BatchIDChooseListString + ",").Replace(ID + ",", ",").TrimEnd(',');
        }
    }


    /// <summary>
    /// 全选状态的改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        // Cleared before the loop, so select-all rebuilds the string from every row and
        // deselect-all leaves it empty.
        BatchIDChooseListString = "";
        string ID = string.Empty;
        for (int i = 0; i < gw_Batch.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)gw_Batch.Rows[i].FindControl("ChkOption");
            if (((CheckBox)sender).Checked)
            {
                ChkOption.Checked = true;
                ID = "," + this.gw_Batch.DataKeys[i].Values["BatchID"].ToString();
                BatchIDChooseListString += ID;

            }
            else
            {
                ChkOption.Checked = false;

            }
        }    
    }
}
