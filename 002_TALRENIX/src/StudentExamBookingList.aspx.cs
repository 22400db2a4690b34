/*
 * Lets a logged-in student book and cancel exams for an exam batch. On first load, Page_Load
 * checks enrolment status and fills the batch list. BuildingFormDic then loads the batch's sites,
 * details and, for scene-based batches, its scenes, and BuildingFormData binds the unbooked and
 * booked course grids. Student and batch values survive postbacks through ViewState-backed
 * properties, and strBookingExamType, set by BuildingFormDic, decides both how BuildingFormData
 * queries and which columns the row-bound handlers hide. Booking and cancelling call the booking
 * logic, adjust the remaining-count label on the page and rebind the grids through
 * BuildingFormData.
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
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.StudentExam;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;

public class StudentCenter_TeachingManage_StudentExamBookingList :System.Web.UI.Page
{
    #region 变量声明
    protected DropDownList ddlExamBatch;
    protected Label lblBatchCode;
    protected Label lblCourseExamName;
    protected DropDownList ddlExamSite;
    protected Label lblBookingExamTypeName;
    protected DropDownList ddlExamScene;
    protected Label lblMaxBookingNO;
    protected Label lblBookingBTime;
    protected Label lblBookingETime;
    protected Label lblLeavedBookedCourseNum;
    protected Label lblRemainExamFee;
    protected GridView GridViewUnBooking;
    protected GridView GridViewBooking;
    protected Button btnCancelBooking;
    #endregion
        #region
        /// <summary>
        /// 大学代码
        /// </summary>
        protected string strUniversityCode
        {
            // Kept in ViewState so the value survives postbacks of this page; it is null until
            // Page_Load assigns it on the first request.
            get { return ViewState["UniversityCode"] as string; }
            set { ViewState["UniversityCode"] = value; }
        }

        /// <summary>
        /// 学号
        /// </summary>
        protected string strStudentCode
        {
            get { return ViewState["StudentCode"] as string; }
            set { ViewState["StudentCode"] = value; }
        }

        /// <summary>
        /// 学习中心
        /// </summary>
        protected string strLCenterCode
        {
            get { return ViewState["LCenterCode"] as string; }
            set { ViewState["LCenterCode"] = value; }
        }

        /// <summary>
        /// 真实姓名
        /// </summary>
        protected string strRealName
        {
            get { return ViewState["RealName"] as string; }
            set { ViewState["RealName"] = value; }
        }

        /// <summary>
        /// 预约课程科目方式 ：1.不区分考试场次  2.区分考试场次
        /// </summary>
        protected string strBookingExamType
        {
            get 
            {
                // Returns an empty string instead of null, so checks such as != "2" treat an unset
                // value as a batch without scenes.
                return ViewState["BookingExamType"] ==null ? string.Empty : ViewState["BookingExamType"] as string;
            }
            set { ViewState["BookingExamType"] = value; }
        }
        #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both session objects are read only on the first request; later postbacks rely on the
            // ViewState copies set below.
            StudentSchoolInfo sSchoolInfo = WebSession.StudentSchoolInfomation;
            StudentBaseInfo _student = WebSession.Student;
            strStudentCode = sSchoolInfo.StudentCode;

            //取学生是否是正式学籍

            BaseLogic baseLogic = new BaseLogic();
            bool isOfficialStudent=baseLogic.IsStudy(strStudentCode);
            // Response.Redirect(string) ends the response by default, so the rest of the setup
            // does not run for a student who is not enrolled.
            if (!isOfficialStudent)
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }

            strUniversityCode = sSchoolInfo.UniversityCode;
            strLCenterCode = sSchoolInfo.LcenterCode;
            strRealName = _student.RealName;

            //获取考试批次
            Hashtable ht = new Hashtable();
            // The keys are the parameter names that GetExamBatch reads; the student code is passed
            // so the batch list is specific to this student.
            ht.Clear();
            ht.Add("UniversityCode", strUniversityCode);
            ht.Add("QueryWay", "Booking");
            ht.Add("StudentCode", strStudentCode);
            StudentExamBaseLogic examBaseLogic = new StudentExamBaseLogic();
            DataTable dt = examBaseLogic.GetExamBatch(ht);
            ddlExamBatch.DataSource = dt.DefaultView;
            ddlExamBatch.DataTextField = "BatchName";
            ddlExamBatch.DataValueField = "BatchID";
            ddlExamBatch.DataBind();
            // An empty list means no batch is open for booking now, so the page stops here instead
            // of rendering empty grids.
            if (ddlExamBatch.Items.Count == 0)
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=在当前时间范围内，没有可以预约的考试批次。");
            }
            // The cancel button posts back only when the client-side IsDelete function returns
            // true.
            btnCancelBooking.Attributes.Add("Onclick", "return IsDelete()");
            // Order matters: BuildingFormDic sets strBookingExamType and fills ddlExamScene, and
            // BuildingFormData reads both.
            BuildingFormDic();
            BuildingFormData();
        }
    }
    #region 自定义方法
    /// <summary>
    ///构造表单下拉
    /// </summary>
    private void BuildingFormDic()
    {
        // Every lookup below uses ddlExamBatch.SelectedValue, so nothing is loaded when there is
        // no batch.
        if (ddlExamBatch.Items.Count > 0)
        {
            string err = "";
            //获取考点
            Hashtable htParm = new Hashtable();
            StudentExamBaseLogic eBaseLogic = new StudentExamBaseLogic();
            #region
            htParm.Add("BatchID", ddlExamBatch.SelectedValue);
            htParm.Add("GrantLcenter", strLCenterCode);
            // Sites are limited to the selected batch and the student's learning centre.
            DataTable dtSite = eBaseLogic.GetExamSite(htParm);
            ddlExamSite.DataSource = dtSite.DefaultView;
            ddlExamSite.DataTextField = "SiteName";
            ddlExamSite.DataValueField = "SiteID";
            ddlExamSite.DataBind();
            #endregion
            #region
            //获取考试批次信息
            StudentExamBookingLogic eBookingLogic = new StudentExamBookingLogic();
            // The table is reused: after this it holds only BatchID and StudentCode, and it is
            // passed unchanged to GetExamScene further down.
            htParm.Clear();
            htParm.Add("BatchID", ddlExamBatch.SelectedValue);
            htParm.Add("StudentCode", strStudentCode);
            DataTable dtExamBatch = eBookingLogic.GetBookingExamBatchInfo(htParm);
            // With no row returned, the labels keep their earlier text and strBookingExamType
            // keeps its earlier ViewState value.
            if (dtExamBatch.Rows.Count > 0)
            {
                lblCourseExamName.Text = dtExamBatch.Rows[0]["CourseExamName"].ToString();
                lblBatchCode.Text = dtExamBatch.Rows[0]["BatchCode"].ToString();
                lblMaxBookingNO.Text = dtExamBatch.Rows[0]["MaxBookingNO"].ToString();
                // Only "1" and "2" set a message; any other value leaves the label as it was.
                if (dtExamBatch.Rows[0]["BookingExamType"].ToString() == "1")
                {
                    lblBookingExamTypeName.Text = "该批次未设定场次及各科目的具体考试时间，请按最大预约门次进行考试预约";
                }
                else if (dtExamBatch.Rows[0]["BookingExamType"].ToString() == "2")
                {
                    lblBookingExamTypeName.Text = "该批次已设定场次及各科目的具体考试时间，请选择场次进行考试预约";
                }
                strBookingExamType = dtExamBatch.Rows[0]["BookingExamType"].ToString();
                lblBookingBTime.Text = dtExamBatch.Rows[0]["BookingBTime"].ToString();
                lblBookingETime.Text = dtExamBatch.Rows[0]["BookingETime"].ToString();
                // Remaining bookable courses = MaxBookingNO − BookedCourseNum, e.g. a maximum of 5
                // with 2 booked shows 3. GridViewUnBooking_RowDataBound later compares this text
                // with "0".
                lblLeavedBookedCourseNum.Text = Convert.ToString(Convert.ToInt32(dtExamBatch.Rows[0]["MaxBookingNO"].ToString()) - Convert.ToInt32(dtExamBatch.Rows[0]["BookedCourseNum"].ToString()));
                lblRemainExamFee.Text = dtExamBatch.Rows[0]["RemainExamFee"].ToString();
                strBookingExamType = dtExamBatch.Rows[0]["BookingExamType"].ToString();
                //判断学生是否在允许预约的时间段范围内
                string strIsInRecruitBatch = dtExamBatch.Rows[0]["AllowRecruitBatchID"].ToString();//允许预约的入学批次
                string strIsInBookingDate = dtExamBatch.Rows[0]["AllowRecruitBatchID"].ToString();//允许预约的预约时间
                // A value of "0" in the row is treated as not allowed; each failed check adds its
                // own message to err.
                if (strIsInRecruitBatch == "0")
                {
                    err += "学生所在入学批次没有安排在这个考试批次中;";
                }
                if (strIsInBookingDate == "0")
                {
                    err += "当前时间不在允许预约时间段内;";
                }
                if (ddlExamSite.Items.Count == 0)
                {
                    err += "考试批次还没有设置考点，暂时不能进行考试预约;";
                }
                // Any collected message sends the student to the tip page with all messages joined
                // together.
                if (err != "")
                {
                    btnCancelBooking.Enabled = false;
                    Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + err);
                }
                else
                {
                    btnCancelBooking.Enabled = true;
                }
            }
            #endregion
            // Cleared every time, so switching batches never leaves scenes from the previous
            // batch.
            ddlExamScene.Items.Clear();
            // For scene-based batches, scenes are fetched with the BatchID and StudentCode still
            // held in htParm, then bound with SceneID as the value.
            if (strBookingExamType == "2")//只有在区分考试场次下
            {
                #region
                //获取考试场次
                dtSite = eBaseLogic.GetExamScene(htParm);
                ddlExamScene.DataSource = dtSite.DefaultView;
                ddlExamScene.DataTextField = "SceneDate";
                ddlExamScene.DataValueField = "SceneID";
                ddlExamScene.DataBind();
                ddlExamScene.Enabled = true;
                #endregion
            }
            else//不区分场次时，考试场次下拉不可用
            {
                ddlExamScene.Enabled = false;
            }
        }
    }

    /// <summary>
    /// 构造表单数据
    /// </summary>
    private void BuildingFormData()
    {
        if (ddlExamBatch.Items.Count > 0)
        {
            //获取学生可以预约的课程
            Hashtable htParm = new Hashtable();
            StudentExamBookingLogic eBookingLogic = new StudentExamBookingLogic();
            htParm.Add("BatchID", ddlExamBatch.SelectedValue);
            htParm.Add("StudentCode", strStudentCode);
            // Only scene-based batches pass a scene filter. "0" is sent when there are no scenes
            // to choose from.
            if (strBookingExamType == "2")
            {
                htParm.Add("BookingExamType", strBookingExamType);
                if (ddlExamScene.Items.Count > 0)
                {
                    htParm.Add("SceneID", ddlExamScene.SelectedValue);
                }
                else
                {
                    htParm.Add("SceneID", "0");
                }

            }
            DataTable dt = eBookingLogic.GetUnBookingExamCourse(htParm);
            GridViewUnBooking.DataSource = dt.DefaultView;
            GridViewUnBooking.DataBind();

            //获取学生已经预约的课程
            htParm.Clear();
            htParm.Add("BatchID", ddlExamBatch.SelectedValue);
            htParm.Add("StudentCode", strStudentCode);
            // Booked courses are fetched without any scene filter, so every booking in the batch
            // is listed.
            dt = eBookingLogic.GetBookingExamCourse(htParm);
            GridViewBooking.DataSource = dt.DefaultView;
            GridViewBooking.DataBind();
            // With nothing booked there is nothing to cancel, so the button is hidden.
            if (GridViewBooking.Rows.Count == 0)
            {
                btnCancelBooking.Visible = false;
            }
            else
            {
                btnCancelBooking.Visible = true;
            }
        }
    }
    #endregion

    #region 控件事件方法
    /// <summary>
    /// 考试批次下拉选项改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlExamBatch_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A new batch changes sites, type and scenes, so the dropdowns are rebuilt before the
        // grids.
        BuildingFormDic();
        BuildingFormData();
    }

    protected void GridViewUnBooking_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "预约")
        {
            StudentExamBookingLogic eLogic = new StudentExamBookingLogic();
            Hashtable htparm = new Hashtable();
            Hashtable htResult = new Hashtable();
            // CommandArgument is parsed as the index of the clicked row in GridViewUnBooking.Rows.
            int index = Convert.ToInt32(e.CommandArgument);

            // Columns 9, 8 and 10 of the grid carry SubjectID, StuCourseID and SceneID; they are
            // bound but can be hidden from view.
            htparm.Add("SubjectID", GridViewUnBooking.Rows[index].Cells[9].Text);
            htparm.Add("StuCourseID", GridViewUnBooking.Rows[index].Cells[8].Text);
            htparm.Add("StudentCode", strStudentCode);
            htparm.Add("AddType", "0");//预约
            htparm.Add("SiteID", ddlExamSite.SelectedValue);
            // The student code is sent as ConfirmExamNO.
            htparm.Add("ConfirmExamNO", strStudentCode);
            htparm.Add("BookingMan", strRealName);
            htparm.Add("BookingManType", "0");//预约人类型 0-学生本人预约，1-学习中心帮助预约
            htparm.Add("SceneID", GridViewUnBooking.Rows[index].Cells[10].Text);
            htparm.Add("IP", UserHelper.GetUserIp());
            htResult = eLogic.InsertExamBooking(htparm);
            // "0" shows the message returned by the logic and "1" counts as success. For any other
            // value no message is shown, but the grid is still rebound.
            if (htResult["On_Result"].ToString() == "0")
            {
                BasePage.MessgeBox(htResult["OperateInfo"].ToString(), this.Page);
            }
            else if (htResult["On_Result"].ToString() == "1")
            {
                // Updates only the label, e.g. 3 becomes 2. The next RowDataBound pass disables
                // booking once the label reads "0".
                lblLeavedBookedCourseNum.Text = Convert.ToString( Convert.ToInt32(lblLeavedBookedCourseNum.Text) - 1);
                BasePage.MessgeBox("预约成功！", this.Page);
            }
            // Rebinding runs GridViewUnBooking_RowDataBound again, so the new remaining count
            // takes effect right away.
            BuildingFormData();
        }
    }
    protected void GridViewUnBooking_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Columns are hidden and booking links disabled only when the batch has no sites or no
        // bookings remain; otherwise rows render with all cells.
        if (ddlExamSite.Items.Count == 0 || lblLeavedBookedCourseNum.Text == "0")
        {
            switch (e.Row.RowType)
            {
                #region
                case DataControlRowType.Header:
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = false;
                    e.Row.Cells[10].Visible = false;
                    // For batches without scenes, the scene columns 1–5 are hidden in the header,
                    // matching the data rows below.
                    if(strBookingExamType!="2")
                    {
                        e.Row.Cells[1].Visible = false;
                        e.Row.Cells[2].Visible = false;
                        e.Row.Cells[3].Visible = false;
                        e.Row.Cells[4].Visible = false;
                        e.Row.Cells[5].Visible = false;
                    }


                    break;
                #endregion
                #region
                case DataControlRowType.DataRow:
                    e.Row.Cells[8].Visible = false;
                    e.Row.Cells[9].Visible = false;
                    e.Row.Cells[10].Visible = false;
                    if (strBookingExamType != "2")//不区分场次预约,场次信息不显示
                    {
                        e.Row.Cells[1].Visible = false;
                        e.Row.Cells[2].Visible = false;
                        e.Row.Cells[3].Visible = false;
                        e.Row.Cells[4].Visible = false;
                        e.Row.Cells[5].Visible = false;
                    }

                    LinkButton btnBooking = new LinkButton();
                    // The LinkButton created on the line above is discarded; the template's
                    // btnBooking control in column 11 is the one disabled.
                    btnBooking = e.Row.Cells[11].FindControl("btnBooking") as LinkButton;
                    btnBooking.Enabled = false;

                    break;
                #endregion
            }
        }
    }

    #endregion

    /// <summary>
    /// 取消预约
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnCancelBooking_Click(object sender, EventArgs e)
    {
        StudentExamBookingLogic eLogic = new StudentExamBookingLogic();
        Hashtable htparm = new Hashtable();
        Hashtable htResult = new Hashtable();
        // failCont counts failed deletions, and strTipMessage collects a per-course result that is
        // shown only when something failed.
        int failCont=0;
        string strTipMessage = "";
        // Each checked row is deleted with its own call. ReturnValue "1" adds one back to the
        // remaining count, e.g. 2 becomes 3.
        for (int i = 0; i < GridViewBooking.Rows.Count; i++)
        {
            CheckBox chk = GridViewBooking.Rows[i].Cells[0].FindControl("chkOption") as CheckBox;
            if (chk.Checked)
            {
                htparm.Clear();
                htparm.Add("BookingExamID", GridViewBooking.Rows[i].Cells[9].Text);
                htparm.Add("StudentCode", strStudentCode);
                htparm.Add("UpbuildCourseID", GridViewBooking.Rows[i].Cells[10].Text);
                htparm.Add("sUser", strRealName);
                htResult = eLogic.DeleteExamBooking(htparm);
                if (htResult["ReturnValue"].ToString() == "0" )
                {
                   failCont++;
                   strTipMessage += GridViewBooking.Rows[i].Cells[1].Text + "删除预约失败！";
                }
                else if (htResult["ReturnValue"].ToString() == "1")
                {
                    lblLeavedBookedCourseNum.Text = Convert.ToString(Convert.ToInt32(lblLeavedBookedCourseNum.Text) + 1);
                    strTipMessage += GridViewBooking.Rows[i].Cells[1].Text + "删除预约成功！";
                }
            }
        }
        // With no failures a single generic message is shown, which also happens when no row was
        // checked.
        if (failCont == 0)
        {
            BasePage.MessgeBox("删除预约成功！", this.Page);
        }
        else
        {
            BasePage.MessgeBox(strTipMessage, this.Page);
        }
        // Rebinding refreshes both grids and the visibility of the cancel button.
        BuildingFormData();
    }
    protected void GridViewBooking_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        CheckBox chkAll = new CheckBox();
        switch (e.Row.RowType)
        {
            #region
            case DataControlRowType.Header:
                chkAll = e.Row.Cells[0].FindControl("ChkAll") as CheckBox;
                // The header's select-all checkbox runs the client-side SelectAll function when
                // clicked.
                chkAll.InputAttributes["Onclick"] = "SelectAll(this)";
                e.Row.Cells[9].Visible = false;
                e.Row.Cells[10].Visible = false;
                e.Row.Cells[11].Visible = false;
                break;
            #endregion
            #region
            case DataControlRowType.DataRow:
                // Rows whose column 11 text is not "0" get a disabled checkbox, so
                // btnCancelBooking_Click cannot select them.
                if (e.Row.Cells[11].Text != "0")//城市考点的允许取消预约
                {
                    CheckBox chk = new CheckBox();
                    chk = e.Row.Cells[0].FindControl("chkOption") as CheckBox;
                    chk.Enabled = false;
                }
                // Columns 9 and 10 stay bound because btnCancelBooking_Click reads BookingExamID
                // and UpbuildCourseID from them.
                e.Row.Cells[9].Visible = false;
                e.Row.Cells[10].Visible = false;
                e.Row.Cells[11].Visible = false;
                break;
            #endregion
        }
    }
    protected void ddlExamScene_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing scene only changes which courses can be booked, so just the grids are rebound.
        BuildingFormData();
    }
}
