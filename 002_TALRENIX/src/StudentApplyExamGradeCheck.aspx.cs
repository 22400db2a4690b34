/*
 * Lists a student's exam results in two grids: subjects still open for a grade re-check
 * application and subjects already applied for. Page_Load admits only students who are studying
 * and whose university has re-check opened, then BuildingFormData binds both grids. A row command
 * either redirects to StudentApplyExamGradeCheckDetail.aspx with the row's IDs and display values,
 * read from fixed cell positions, or cancels an existing application and rebinds. The RowDataBound
 * handlers hide the ID cells that those commands read, so the cell indexes here must match the
 * grids' column layout.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.StudentExam;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using System.Drawing;

public partial class StudentCenter_TeachingManage_StudentApplyExamGradeCheck : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentSchoolInfo oStudentSchoolInfomation = WebSession.StudentSchoolInfomation;
            strUniversityCode = oStudentSchoolInfomation.UniversityCode;
            strStudentCode = oStudentSchoolInfomation.StudentCode;

            #region 判断学员是否在学
            BaseLogic oStudentCourseBaseLogic = new BaseLogic();
            bool IsOpen = oStudentCourseBaseLogic.IsStudy(strStudentCode);
            if (!IsOpen)
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            #endregion


            Hashtable htCondition = new Hashtable();
            htCondition.Clear();
            htCondition.Add("UniversityCode", strUniversityCode);
            //判断成绩查询时间
            DataTable dtbExamGradeInquriy = oStudentCourseBaseLogic.GetIsStudentOpen(htCondition);
            string IsExamGradeOpen = "";
            // Re-check counts as open only when the first row's ExamGradeCheckStStates is the
            // string 1; no rows or any other value sends the student to the tip page.
            if (dtbExamGradeInquriy.Rows.Count > 0 && dtbExamGradeInquriy.Rows[0]["ExamGradeCheckStStates"].ToString() == "1")
            {
                IsExamGradeOpen = "1";
            }
            if (IsExamGradeOpen != "1")
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=您的成绩复查方式尚未开通，请与学习中心或者奥鹏中心联系，由他们代为您申请。");
            }

            lblUniversity.Text = new UniversityLogic().GetNameByCode(oStudentSchoolInfomation.UniversityCode);

            // The university and student codes were stored in ViewState first because
            // BuildingFormData reads the student code again when the cancel path rebinds on
            // postback.
            BuildingFormData();
        }
    }

    /// <summary>
    /// Called on the first request and again after a successful cancel, so both grids show the
    /// updated application state.
    /// </summary>
    private void BuildingFormData()
    {
        Hashtable htCondition = new Hashtable();
        StudentExamGradeLogic oStudentExamGradeLogic = new StudentExamGradeLogic();
        #region 学员未申请成绩复查科目设置
        htCondition.Clear();
        htCondition.Add("StudentCode", strStudentCode);
        DataTable dtbUnApplyCheck = oStudentExamGradeLogic.GetExamUnGradeCheck(htCondition);

        if (dtbUnApplyCheck.Rows.Count > 0)
        {
            GridViewUnApply.DataSource = dtbUnApplyCheck.DefaultView;
            GridViewUnApply.DataBind();
        }
        else
        {
            // With no subjects, one empty row is bound so the grid still renders. Its cells are
            // then replaced by a single cell that spans every column and carries the message. The
            // cells are counted after DataBind to get the span, and clearing them also removes
            // that row's command button, so no command can come from it.
            dtbUnApplyCheck.Rows.Add(dtbUnApplyCheck.NewRow());
            GridViewUnApply.DataSource = dtbUnApplyCheck.DefaultView;
            GridViewUnApply.DataBind();
            int columncount = GridViewUnApply.Rows[0].Cells.Count;
            GridViewUnApply.Rows[0].Cells.Clear();
            GridViewUnApply.Rows[0].Cells.Add(new TableCell());
            GridViewUnApply.Rows[0].Cells[0].ColumnSpan = columncount;
            GridViewUnApply.Rows[0].Cells[0].Text = "当前复查期内没有可申请成绩复查的科目";
            GridViewUnApply.Rows[0].Cells[0].ForeColor = Color.Red; ;
            GridViewUnApply.Rows[0].Cells[0].Style.Add("text-align", "center");
            GridViewUnApply.Rows[0].Cells[0].BorderStyle = BorderStyle.None;
            GridViewUnApply.Style.Add("border", "0");
        }
        #endregion 学员未申请成绩复查科目设置

        #region 学员申请成绩复查科目设置
        htCondition.Clear();
        htCondition.Add("StudentCode", strStudentCode);
        DataTable dtbApplyCheck = oStudentExamGradeLogic.GetExamGradeCheck(htCondition);

        // The applied grid is bound even when the table is empty, leaving the GridView's own empty
        // handling to apply.
        GridViewApply.DataSource = dtbApplyCheck.DefaultView;
        GridViewApply.DataBind();
        #endregion 学员申请成绩复查科目设置
    }

    /// <summary>
    /// 撤消申请成绩核对课程
    /// </summary>
    private void CancelApplyExamCheck(string l_sStuCourseID, string l_sSubjectID)
    {
        StudentExamGradeLogic oStudentExamGradeLogic = new StudentExamGradeLogic();
        Hashtable htCondition = new Hashtable();
        Hashtable htReturnValue = new Hashtable();

        // A cancel goes through the same insert call as a new application and is told apart by
        // apply type 2 and status 2; the student is also recorded as the auditor.
        htCondition.Add("V_ID", 0);
        htCondition.Add("V_StuCourseID", l_sStuCourseID);
        htCondition.Add("v_SubjectID", l_sSubjectID);
        htCondition.Add("v_ApplyType", 2);// 撤消申请 
        htCondition.Add("v_ApplyMan", WebSession.Student.LoginName);
        htCondition.Add("V_ApplyReason", "");
        htCondition.Add("v_AuditMan", WebSession.Student.LoginName);
        htCondition.Add("v_AuditContent", "");
        htCondition.Add("v_Status", "2");// 撤消0：初始录入，1：审核通过；2：审核失败

        htReturnValue = oStudentExamGradeLogic.InsertExamGradeCheck(htCondition);

        // ReturnValue 0 reports failure, and 1 reports success and rebinds both grids; any other
        // value shows no message.
        if (htReturnValue["ReturnValue"].ToString() == "0")
        {
            BasePage.MessgeBox("撤消复查申请失败！", this.Page);
        }
        else if (htReturnValue["ReturnValue"].ToString() == "1")
        {
            BasePage.MessgeBox("撤消申请复查成功！", this.Page);
            BuildingFormData();
        }
    }
    
    protected string strUniversityCode
    {
        get { return (string)ViewState["UniversityCode"]; }
        set { ViewState["UniversityCode"] = value; }
    }

    protected string strStudentCode
    {
        get { return (string)ViewState["StudentCode"]; }
        set { ViewState["StudentCode"] = value; }
    }

    #region 未申请成绩复查科目设置
    protected void GridViewUnApply_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                // Cells 9 and 10 hold the StuCourseID and SubjectID that
                // GridViewUnApply_RowCommand reads; they are hidden in header and data rows alike
                // so the columns stay aligned.
                e.Row.Cells[9].Visible = false;
                e.Row.Cells[10].Visible = false;
                break;
            case DataControlRowType.DataRow:
                e.Row.Cells[9].Visible = false;
                e.Row.Cells[10].Visible = false;
                break;
        }
    }

    /// <summary>
    /// 行操作处理
    /// </summary>
    protected void GridViewUnApply_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "申请复查")
        {
            // The command argument is taken as the index of the clicked row in
            // GridViewUnApply.Rows.
            int r = Convert.ToInt32(e.CommandArgument);

            string sStuCourseID = GridViewUnApply.Rows[r].Cells[9].Text;
            string sSubjectID = GridViewUnApply.Rows[r].Cells[10].Text;
            // Only the course name is URL-encoded; the other values are passed as the raw cell
            // text, and From=1 marks arrivals from this grid.
            Response.Redirect("StudentApplyExamGradeCheckDetail.aspx?From=1"
              + "&StuCourseID=" + sStuCourseID
              + "&SubjectID=" + sSubjectID
              + "&ExamBatchCode=" + GridViewUnApply.Rows[r].Cells[2].Text
              + "&UpbuildCourseName=" + Server.UrlEncode(GridViewUnApply.Rows[r].Cells[4].Text)
              + "&ShowExamGrade=" + GridViewUnApply.Rows[r].Cells[7].Text);
        }
    }
    #endregion
    
    #region 已申请成绩复查科目设置
    protected void GridViewApply_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch (e.Row.RowType)
        {
            case DataControlRowType.Header:
                // Cells 15 to 17 carry StuCourseID, SubjectID and an enabling flag; they are
                // hidden from display but still read below and in GridViewApply_RowCommand.
                e.Row.Cells[15].Visible = false;
                e.Row.Cells[16].Visible = false;
                e.Row.Cells[17].Visible = false;
                break;
            case DataControlRowType.DataRow:
                e.Row.Cells[15].Visible = false;
                e.Row.Cells[16].Visible = false;
                e.Row.Cells[17].Visible = false;

                // The check button in cell 18 stays enabled only when the flag in cell 17 is the
                // string 1.
                if (e.Row.Cells[17].Text != "1")
                {
                    (e.Row.Cells[18].FindControl("btnCheck") as LinkButton).Enabled = false;
                }
                //已回复不允许撤消申请
                if (e.Row.Cells[12].Text != "未回复")
                {
                    (e.Row.Cells[18].FindControl("btnAuditCancel") as LinkButton).Enabled = false;
                }
                break;
        }
    }

    /// <summary>
    /// 行操作处理
    /// </summary>
    protected void GridViewApply_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Every command on this grid, including both link buttons, must carry the row index as its
        // argument, because it is converted before the command name is examined.
        int r = Convert.ToInt32(e.CommandArgument);

        string sStuCourseID = GridViewApply.Rows[r].Cells[15].Text;
        string sSubjectID = GridViewApply.Rows[r].Cells[16].Text;

        switch (e.CommandName)
        {
            case "申请复查":
                // Goes to the same page as the unapplied grid but without From, and the shown
                // grade comes from cell 8 instead of cell 7.
                Response.Redirect("StudentApplyExamGradeCheckDetail.aspx?StuCourseID=" + sStuCourseID + "&SubjectID=" + sSubjectID
                    + "&ExamBatchCode=" + GridViewApply.Rows[r].Cells[2].Text + "&ShowExamGrade=" + GridViewApply.Rows[r].Cells[8].Text
                    + "&UpbuildCourseName=" + Server.UrlEncode(GridViewApply.Rows[r].Cells[4].Text));
                break;
            case "撤消申请":
                CancelApplyExamCheck(sStuCourseID, sSubjectID);
                break;
        }
    }

    #endregion
}
