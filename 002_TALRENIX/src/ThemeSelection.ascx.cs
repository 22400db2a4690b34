/*
 * Lets the logged-in student choose thesis themes for their writing batch, put them in order and
 * cancel them. On first load, Page_Load reads the student from the session and finds the batch,
 * using "0" when there is none. It keeps the student row, the selectable-theme table and the batch
 * in ViewState, binds GridView1 with the chosen themes and GridView2 with the selectable ones,
 * then calls PageViladate to disable the controls when selection is closed. Row commands and the
 * checkbox change the stored choices through StudentThesisLogic, then redirect to the same URL so
 * the first-load path rebuilds everything.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Thesis;
public partial class StudentCenter_Thesis_ThemeSelection : System.Web.UI.UserControl
{
    #region 全局变量
    /// <summary>
    /// Receives the message handed back through the out parameter of the add, modify and delete
    /// calls on StudentThesisLogic.
    /// </summary>
    protected string sAlertMessage = "";

    #endregion
    #region 属性
    /// <summary>
    /// One logic instance per control instance, shared by every handler below.
    /// </summary>
    private StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    /// <summary>
    /// Set only on first load and kept in ViewState so postback handlers still have it; several
    /// methods read ViewState["StudentCode"] directly, so the key must stay the same.
    /// </summary>
    protected string strStudentCode
    {
        get { return (string)this.ViewState["StudentCode"]; }
        set { this.ViewState["StudentCode"] = value; }
    }
    /// <summary>
    /// Student row for the current batch; its first row feeds SetFormValue and CanSelectTheme.
    /// </summary>
    protected DataTable TempTable
    {
        get { return (DataTable)this.ViewState["TempTable"]; }
        set { this.ViewState["TempTable"] = value; }
    }
    /// <summary>
    /// Kept so that paging can rebind GridView2 without querying again; GridView2_PageIndexChanging
    /// reads the same ViewState key directly.
    /// </summary>
    protected DataTable GridView2Table
    {
        get { return (DataTable)this.ViewState["GridView2Table"]; }
        set { this.ViewState["GridView2Table"] = value; }
    }
    /// <summary>
    /// Holds the batch id as text, or "0" when GetApplyBatch returns no rows.
    /// </summary>
    protected string sWriteBatch
    {
        get { return (string)this.ViewState["sWriteBatch"]; }
        set { this.ViewState["sWriteBatch"] = value; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // The whole setup runs only on the first request; postbacks rely on ViewState, and every
        // change ends in a redirect that comes back through here.
        if (!Page.IsPostBack)
        {
            lblPrompt.Text = ""; 
            StudentSchoolInfo l_studentSchoolInfo = WebSession.StudentSchoolInfomation;
            strStudentCode = l_studentSchoolInfo.StudentCode;
            lblRealname.Text = WebSession.User.RealName;
            lblStudentcode.Text = l_studentSchoolInfo.StudentCode;
            lblBatchcode.Text = new RecruitBatchLogic().GetCodeById(l_studentSchoolInfo.RecruitBatchID);
            lblLname.Text = (new LevelLogic()).GetNameById(l_studentSchoolInfo.LevelID);
            lblSname.Text = (new SpecialityLogic()).GetNameById(l_studentSchoolInfo.SpecialityID);
            ////获取晋级批次信息
            DataTable dtApplyBatch = m_StudentApplyInfo.GetApplyBatch(l_studentSchoolInfo.UniversityCode, strStudentCode);
            // A null or empty batch table gives "0", which still loads the student row but skips
            // loading the selectable themes further down.
            if (dtApplyBatch == null || dtApplyBatch.Rows.Count == 0)
            {
                sWriteBatch = "0";
            }
            else
            {
                sWriteBatch = dtApplyBatch.Rows[0]["WRITEBATCHID"].ToString();
            }
            TempTable = m_StudentApplyInfo.GetStudent(ViewState["StudentCode"].ToString(), sWriteBatch);
            // Without a student row, only the prompt is shown; both grids stay unbound and
            // PageViladate is not run.
            if (TempTable == null || TempTable.Rows.Count == 0)
            {
                lblPrompt.Text = "注意：请查看申请状态或学籍状态？！";
                return;
            }
            DataTable data = TempTable;
            SetFormValue();
            // Must be set before DataBind, because DataBind, PageViladate and the row commands all
            // read the batch from this label's text.
            lblWriteBatchID.Text = sWriteBatch;
            // Calls this class's own DataBind below, which binds only GridView1 with the themes
            // already chosen.
            DataBind();
            // With batch "0" or an empty batch, GridView2 stays empty and the date and status
            // checks are skipped.
            if (sWriteBatch == "0" || sWriteBatch == "") return;
            GridView2Table = m_StudentApplyInfo.CanSelectTheme(data.Rows[0]);
            GridView2.DataSource = GridView2Table;
            GridView2.DataBind();
            // Runs after both grids are bound, because it only disables controls in rows that
            // already exist.
            PageViladate();
        }
    }

    /// <summary>
    /// Reads the first row of TempTable, which Page_Load has already checked is non-empty;
    /// lblStuSelectedMax later serves as the limit in chkSelect_CheckedChanged.
    /// </summary>
    protected void SetFormValue()
    {
        lblWritebatchName.Text = TempTable.Rows[0]["WritebatchName"].ToString();
        lblLcenterName.Text = TempTable.Rows[0]["LcenterName"].ToString();
        lblStuSelectedMax.Text = TempTable.Rows[0]["StuSelectedMax"].ToString();
    }

    //数据绑定
    private void DataBind()
    {
        // Binding here raises GridView1_RowDataBound for each row, which enables the up and down
        // buttons again.
        DataTable dt = m_StudentApplyInfo.GetStudentTheme(lblWriteBatchID.Text, ViewState["StudentCode"].ToString());
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }

    /// <summary>
    /// Two separate checks, the application window and then the student's status, can each disable
    /// every button and checkbox; nothing here enables them again.
    /// </summary>
    private void PageViladate()
    {
        // The label text is parsed as an integer, so the batch id must be numeric.
        DataTable batchInfo = m_StudentApplyInfo.GetThesisBatch(Convert.ToInt32(lblWriteBatchID.Text));
        if (batchInfo.Rows.Count > 0)
        {
            lblEndDate.Text = Convert.ToDateTime(batchInfo.Rows[0]["applyETime"]).ToLongDateString();
            // Disables everything when now is outside [applyBTime, applyETime]; for example, with
            // a window from day 1 to day 10, a visit on day 12 fails the first test.
            if (Convert.ToDateTime(batchInfo.Rows[0]["applyETime"]) < DateTime.Now || Convert.ToDateTime(batchInfo.Rows[0]["applyBTime"]) > DateTime.Now)
            {
                foreach (GridViewRow r in GridView1.Rows)
                {
                    // The casts assume every GridView1 row template holds controls with these IDs.
                    LinkButton ll1 = (LinkButton)r.FindControl("lbutUp");
                    ll1.Enabled = false;
                    LinkButton ll2 = (LinkButton)r.FindControl("lbutDown");
                    ll2.Enabled = false;
                    LinkButton ll3 = (LinkButton)r.FindControl("lbutDelete");
                    ll3.Enabled = false;
                }
                foreach (GridViewRow r2 in GridView2.Rows)
                {
                    CheckBox cb = (CheckBox)r2.FindControl("chkSelect");
                    cb.Enabled = false;
                }
            }
        }
        // Starts true, and any blocking status clears it.
        Boolean pageValidate = true;
        DataTable dtStatus = m_StudentApplyInfo.GetStudentStatus(lblWriteBatchID.Text, ViewState["StudentCode"].ToString());
        // Rows[0] is read without a count check, so this call is expected to return at least one
        // row.
        DataTable tableq = m_StudentApplyInfo.StudentApplyInformation(ViewState["StudentCode"].ToString(), sWriteBatch);

        // A coursestat of "02" takes priority; dtStatus is then not inspected.
        if (tableq.Rows[0]["coursestat"].ToString() == "02")
        {
            lblPrompt.Text = "您好！您已完成本次论文写作，请查看论文最终成绩！";
            pageValidate = false;
        }
        else
        {
            if (dtStatus.Rows.Count == 0)
            {
                lblPrompt.Text = "注意：没有进行论文写作申请，您当前不能申请选题！";
                pageValidate = false;
            }
            else
            {
                // Only the applystate values "0" and "2" block selection, and any other value
                // leaves it open; the two tests are separate but cannot both match.
                if (dtStatus.Rows[0]["applystate"].ToString() == "0")
                {
                    lblPrompt.Text = "注意：您的论文写作申请尚未审核，请等待审核后再申请选题！";
                    pageValidate = false;
                }
                if (dtStatus.Rows[0]["applystate"].ToString() == "2")
                {
                    lblPrompt.Text = "注意：您的论文写作申请审核未通过，不能申请选题！";
                    pageValidate = false;
                }
            }
        }
        // Same disabling as the date-window branch, applied when a status check failed.
        if (!pageValidate)
        {
            foreach (GridViewRow r in GridView1.Rows)
            {

                LinkButton ll1 = (LinkButton)r.FindControl("lbutUp");
                ll1.Enabled = false;
                LinkButton ll2 = (LinkButton)r.FindControl("lbutDown");
                ll2.Enabled = false;
                LinkButton ll3 = (LinkButton)r.FindControl("lbutDelete");
                ll3.Enabled = false;
            }
            foreach (GridViewRow r2 in GridView2.Rows)
            {
                CheckBox cb = (CheckBox)r2.FindControl("chkSelect");
                cb.Enabled = false;
            }
        }
    }

    /// <summary>
    /// 信息表的Command_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Handles up, down, cancel and any other command for a chosen-theme row; each case builds
        // its own parameter table for StudentThesisLogic.
        Hashtable htInfo = new Hashtable();
        string ThemeID = ""; //学生选当前这个题目id;
        string ThemeID1 = ""; //学生选当前那个题目id;
        // CommandArgument is taken as an index into GridView1.Rows, and cell 0 of that row holds
        // its sequence number.
        int intRow = Convert.ToInt32(e.CommandArgument);
        int currentID = int.Parse(GridView1.Rows[intRow].Cells[0].Text);
        Label lblGridview1 = (Label)GridView1.Rows[intRow].FindControl("themeid1");
        switch (e.CommandName)
        {
            // Swaps with the previous position and wraps at the top: with 3 rows, sequence 1 gives
            // 0, which becomes 3, so the first and last themes trade places.
            case "UP":
                ThemeID = lblGridview1.Text;
                string ChangeSeqid;
                ChangeSeqid = (currentID - 1).ToString();
                if (int.Parse(ChangeSeqid) <= 0)
                {
                    ChangeSeqid = GridView1.Rows.Count.ToString();
                }
                // Finds the neighbour by row index (sequence minus 1), which assumes the sequences
                // run 1..n in display order.
                ThemeID1 = ((Label)GridView1.Rows[Convert.ToInt32(ChangeSeqid) - 1].FindControl("themeid1")).Text;
                htInfo.Add("STUDENTCODE", lblStudentcode.Text);
                htInfo.Add("CURTHEMEID", ThemeID);
                htInfo.Add("CHGTHEMEID", ThemeID1);
                htInfo.Add("WRITEBATCHID", lblWriteBatchID.Text);
                // The sequence values are crossed: CURSEQUENCEID carries the target position and
                // CHGSEQUENCEID the clicked row's own position.
                htInfo.Add("CURSEQUENCEID", ChangeSeqid.ToString());
                htInfo.Add("CHGSEQUENCEID", currentID.ToString());
                // The boolean result is not acted on; the page reloads either way.
                if (m_StudentApplyInfo.ModifyStudentTheme(htInfo, out sAlertMessage))
                {
                }
                // Redirecting to the same URL is a fresh GET, so Page_Load's first-load path
                // rebuilds both grids from the database.
                Response.Redirect(Request.RawUrl);
                lblPrompt.Text = sAlertMessage;
                break;
            // Mirror of UP that wraps at the bottom: with 3 rows, sequence 3 gives 4, which
            // becomes 1.
            case "Down":
                ThemeID = lblGridview1.Text;
                string ChangeSeqid1 = "";
                ChangeSeqid1 = (currentID + 1).ToString();
                if (int.Parse(ChangeSeqid1) >= GridView1.Rows.Count + 1)
                {
                    ChangeSeqid1 = "1";
                }
                ThemeID1 = ((Label)GridView1.Rows[Convert.ToInt32(ChangeSeqid1) - 1].FindControl("themeid1")).Text;
                htInfo.Add("STUDENTCODE", lblStudentcode.Text);
                htInfo.Add("CURTHEMEID", ThemeID);
                htInfo.Add("CHGTHEMEID", ThemeID1);
                htInfo.Add("WRITEBATCHID", lblWriteBatchID.Text);
                htInfo.Add("CURSEQUENCEID", ChangeSeqid1.ToString());
                htInfo.Add("CHGSEQUENCEID", currentID.ToString());
                if (m_StudentApplyInfo.ModifyStudentTheme(htInfo, out sAlertMessage))
                {
                }
                Response.Redirect(Request.RawUrl);
                lblPrompt.Text = sAlertMessage;
                break;
            // Matches the literal command name, so it must equal the CommandName set in the
            // markup.
            case "取消选题":
                string ThemeID2 = lblGridview1.Text;
                htInfo.Add("STUDENTCODE", lblStudentcode.Text);
                htInfo.Add("THEMEID", ThemeID2);
                htInfo.Add("WRITEBATCHID", lblWriteBatchID.Text);
                htInfo.Add("SEQUENCEID", currentID.ToString());
                // A true result blocks the cancel; returning without a redirect keeps the prompt
                // visible.
                if (m_StudentApplyInfo.checkStudentTheme(htInfo))
                {
                    lblPrompt.Text = "注意：选题已经发布，不能取消！";
                    return;
                }
                else
                {
                    if (m_StudentApplyInfo.DeleteStudentTheme(htInfo, out sAlertMessage))
                    {
                    }
                    lblPrompt.Text = sAlertMessage;
                }
                Response.Redirect(Request.RawUrl);
                break;

            // Any other command name rebinds GridView1 and reloads the page.
            default:
                DataBind();
                Response.Redirect(Request.RawUrl);
                break;
        }
    }
    /// <summary>
    /// Enables up and down only when cell 1 holds text; GridView renders an empty bound cell as
    /// "&amp;nbsp;", and PageViladate can still disable the buttons afterwards.
    /// </summary>
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (e.Row.Cells[1].Text != "&nbsp;")
            {
                LinkButton ll1 = (LinkButton)e.Row.FindControl("lbutUp");
                ll1.Enabled = true;
                LinkButton ll2 = (LinkButton)e.Row.FindControl("lbutDown");
                ll2.Enabled = true;
            }
        }
    }
    /// <summary>
    /// Disables a row's checkbox when cell 7 is zero or less, or when cells 6 and 4 are equal (for
    /// example 5 and 5); int.Parse needs numeric text in all three cells.
    /// </summary>
    protected void GridView2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (int.Parse(e.Row.Cells[7].Text) <= 0)
            {
                CheckBox cb = (CheckBox)e.Row.FindControl("chkSelect");
                cb.Enabled = false;
            }
            if (int.Parse(e.Row.Cells[6].Text) == int.Parse(e.Row.Cells[4].Text))
            {
                CheckBox cb = (CheckBox)e.Row.FindControl("chkSelect");
                cb.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Handles both the standard pager buttons and the custom "Go" box.
    /// </summary>
    protected void GridView2_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView theGrid = (GridView)sender;
        int newPageIndex = 0;
        if (e.NewPageIndex == -1)
        {
            // -1 indicates the pager "Go" button was clicked.
            // Therefore find the TextBox control whose ID is
            // 'TextBox1' and retrieve the new page index
            // from its Text property.
            GridViewRow gvrPager = theGrid.BottomPagerRow;

            if (gvrPager != null)
            {
                TextBox pageIndexBox = (TextBox)gvrPager.FindControl("TextBox1");

                if (int.TryParse(pageIndexBox.Text.Trim(), out newPageIndex))
                {
                    // Converts the 1-based number typed by the user to the 0-based PageIndex; "3"
                    // becomes 2.
                    newPageIndex--;
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }
        else
        {
            // A standard paging button was clicked. Therefore,
            // we are ready to move to a new page.
            newPageIndex = e.NewPageIndex;
        }

        // Make sure the new page index does not fall outside the
        // valid index range.
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;
        // Clamps to the last page; with PageCount 4, typing 9 gives 8, which becomes 3, and typing
        // 0 gives -1, which the previous line turned into 0.
        newPageIndex = newPageIndex >= theGrid.PageCount ? theGrid.PageCount - 1 : newPageIndex;

        // Update the new page index and refresh the data on the
        // GridView control.
        theGrid.PageIndex = newPageIndex;
        // Rebinding rebuilds the rows with enabled checkboxes, so PageViladate must run again
        // after it.
        GridView2.DataSource = (DataTable)ViewState["GridView2Table"];
        GridView2.DataBind();
        PageViladate();
    }
    /// <summary>
    /// Postback from a selectable-theme checkbox; the checkbox's parent is its cell and the cell's
    /// parent is the row.
    /// </summary>
    protected void chkSelect_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox cb;
        cb = (CheckBox)sender;
        TableRow tr1 = (TableRow)cb.Parent.Parent;
        Label lbl = (Label)tr1.FindControl("themeid2");
        string ThemeID = lbl.Text;
        Hashtable htInfo;
        //判断是否选过本题目
        foreach (GridViewRow r2 in GridView1.Rows)
        {
            Label lable1 = (Label)r2.FindControl("themeid1");
            if (ThemeID == lable1.Text)
            {
                lblPrompt.Text = "注意：该选题已经选过！";
                cb.Checked = false;
                return;
            }
        }
        // Rebinding from the database first makes GridView1.Rows.Count reflect the stored choices
        // used by the checks below.
        DataBind();
        string sTitle = tr1.Cells[2].Text;
        DataTable temptable = m_StudentApplyInfo.GetStudent(ViewState["StudentCode"].ToString(), sWriteBatch);
        // Loads the student row again and asks for this theme's counts; the first row must carry
        // CanNum, lcenterselectedmax and yxlcenterselectedmax.
        DataTable CanTable = m_StudentApplyInfo.CanSelectTheme(temptable.Rows[0], ThemeID);
        //本题可选学生数判断
        int CanNum = int.Parse(CanTable.Rows[0]["CanNum"].ToString());

        // For example, 10 allowed for the centre minus 10 already taken gives 0, which refuses the
        // choice below.
        int yxlearncenterCanNum = int.Parse(CanTable.Rows[0]["lcenterselectedmax"].ToString()) - int.Parse(CanTable.Rows[0]["yxlcenterselectedmax"].ToString());

        // Only ticking adds a theme; unticking does nothing after the checks above.
        if (cb.Checked == true)
        {
            //选题是否突破最大志愿数
            if (Convert.ToInt32(lblStuSelectedMax.Text) < GridView1.Rows.Count + 1)
            {
                lblPrompt.Text = "注意：超过选题志愿数！";
                cb.Checked = false;
                return;
            }
            if (CanNum <= 0)
            {
                lblPrompt.Text = "注意：" + "《" + sTitle + "》可选人数已满！";
                cb.Checked = false;
                return;
            }
            if (yxlearncenterCanNum <= 0)
            {
                lblPrompt.Text = "注意：本学习中心" + "《" + sTitle + "》可选人数已满！";
                cb.Checked = false;
                return;
            }
            htInfo = new Hashtable();
            htInfo.Add("STUDENTCODE", lblStudentcode.Text);
            htInfo.Add("THEMEID", ThemeID);
            htInfo.Add("WRITEBATCHID", lblWriteBatchID.Text);
            // The new theme takes the next sequence number, so it is appended at the end of the
            // order.
            htInfo.Add("SEQUENCEID", Convert.ToString(GridView1.Rows.Count + 1));
            if (m_StudentApplyInfo.AddStudentTheme(htInfo, out sAlertMessage))
            {
            }
            lblPrompt.Text = sAlertMessage;
            Response.Redirect(Request.RawUrl);
        }

    }

}
