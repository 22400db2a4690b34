/*
 * Lists the students who submitted thesis manuscripts for a teacher's university and writing
 * batch, and hands the same filters to an export page. The first load maps the session teacher
 * into view state and fills the university list. It then fills the writing-batch list and runs the
 * batch handler, which fills every other filter list. A query stores its result in the TempTable
 * view-state entry, which the paging, row-binding and export handlers all read back. Paging or
 * exporting therefore needs a prior query to have data.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class TeacherCenter_Thesis_SubmitStudent : System.Web.UI.UserControl
{
    protected DropDownList UniversityCodeList;
    protected DropDownList dropWriteBatchid;
    protected DropDownList dropThemeId;
    protected DropDownList dropRecruitBatchId;
    protected DropDownList dropLcenterCode;
    protected DropDownList dropLevelid;
    protected DropDownList dropSpecialityid;
    protected DropDownList dropTeacherid;
    protected TextBox txtRealName;
    protected Button ibtnQuery;
    protected LinkButton lbtnImp;
    protected GridView GridView1;
    protected LinkButton LinkButton1;
    protected LinkButton LinkButton2;
    protected LinkButton LinkButton3;
    protected LinkButton LinkButton4;
    protected Label Label1;
    protected TextBox TextBox1;
    protected Button Button1;
    /// <summary>
    /// Business-logic object that supplies every list and query result in this control.
    /// </summary>
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    UniversityLogic m_UniversityLogic = new UniversityLogic();
    /// <summary>
    /// Total-count suffix written into the pager row during binding.
    /// </summary>
    public string strCount = "";

    /// <summary>
    /// 当前所选院校
    /// </summary>
    protected string strUniversityCode
    {
        // Returns null until Page_Load or a university change stores a selection.
        get{return (string)this.ViewState["UniversityCode"];}
        set{this.ViewState["UniversityCode"] = value;}
    }
    //集团函授站指导老师ID
    protected int strTeacherID
    {
        get { return (int)this.ViewState["TeacherID"]; }
        // The setter stores the result of GetOracleTeacherID rather than the given value, so the
        // getter returns the mapped ID; reading it before any assignment fails to unbox.
        set{ this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value);}
    }
    /// <summary>
    /// 登录名称 
    /// </summary>
    protected string LoginName
    {
        get { return (string)this.ViewState["LoginName"]; }
        set { this.ViewState["LoginName"] = value; }
    }
    protected DataTable TempTable
    {
        // Kept in view state so later postbacks (paging, export check) reuse the last query result
        // without querying again.
        get { return (DataTable)ViewState["TempTable"]; }
        set { ViewState["TempTable"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            TALRENIX.LMS.BusinessEntities.User.TeacherBaseInfo l_TeacherInfo = WebSession.Teacher;
            // Assigning here runs the ID mapping once; every later read uses the mapped value.
            strTeacherID = l_TeacherInfo.TeacherID;
            LoginName = l_TeacherInfo.LoginName;
            DataTable l_dtUniversity = m_TeacherLogic.getUniversitys(strTeacherID);
            UniversityCodeList.DataSource = l_dtUniversity.DefaultView;
            UniversityCodeList.DataValueField = "universitycode";
            UniversityCodeList.DataTextField = "name";
            UniversityCodeList.DataBind();
            // With no universities bound, SelectedValue is empty; the alert fires and the batch
            // and filter lists stay unfilled.
            if (UniversityCodeList.SelectedValue == "")
            {
                ScriptManager.RegisterStartupScript(this.dropWriteBatchid, this.GetType(), "jump", "alert('注意：您不是论文指导教师或者是没有分配院校，没有此权限');", true);
                return;
            }
            strUniversityCode = UniversityCodeList.SelectedValue;
            // True keeps only batches whose isselectedresultissue flag is '1'.
            SetBatchDropDownList(dropWriteBatchid, true);
            if (dropWriteBatchid.SelectedValue == "")
            {
                ScriptManager.RegisterStartupScript(this.dropWriteBatchid, this.GetType(), "jump", "alert('注意：当前院校没有论文写作批次');", true);
                return;
            }
            // Reuses the batch-change handler to fill the dependent filter lists for the default
            // batch.
            dropWriteBatchid_SelectedIndexChanged(sender, e);
        }
    }
    protected void ibtnQuery_Click(object sender, EventArgs e)
    {
        // Without a writing batch there is nothing to query, and the grid keeps its previous
        // contents.
        if (dropWriteBatchid.SelectedValue == "")
        {
            return;
        }
        
        Hashtable l_htSearchFor = new Hashtable();
        l_htSearchFor.Add("writebatchid",dropWriteBatchid.SelectedValue);
        l_htSearchFor.Add("themeid", dropThemeId.SelectedValue);
        l_htSearchFor.Add("lcentercode", dropLcenterCode.SelectedValue);
        // Teacher filter is always the mapped session teacher; the teacher and recruit-batch lists
        // are not sent.
        l_htSearchFor.Add("teacherid", strTeacherID);
        l_htSearchFor.Add("levelid", dropLevelid.SelectedValue);        
        l_htSearchFor.Add("specialityid", dropSpecialityid.SelectedValue);
        l_htSearchFor.Add("realname", txtRealName.Text);

        // The setter writes TempTable, and the next line reads the same view-state key back for
        // binding.
        TempTable = m_TeacherLogic.GetSubmitStudent(l_htSearchFor , WebUtility.thesisFileUpLoadUrl);
        this.GridView1.DataSource = (DataTable)this.ViewState["TempTable"];
        this.GridView1.DataBind();
    }
   
    protected void lbtnImp_Click(object sender, EventArgs e)
    {
        // Checks the last stored query result, while the export itself rebuilds its filters from
        // the current selections.
        if (((DataTable)this.ViewState["TempTable"]) != null && ((DataTable)this.ViewState["TempTable"]).Rows.Count > 0)
        {
            // The export file name is suffixed with the login name stored at first load.
            string l_sFileName = "提交稿件学生导出表_" + this.ViewState["LoginName"].ToString();

            ImpartToExcel(l_sFileName);
        }
        else
        {
            BasePage.MessgeBox("当前没有数据，不能导出!", this.Page);
        }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The pager row gets the stored row count appended to Label1, e.g. 25 rows adds " 共25条".
        if (e.Row.RowType == DataControlRowType.Pager)
        {
            strCount = " 共" + ((DataTable)this.ViewState["TempTable"]).Rows.Count + "条";
            Label l_lblCount = (Label)e.Row.FindControl("Label1");
            l_lblCount.Text = l_lblCount.Text + strCount; 
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // From cell 4 onward, HTML-encoded bound text is turned back into markup so it
            // renders; e.g. "&lt;a&gt;" becomes "<a>". Backslashes also become "/", and
            // "&amp;nbsp;" becomes "&nbsp;". Cells 0–3 keep their encoding.
            for (int i = 4; i < e.Row.Cells.Count; i++)
            {
                e.Row.Cells[i].Text = e.Row.Cells[i].Text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("\\", "/").Replace("&amp;nbsp;", "&nbsp;").Replace("&quot;", "\"").Replace("&#39;", "'");
                

            }
        }
    }
    /// <summary>
    /// 论文写作批次切换
    /// </summary>
    protected void dropWriteBatchid_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each dependent list is rebuilt from the current university and batch, so it must run
        // after those two are set.
        DataTable l_RecruitBatchTable = m_TeacherLogic.GetRecruitBatch(strUniversityCode, dropWriteBatchid.SelectedValue);
        BasePage.SetDropDownList(l_RecruitBatchTable, dropRecruitBatchId, "batchcode", "recruitbatchid", true);

        DataTable l_dtThemeID = m_TeacherLogic.GetBatchThemeByTeacherId(dropWriteBatchid.SelectedValue, strTeacherID);
        BasePage.SetDropDownList(l_dtThemeID, dropThemeId, "title", "themeid",true);

        DataTable l_dtTeacherid = m_TeacherLogic.GetBatchTeacher(dropWriteBatchid.SelectedValue);
        BasePage.SetDropDownList(l_dtTeacherid, dropTeacherid, "truename", "teacherid", true);

        DataTable l_dtLCenter = m_TeacherLogic.GetLCenterByTeacherId(strUniversityCode, dropWriteBatchid.SelectedValue, strTeacherID);
        BasePage.SetDropDownList(l_dtLCenter, dropLcenterCode, "name", "lcentercode", true);

        DataTable l_dtLevel = m_TeacherLogic.GetBatchLevelByTeacherId(dropWriteBatchid.SelectedValue, strTeacherID);
        BasePage.SetDropDownList(l_dtLevel, dropLevelid, "lname", "levelid", true);

        DataTable l_SpecialityTable = m_TeacherLogic.GetBatchSpecialityByTeacherId(dropWriteBatchid.SelectedValue, strTeacherID);
        BasePage.SetDropDownList(l_SpecialityTable, dropSpecialityid, "sname", "specialityid", true);
        ibtnQuery.Visible = true;

        // When the batch's teacher list contains the mapped teacher, that item is selected and
        // locked. If FindByValue finds nothing, the containment check is false and the list stays
        // editable.
        if (dropTeacherid.Items.Count > 0)
        {
            String strTeacher = strTeacherID.ToString();
            if (dropTeacherid.Items.Contains(dropTeacherid.Items.FindByValue((strTeacherID).ToString())))
            {
                dropTeacherid.SelectedValue = (strTeacherID).ToString();
                dropTeacherid.Enabled = false;
            }
        }

    }

    /// <summary>
    /// Rebinds from the stored result without querying again, so paging shows the data of the last
    /// query.
    /// </summary>
    private void SortGridView()
    {
        this.GridView1.Visible = true;
        this.GridView1.DataSource = (DataTable)this.ViewState["TempTable"];
        this.GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView l_gvGrid = (GridView)sender;
        int l_iPageIndex = 0;
        // A new index of -1 means a jump to the number typed into TextBox1 of the bottom pager
        // row, converted from 1-based to 0-based (typed 3 becomes index 2). A missing pager row or
        // non-numeric text cancels paging.
        if (e.NewPageIndex == -1)
        {
            GridViewRow l_trBottom = l_gvGrid.BottomPagerRow;
            if (l_trBottom != null)
            {
                TextBox l_txt = (TextBox)l_trBottom.FindControl("TextBox1");
                if (int.TryParse(l_txt.Text.Trim(), out l_iPageIndex))
                {
                    l_iPageIndex--;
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
            l_iPageIndex = e.NewPageIndex;
        // Clamps into range: typed 0 becomes -1 and then 0, and typed 9 with 5 pages becomes index
        // 4.
        l_iPageIndex = l_iPageIndex < 0 ? 0 : l_iPageIndex;
        l_iPageIndex = l_iPageIndex >= l_gvGrid.PageCount ? l_gvGrid.PageCount - 1 : l_iPageIndex;
        l_gvGrid.PageIndex = l_iPageIndex;
        SortGridView();

    }
    /// <summary>
    /// Exports by redirecting to downstudent.aspx with the current filters and file name, each
    /// URL-encoded. The parameter set mirrors the query hashtable.
    /// </summary>
    protected void ImpartToExcel(string l_sFileName)
    {
        string l_sThesisWriteBatchId = dropWriteBatchid.SelectedValue;
        string l_sThemeID = dropThemeId.SelectedValue;
        string l_sLCenterCode = dropLcenterCode.SelectedValue;
        string l_sTeacherID;
        l_sTeacherID = this.strTeacherID.ToString();
        string l_sSpecialityID = dropSpecialityid.SelectedValue;
        string l_sRealName = txtRealName.Text;
       
        string url = "downstudent.aspx?writebatchid=" + Server.UrlEncode(l_sThesisWriteBatchId) 
                                                + "&themeid=" + Server.UrlEncode(l_sThemeID) 
                                                + "&lcentercode=" + Server.UrlEncode(l_sLCenterCode) 
                                                + "&teacherid=" + Server.UrlEncode(l_sTeacherID) 
                                                + "&levelid=" + Server.UrlEncode(dropLevelid.SelectedValue) 
                                                + "&specialityid=" + Server.UrlEncode(l_sSpecialityID) 
                                                + "&realname=" + Server.UrlEncode(l_sRealName) 
                                                + "&l_sFileName=" + Server.UrlEncode(l_sFileName) 
                                                + "";
        // Response.Redirect ends the current response here.
        Response.Redirect(url);

        

    }
    /// <summary>
    /// 设置DropDownList 的项目
    /// </summary>
    /// <param name="l_dropDownList">要设置的控件</param>
    /// <param name="l_bIsSelectedResultIssue">是否需要根据教学成绩设置</param>
    protected void SetBatchDropDownList(DropDownList l_dropDownList, bool l_bIsSelectedResultIssue)
    {
        // Cleared first so repeated calls replace the items instead of appending to them.
        l_dropDownList.Items.Clear();

        Hashtable l_htCondition = new Hashtable();

        l_htCondition.Add("UniversityCode", strUniversityCode);
        // Fetches every batch of the current university, then keeps rows by the string flag '1' or
        // '0'; the item text is batchcode and the value is writebatchid.
        DataTable l_dt = this.m_TeacherLogic.GetThesisBatch(l_htCondition);

        if (l_bIsSelectedResultIssue)
        {
            DataRow[] l_drArray = l_dt.Select("isselectedresultissue='1'");
            foreach (DataRow m_dr in l_drArray)
            {
               ListItem l_Item = new ListItem(m_dr["batchcode"].ToString(), m_dr["writebatchid"].ToString());
               l_dropDownList.Items.Add(l_Item);
            }
        }
        else
        {
            DataRow[] l_drArray = l_dt.Select("isselectedresultissue='0'");
            foreach (DataRow m_dr in l_drArray)
            {
                ListItem l_Item = new ListItem(m_dr["batchcode"].ToString(), m_dr["writebatchid"].ToString());
                l_dropDownList.Items.Add(l_Item);
            }
        }

        // An empty list only raises a message. Callers then see an empty SelectedValue and
        // register their own alert as well.
        if (l_dropDownList.Items.Count == 0)
        {
            BasePage.MessgeBox("当前院校未设置批次，请先设置批次!", this.Page);
            return;
        }
    }
    protected void UniversityCodeList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching university stores the new code before the batch list is rebuilt from it, then
        // cascades like the first load.
        strUniversityCode = UniversityCodeList.SelectedValue;
        this.dropWriteBatchid.Items.Clear();
        SetBatchDropDownList(dropWriteBatchid, true);
        if (dropWriteBatchid.SelectedValue == "")
        {
            ScriptManager.RegisterStartupScript(this.dropWriteBatchid, this.GetType(), "jump", "alert('注意：当前院校没有论文写作批次');", true);
            return;
        }
        dropWriteBatchid_SelectedIndexChanged(sender, e);
    }
   
}
