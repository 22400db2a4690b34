/*
 * A student uses this page to apply for exemption from unified exam subjects. On first load it
 * runs an eligibility query. If that query gives one row that fails a check, the page redirects to
 * the tip page with the reason. Otherwise it shows the batch dates, the student's details, the
 * courses already applied for, the subjects that can be applied for, and the photo files. Each
 * subject row has a reason dropdown and a province dropdown; postback events enable and refill
 * them. On save, the checked rows are joined into three matching comma-separated strings kept in
 * ViewState, sent to the data layer in one call, then cleared.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.DataAccess.Oracle.UnitExamExemption;

public partial class StudentCenter_UnitExamExemption_UnitExamExemptionApply : System.Web.UI.Page
{
    /// <summary>
    /// These three fields are reloaded from WebSession at the start of every request, postbacks
    /// included, so the event handlers always see the current session values.
    /// </summary>
    private string studentcode = "";
    private string universitycode = "";
    private string loginname = "";
    private UnitExamExemption ueDataAccess = new UnitExamExemption();
    //角色ID
    private static string role = "1";
    //状态ID
    private static string state = "14";
    /// <summary>
    /// The field is static, so it is read once for the type and shared by every request;
    /// DlFile_ItemDataBound uses it as the prefix of each photo link.
    /// </summary>
    private static string path = WebUtility.StudentPictureUrl;

    /// <summary>
    /// CheckSelectedInfo fills this list and ReasonIdStr and ProvinceCodeStr in step, so the nth
    /// entry of each belongs to the same checked row. For example, checked subjects 5 and 9 with
    /// reasons 2 and 3 give "5,9" and "2,3".
    /// </summary>
    public string UnionExamSubjectStr
    {
        get
        {
            if (ViewState["unionexamsubjectstr"] == null)
            {
                return string.Empty;
            }
            return ViewState["unionexamsubjectstr"].ToString();
        }
        set
        {
            ViewState["unionexamsubjectstr"] = value;
        }
    }
    /// <summary>
    /// A null ViewState entry reads as an empty string, and CheckSelectedInfo treats an empty
    /// string as the start of the list.
    /// </summary>
    public string ReasonIdStr
    {
        get
        {
            if (ViewState["reasonidstr"] == null)
            {
                return string.Empty;
            }
            return ViewState["reasonidstr"].ToString();
        }
        set
        {
            ViewState["reasonidstr"] = value;
        }
    }

    /// <summary>
    /// Same positions as UnionExamSubjectStr; the first entry may be "0" where that row needs no
    /// province.
    /// </summary>
    public string ProvinceCodeStr
    {
        get
        {
            if (ViewState["provincecodestr"] == null)
            {
                return string.Empty;
            }
            return ViewState["provincecodestr"].ToString();
        }
        set
        {
            ViewState["provincecodestr"] = value;
        }
    }

    /// <summary>
    /// 学生编号
    /// </summary>
    private string StudentCode
    {
        get
        {
            if (ViewState["StudentCode"] != null)
            {
                return ViewState["StudentCode"].ToString();
            }
            return "";
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }

    /// <summary>
    /// 院校编号
    /// </summary>
    private string UniversityCode
    {
        get
        {
            if (ViewState["UniversityCode"] != null)
            {
                return ViewState["UniversityCode"].ToString();
            }
            return "";
        }
        set
        {
            ViewState["UniversityCode"] = value;
        }
    }

    /// <summary>
    /// SaveData sets this from the page-level txtCertificateNo just before the save call and clears
    /// it afterwards.
    /// </summary>
    private string CertificateNo
    {
        get
        {
            if (ViewState["CertificateNo"] != null)
            {
                return ViewState["CertificateNo"].ToString();
            }
            return "";
        }
        set
        {
            ViewState["CertificateNo"] = value;
        }
    }

    /// <summary>
    /// The eligibility checks and all binding happen only on the first request; postbacks rely on
    /// ViewState and the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        studentcode = WebSession.StudentSchoolInfomation.StudentCode;
        universitycode = WebSession.StudentSchoolInfomation.UniversityCode;
        loginname = WebSession.User.LoginName;
        if (!IsPostBack)
        {
            // The row is expected to carry ststates, batchid, batchcode, recruitbatch_count and
            // the apply dates, and it is checked only when exactly one row comes back.
            DataTable dt = CheckIsApply();
            if (dt != null && dt.Rows.Count == 1)
            {
                // The checks run in order: university switch, then a batch covering today, then
                // the enrollment batch range. Response.Redirect ends the response, so a failing
                // check skips the binding below.
                if (dt.Rows[0]["ststates"].ToString() == "0")
                {
                    Response.Redirect("../Tip.aspx?ERROR_MESSAGE=学生所属院校，并未对学生开启申请统考免考！");
                }
                else if (dt.Rows[0]["batchid"].ToString() == "0")
                {
                    Response.Redirect("../Tip.aspx?ERROR_MESSAGE=当前日期并未落在学生所属院校对应的某个统考免考批次的申请日期范围内！");
                }
                else
                {
                    this.LblBatchCode.Text = dt.Rows[0]["batchcode"].ToString();
                    // The batch id is kept in ViewState so BindDataList and SaveData can use it on
                    // later postbacks.
                    this.ViewState["batchid"] = dt.Rows[0]["batchid"].ToString();
                    if (dt.Rows[0]["recruitbatch_count"].ToString() == "0")
                    {
                        Response.Redirect("../Tip.aspx?ERROR_MESSAGE=学生所属的入学批次并不包括在该统考免考批次对应的院校入学批次范围内！");
                    }
                    else
                    {
                        this.LblApplyBeginTime.Text = dt.Rows[0]["applybegintime"].ToString();
                        this.LblApplyEndTime.Text = dt.Rows[0]["applyendtime"].ToString();
                    }
                }
            }

                // Binding also runs when the eligibility query gives no row or several. Then no
                // batchid is stored: BindDataList passes "" and SaveData converts it to 0.
                InitData();
                this.BindDataList();
                this.GetFile(this.studentcode);

        }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        // The labels are filled only when exactly one info row is returned. The already-applied
        // course grid below is bound either way.
        DataTable infoTable = unitexamvoidDA.SelectStudentBaseInfoData(this.studentcode);
        if (infoTable != null && infoTable.Rows.Count == 1)
        {
            DataRow row = infoTable.Rows[0];
            this.LblRealName.Text = row["realname"].ToString();
            this.LblSex.Text = row["sex"].ToString();
            this.LblNation.Text = row["nation"].ToString();
            this.LblBirthdate.Text = row["birthdate"].ToString();
            this.LblCertificateno.Text = row["certificateno"].ToString();
            this.LblUniversityno.Text = row["universitystuno"].ToString();
            this.LblUniversityName.Text = row["universityname"].ToString();
            this.LblLcenterName.Text = row["lcentername"].ToString();
            this.LblRecruitBatchCode.Text = row["recruitbatchcode"].ToString();
            this.LblStatusBatchCode.Text = row["statusbatchcode"].ToString();
            this.LblLevel.Text = row["levelname"].ToString();
            this.LblSpeciality.Text = row["specialityname"].ToString();
            this.LblPhone.Text = row["officephone"].ToString();
            this.LblMobile.Text = row["mobilephone"].ToString();
            this.LblStudentName.Text = row["realname"].ToString();
            this.LblUniversityName2.Text = row["universityname"].ToString();
        }
        BindCourseData();
    }

    /// <summary>
    /// 检查是否可以申请
    /// </summary>
    /// <returns></returns>
    private DataTable CheckIsApply()
    {
        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        // The state constant "14" is passed along with the student and university codes.
        return unitexamvoidDA.GetIsApplyData(this.studentcode, this.universitycode, state);
    }

    /// <summary>
    /// 绑定所有已经申请的课程
    /// </summary>
    private void BindCourseData()
    {
        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        DataTable dt = unitexamvoidDA.SelectAlreadyApplyCourseData(this.studentcode);
        if (dt != null)
        {
            this.dgUnitExamVoidCourse.DataSource = dt;
            this.dgUnitExamVoidCourse.DataBind();
        }
    }

    /// <summary>
    /// 绑定所有可以申请的统考科目
    /// </summary>
    public void BindDataList()
    {
        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        // Convert.ToString turns a missing ViewState batchid into an empty string instead of
        // throwing.
        DataTable dt = unitexamvoidDA.SelectApplyCourseData(this.universitycode, Convert.ToString(this.ViewState["batchid"]), this.studentcode);
        this.gdvApplySubject.DataSource = dt;
        this.gdvApplySubject.DataBind();
    }

    /// <summary>
    /// Returns the reason table for one course id. _courseid.ToString() throws if null is passed.
    /// </summary>
    public DataTable BindDataGrid(object _courseid)
    {
        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        return unitexamvoidDA.SelectUnitExamReasonCourseData(_courseid.ToString());
    }

    /// <summary>
    /// 获取学生的照片
    /// </summary>
    /// <param name="_studentcode"></param>
    private void GetFile(string _studentcode)
    {
        // An empty student code returns before any query, so DlFile keeps whatever it was last
        // bound to.
        if (_studentcode == "")
        {
            return;
        }

        UnitExamExemption unitexamvoidDA = new UnitExamExemption();
        DataTable dt = unitexamvoidDA.SelectStudentPicFileData(_studentcode);
        if (dt != null)
        {
            this.DlFile.DataSource = dt;
            this.DlFile.DataBind();
        }
    }

    /// <summary>
    /// 保存数据
    /// </summary>
    private void SaveData()
    {
        // Convert.ToInt32 of a null ViewState entry yields 0.
        int batchid = Convert.ToInt32(this.ViewState["batchid"]);
        string msg=String.Empty;
        // CheckSelectedInfo builds the three list properties as a side effect; the save call reads
        // them from ViewState right after.
        if (this.CheckSelectedInfo(out msg))
        {
            CertificateNo = this.txtCertificateNo.Text;
            DataTable dt = this.ueDataAccess.SaveUnitexamvoidStudentData(batchid,this.studentcode, this.UnionExamSubjectStr, this.ReasonIdStr, this.TxtRemark.Text, this.loginname, role, ProvinceCodeStr,CertificateNo);
            // An empty result table means success. Otherwise the first row's "信息" column holds the
            // failure text shown in the alert. A null table also falls into this branch.
            if (dt != null && dt.Rows.Count == 0)
            {
                // The script key is the current millisecond as text.
                this.Page.RegisterClientScriptBlock(DateTime.Now.Millisecond.ToString(), "<script language=javascript>alert('申请成功！');</script>");
            }
            else
            {
                string strinfo = dt.Rows[0]["信息"].ToString();
                this.Page.RegisterClientScriptBlock(DateTime.Now.Millisecond.ToString(), "<script language=javascript>alert('申请失败：" + strinfo + "');</script>");
            }
            // Rebinding refreshes both grids; gdvApplySubject_RowDataBound resets every row's
            // dropdowns to disabled.
            this.BindDataList();
            this.BindCourseData();
        }
        else
        {
            this.Page.RegisterClientScriptBlock(DateTime.Now.Millisecond.ToString(), "<script language=javascript>alert('" + msg + "！');</script>");
            return;
        }

        // These four values are cleared only after a save attempt, so the next CheckSelectedInfo
        // starts from empty lists.
        UnionExamSubjectStr = string.Empty;
        ReasonIdStr = string.Empty;
        ProvinceCodeStr = string.Empty;
        CertificateNo = string.Empty;
    }

    /// <summary>
    /// Walks every grid row and appends the subject, reason and province of each checked row to the
    /// ViewState lists. It returns false with a message at the first checked row whose reason or
    /// province is still the "-1" placeholder, or when no row is checked.
    /// </summary>
    private bool CheckSelectedInfo(out string message)
    {
        message = String.Empty;
        foreach (GridViewRow _gvr in gdvApplySubject.Rows)
        {
            // Cell 0 holds the checkbox; cells 2 and 4 hold the reason and province dropdowns set
            // up in gdvApplySubject_RowDataBound.
            var checkBox = (CheckBox)_gvr.Cells[0].FindControl("chkCheckBox");
            //获得复选框控件的选中状态
            if (checkBox.Checked)
            {
                var typeDropDownList = _gvr.Cells[2].FindControl("ddlReason") as DropDownList;
                var provinceDropdownList = _gvr.Cells[4].FindControl("ddlProvinceList") as DropDownList;
                if (typeDropDownList.SelectedValue == "-1" || provinceDropdownList.SelectedValue == "-1")
                {
                    message = "请选择统考免考原因或者等级证书省份";
                    return false;
                }
                // The first checked row starts the list and later rows append ",id". For example,
                // subjects 5 then 9 give "5" then "5,9".
                if (UnionExamSubjectStr == string.Empty)
                {
                    UnionExamSubjectStr = gdvApplySubject.DataKeys[_gvr.RowIndex]["UNIONEXAMSUBJECTID"].ToString();
                }
                else
                {
                    UnionExamSubjectStr = string.Format("{0},{1}", this.UnionExamSubjectStr, gdvApplySubject.DataKeys[_gvr.RowIndex]["UNIONEXAMSUBJECTID"].ToString());
                }

                if (ReasonIdStr == string.Empty)
                {
                    ReasonIdStr = typeDropDownList.SelectedValue;
                }
                else
                {
                    ReasonIdStr = string.Format("{0},{1}", this.ReasonIdStr, typeDropDownList.SelectedValue);
                }

                if (ProvinceCodeStr == string.Empty)
                {
                    // A disabled province list with an empty value is the single "无" item set by
                    // ddlReason_SelectedIndexChanged. It is recorded as "0" only when it is the
                    // first entry. Later entries append the raw value, so rows (none, "11") give
                    // "0,11" but ("11", none) give "11,".
                    if(provinceDropdownList.SelectedValue==string.Empty&&!provinceDropdownList.Enabled)
                    {
                        ProvinceCodeStr="0";
                    }
                    else
                    {
                        ProvinceCodeStr = provinceDropdownList.SelectedValue;
                    }
                }
                else
                {
                    ProvinceCodeStr = string.Format("{0},{1}", ProvinceCodeStr, provinceDropdownList.SelectedValue);
                }
            }
        }
        if (UnionExamSubjectStr == string.Empty)
        {
            message = "请选择要申请的统考科目";
            return false;
        }

        return true;
    }

    /// <summary>
    /// 绑定照片
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DlFile_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items have no data row, so only Item and AlternatingItem
        // are handled.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {
            System.Web.UI.WebControls.HyperLink hlFlie = e.Item.FindControl("hlFile") as System.Web.UI.WebControls.HyperLink;
            // The link is built from path plus columns 3, 2 and 0 of the file row joined by
            // backslashes. For example, with columns 3="x", 2="y", 0="f.jpg" it is path +
            // "x\y\f.jpg".
            string url = path + ((DataRowView)e.Item.DataItem).Row.ItemArray[3].ToString() + "\\" + ((DataRowView)e.Item.DataItem).Row.ItemArray[2].ToString() + "\\" + ((DataRowView)e.Item.DataItem).Row.ItemArray[0].ToString();
            string text = ((DataRowView)e.Item.DataItem).Row.ItemArray[1].ToString();
            hlFlie.NavigateUrl = url;
        }
    }

    #region 页面事件
    protected void BtnSave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    /// <summary>
    /// 绑定原因和省份
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gdvApplySubject_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Each data row gets a reason list filtered by its own subject id and the full province
        // list. Both start disabled until the row's checkbox turns them on.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            var subjectid = gdvApplySubject.DataKeys[e.Row.RowIndex]["UNIONEXAMSUBJECTID"].ToString();
            DropDownList ddlReason = e.Row.Cells[2].FindControl("ddlReason") as DropDownList;
            DropDownList ddlProvince = e.Row.Cells[4].FindControl("ddlProvinceList") as DropDownList;
            BindReasonAndProvinceData(ddlReason, subjectid);
            BindReasonAndProvinceData(ddlProvince, string.Empty);
            ddlReason.Enabled = false;
            ddlProvince.Enabled = false;
        }
    }

    /// <summary>
    /// 是否选中
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void chkCheckBox_OnCheckedChanged(object sender, EventArgs e)
    {
        // The checkbox sits in a cell whose parent is the GridViewRow, so Parent.Parent reaches
        // the row.
        var ckBox = (CheckBox)sender;
        var ddlProvince = ((GridViewRow)((CheckBox)sender).Parent.Parent).Cells[4].FindControl("ddlProvinceList") as DropDownList;
        var ddlDropDownList = ((GridViewRow)((CheckBox)sender).Parent.Parent).Cells[4].FindControl("ddlReason") as DropDownList;
        var txtCert = ((GridViewRow)((CheckBox)sender).Parent.Parent).Cells[5].FindControl("txtCertificateNo") as TextBox;
        // Both dropdowns follow the checkbox, so unchecking a row disables its inputs again.
        ddlProvince.Enabled = ckBox.Checked;
        ddlDropDownList.Enabled = ckBox.Checked;
    }

    /// <summary>
    /// 免考原因发生变化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlReason_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing the "-1" placeholder converts to -1 and is passed to the query like any other
        // id.
        var reasonId = ((DropDownList)sender).SelectedValue;
        DataTable reasonDataTable = ueDataAccess.SelectUnitExamReasonData(Convert.ToInt32(reasonId), string.Empty,string.Empty);
        // When the reason is found, cell 3 shows its code. If IsNeedProvince is "1", the province
        // list is enabled and rebound to the placeholder. Otherwise it becomes a single disabled
        // "无" item with an empty value, which CheckSelectedInfo records as "0" or empty.
        if (reasonDataTable != null && reasonDataTable.Rows.Count > 0)
        {
            ((GridViewRow)((DropDownList)sender).Parent.Parent).Cells[3].Text = reasonDataTable.Rows[0]["UnitExamVoidReasonCode"].ToString();
            var provinceDropdownList = ((GridViewRow)((DropDownList)sender).Parent.Parent).Cells[4].FindControl("ddlProvinceList") as DropDownList;
            if (reasonDataTable.Rows[0]["IsNeedProvince"].ToString() == "1")
            {
                provinceDropdownList.Enabled = true;
                BindReasonAndProvinceData(provinceDropdownList, string.Empty);
                // This is the page-level certificate box read by SaveData, not a per-row control.
                this.txtCertificateNo.Enabled = true;
            }
            else
            {
                provinceDropdownList.Items.Clear();
                ListItem item=new ListItem("无",string.Empty);
                provinceDropdownList.Items.Insert(0,item);
                provinceDropdownList.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Chooses the data by the control's ID; a control with any other ID gets only the placeholder
    /// item.
    /// </summary>
    public void BindReasonAndProvinceData(DropDownList ddl,string subjectid)
    {
        DataTable dt;
        if(ddl.ID== "ddlProvinceList")
        {
            dt = this.ueDataAccess.SelectDJZS_Province();
            if (dt != null)
            {
                ddl.DataSource = dt;
                ddl.DataTextField = "PROVINCENAME";
                ddl.DataValueField = "PROVINCECODE";
                ddl.DataBind();
            }
            else
            {
                Items.Clear();
            }
        }
        if (ddl.ID== "ddlReason")
        {
            dt = this.ueDataAccess.SelectUnionExamSubjectReasonAndProvince(subjectid);
            if (dt != null)
            {
                ddl.DataSource = dt;
                ddl.DataTextField = "UnitExamVoidReasonName";
                ddl.DataValueField = "UnitExamVoidReasonID";
                // The tooltip is set to the literal column name text.
                ddl.ToolTip = "UnitExamVoidReasonCode";
                ddl.DataBind();
            }
            else
            {
                Items.Clear();
            }
        }
        
        // The placeholder is inserted after DataBind, so binding doesn't remove it. Its value "-1"
        // is what CheckSelectedInfo rejects as no choice.
        ddl.Items.Insert(0, new ListItem("请选择", "-1"));
    }
    #endregion
}
