/*
 * Lets a user tick grid rows of batches already chosen for a job. It keeps the ticked rows'
 * OfflineJobBatchID values in ViewState as a comma-prefixed string, so the selection survives
 * postbacks. Page_Load reads JobID from the query string once and calls InitData, which binds the
 * grid and clears the selection. The checkbox handlers then add or remove ids, and
 * GetBatchNameChooseListString hands the list to callers without its leading comma.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;


public class TeacherCenter_OfflineJob_Controls_BatchChoosed : System.Web.UI.UserControl
{
    protected GridView GridViewList;
    protected CheckBox ChkAll;
    protected CheckBox ChkOption;

    //批次选中列表字符串,逗号分隔
    public string BatchNameChooseListString
    {
        // Defaults to an empty string on first read, so callers never get null. Every entry is
        // stored as ',id', e.g. ',5,7'.
        get
        {
            if (ViewState["BatchNameChooseListString"] == null)
            {
                ViewState["BatchNameChooseListString"] = "";
            }
            return ViewState["BatchNameChooseListString"].ToString();
        }
        set { ViewState["BatchNameChooseListString"] = value; }
    }
    public int JobID
    {
        get
        {
            if (ViewState["JobID"] == null)
            {
                // Defaults to 0 when nothing was stored, which is the case when the page got no
                // JobID.
                ViewState["JobID"] = 0;
            }
            return (int)ViewState["JobID"];
        }
        set { ViewState["JobID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["JobID"] != null)
            {
                // int.Parse throws if the query value is not an integer.
                JobID = int.Parse(Request.QueryString["JobID"]);
            }
            InitData();
        }
    }
    /// <summary>
    /// Rebinding redraws every checkbox unticked, so the selection string is reset afterwards to
    /// match the grid.
    /// </summary>
    public void InitData()
    {
        Tb_r_JobBatchLogic logic = new Tb_r_JobBatchLogic();
        DataTable dt = logic.GetRecruitBatchChoosedList(JobID);
        GridViewList.DataSource = dt;
        GridViewList.DataBind();

        //再次初始化选中列表字符串
        //未包含字符串
        BatchNameChooseListString = "";
    }
    public string GetBatchNameChooseListString()
    {
        /*******************************************************************************
        * 如果BatchNameChooseListString第一位为“，”，则去掉该逗号。 
        ********************************************************************************/
        string batchNameChooseListString = string.Empty;
        // Each entry begins with a comma, so a non-empty list starts with one. ',5,7' returns
        // '5,7', and an empty list returns an empty string.
        if (!string.IsNullOrEmpty(BatchNameChooseListString) && BatchNameChooseListString.Substring(0, 1) == ",")
        {
            batchNameChooseListString = BatchNameChooseListString.Substring(1, BatchNameChooseListString.Length - 1);
        }
        return batchNameChooseListString;
    }
    /// <summary>
    /// 复选框改变选定状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string userSelect = string.Empty;

        // The checkbox's parent is the table cell and the cell's parent is the row, so the
        // checkbox must sit directly in its cell.
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        userSelect = "," + GridViewList.DataKeys[row.RowIndex].Values["OfflineJobBatchID"].ToString();

        if (((CheckBox)sender).Checked)
        {
            //累加，认购就累加其字符串
            BatchNameChooseListString += userSelect;
        }
        else
        {
            ////非认购信息就不添加到字符中，且并重新把选中列表字符串中相关字符串删除。
            string paddedList = (BatchNameChooseListString + ",").Replace(userSelect + ",", ",");
            // The list was padded with a trailing comma so that removing ',1,' from ',1,12,'
            // leaves ',12,' and never cuts into 12. Dropping the padding then gives ',12'.
            BatchNameChooseListString = paddedList.Substring(0, paddedList.Length - 1);
        }
    }

    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        //先清空
        BatchNameChooseListString = "";

        string userSelect = string.Empty;

        // The list is rebuilt from scratch in grid order, so ticking 'all' after some single ticks
        // leaves no duplicate ids.
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");

            if (((CheckBox)sender).Checked)
            {
                chkOption.Checked = true;
                userSelect = "," + GridViewList.DataKeys[i].Values["OfflineJobBatchID"].ToString();

                BatchNameChooseListString += userSelect;

            }
            else
            {
                chkOption.Checked = false;
            }
        }
    }
}
