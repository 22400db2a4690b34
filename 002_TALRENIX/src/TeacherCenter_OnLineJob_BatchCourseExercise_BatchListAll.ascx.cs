/*
 * Shows the recruit batches that can be attached to one course exercise and records which rows the
 * teacher ticks. On first load it looks up the exercise, then the course that owns it, to get a
 * university code. QueryData then lists batches for that university, the exercise and the typed
 * batch code. The checkbox events edit a ViewState string of the form ",id,id" built from the
 * grid's RecruitBatchID keys. The host page reads that string through GetBatchNameChooseListString
 * and calls QueryData again after saving.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OnLineJob_BatchCourseExercise_BatchListAll : System.Web.UI.UserControl
{

    #region 成员属性
    /// <summary>
    /// Despite the name it holds RecruitBatchID values, each preceded by a comma, e.g. ",3,7".
    /// ViewState keeps it across the checkbox postbacks.
    /// </summary>
    public string BatchNameChooseListString
    {
        get
        {
            if (ViewState["BatchNameChooseListString"] == null)
            {
                ViewState["BatchNameChooseListString"] = "";
            }
            return ViewState["BatchNameChooseListString"].ToString();
        }
        set
        {
            ViewState["BatchNameChooseListString"] = value;
        }
    }

    /// <summary>
    /// Stays 0 when the page was opened without an exercise ID.
    /// </summary>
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
    /// Filled in Page_Load from the course that owns the exercise; it stays empty when no exercise
    /// ID was given.
    /// </summary>
    public string UniversityCode
    {
        get
        {
            if (ViewState["UniversityCode"] == null)
            {
                ViewState["UniversityCode"] = "";
            }
            return ViewState["UniversityCode"].ToString();
        }
        set
        {
            ViewState["UniversityCode"] = value;
        }
    }





    #endregion

    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                int CouresID = 0;
                // A non-numeric query-string value makes int.Parse throw here.
                CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);
                Online_r_CourseExerciseLogic Course_Log = new Online_r_CourseExerciseLogic();
                Online_r_CourseExercise Course_Ent = new Online_r_CourseExercise();
                // The exercise supplies its CourseID, and the course record supplies the
                // university code that filters the batch list.
                Course_Ent = Course_Log.GetById(CourseExerciseID);
                CouresID = Course_Ent.CourseID;

                Tb_e_Course c = new Tb_e_Course();
                Tb_e_CourseLogic Couresslog = new Tb_e_CourseLogic();
                c = Couresslog.GetById(CouresID);
                UniversityCode = c.UniversityCode;
            }
            // Runs even without an exercise ID, in which case the list is queried with an empty
            // university code and exercise 0.
            QueryData();
        }
    }

    #region 成员方法
    //绑定数据
    public void QueryData()
    {
        Online_r_BatchCourseExerciseLogic Online_r_BatchCourseExercise = new Online_r_BatchCourseExerciseLogic();
        // The search box narrows the list by recruit batch code, with surrounding spaces trimmed.
        string RecruitBatchCode = txtBatchCode.Text.Trim();
        DataTable dt = Online_r_BatchCourseExercise.GetRecruitBatchByListAll(UniversityCode, RecruitBatchCode, CourseExerciseID);
        gw_Batch.DataSource = dt;
        gw_Batch.DataBind();
    }
    #endregion

    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        QueryData();
    }


    public string GetBatchNameChooseListString()
    {
        string str = BatchNameChooseListString;
        // Only a leading comma is stripped, e.g. ",3,7" becomes "3,7"; an empty string or one
        // without a leading comma comes back unchanged.
        if ( !String.IsNullOrEmpty (BatchNameChooseListString) && BatchNameChooseListString.Substring(0, 1) == ",")
        {
            str = BatchNameChooseListString.Substring(1, (BatchNameChooseListString.Length - 1));
        }

        return str;
    }
    /// <summary>
    /// 选项的选中状态改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string ID = string.Empty;
        // The checkbox sits in a cell whose parent is the row, so two Parent hops reach the
        // GridViewRow. Its index then selects the data key.
        GridViewRow Row = (GridViewRow)(((CheckBox)sender).Parent.Parent);
        ID = "," + this.gw_Batch.DataKeys[Row.RowIndex].Values["RecruitBatchID"].ToString();
        if (((CheckBox)sender).Checked)
        {
            BatchNameChooseListString += ID;
        }
        else
        {
            // The appended comma lets the last ID match too. With ",3,5,7" and 5 unticked, the
            // string becomes ",3,5,7,", then ",3,7," after Replace, then ",3,7" after TrimEnd.
            // Replace drops every copy of the ID.
            BatchNameChooseListString = (BatchNameChooseListString + ",").Replace(ID + ",", ",").TrimEnd(',');
        }
    }



    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        // Starts from empty, so ticking all rebuilds the list from every row currently in the grid
        // and unticking leaves it empty.
        BatchNameChooseListString = "";
        string ID = string.Empty;
        for (int i = 0; i < gw_Batch.Rows.Count; i++)
        {
            CheckBox ChkOption = (CheckBox)gw_Batch.Rows[i].FindControl("ChkOption");
            if (((CheckBox)sender).Checked)
            {
                // Row checkboxes are set on the server to mirror the header box.
                ChkOption.Checked = true;
                ID = "," + this.gw_Batch.DataKeys[i].Values["RecruitBatchID"].ToString();
                BatchNameChooseListString += ID;

            }
            else
            {
                ChkOption.Checked = false;

            }
        }  
    }
}
