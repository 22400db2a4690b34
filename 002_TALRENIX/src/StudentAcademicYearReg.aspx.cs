/*
 * Shows the current student's academic-year registration and lets them register once. Page_Load
 * first sends students who fail BaseLogic.IsStudy to the Tip page. It then keeps the student and
 * university codes in view state so btnSave_Click still has them on postback. It fills the labels
 * from the first row of GetAcademicYearRegInfo and stores the AcademicID in a hidden field. The
 * save button is turned on only when that row shows no registration yet and an open registration
 * window; saving sends four values to InsertAcademicYearReg and reacts to its ReturnValue.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.WebBase;
using System.Collections;

public partial class StudentCenter_TeachingManage_StudentAcademicYearReg : System.Web.UI.Page 
{
    #region 属性
    /// <summary>
    /// Held in ViewState because a new page instance handles each request; it is null until the
    /// first load sets it.
    /// </summary>
    protected string strUniversityCode
    {
        get
        {
            return (string)this.ViewState["UniversityCode"];
        }
        set
        {
            this.ViewState["UniversityCode"] = value;
        }
    }
    protected string strStudentCode
    {
        get
        {
            return (string)this.ViewState["StudentCode"];
        }
        set
        {
            this.ViewState["StudentCode"] = value;
        }
    }
    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
            strStudentCode = studentSchoolInfo.StudentCode;
            BaseLogic baseLogic = new BaseLogic();
            bool isStudy = baseLogic.IsStudy(strStudentCode);
            if (!isStudy)
            {
                // Response.Redirect with one argument ends the response, so the rest of Page_Load
                // does not run for students who are not studying.
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }

            strUniversityCode = studentSchoolInfo.UniversityCode;

            StudentInfoLogic studentInfoLogic = new StudentInfoLogic();
            Hashtable ht = new Hashtable();
            ht.Add("StudentCode", strStudentCode);
            DataTable dt = studentInfoLogic.GetAcademicYearRegInfo(ht);
            // With no row returned, the labels stay empty, the hidden ID stays blank and btnSave
            // keeps its markup state.
            if (dt.Rows.Count > 0)
            {
                lblYearCode.Text = dt.Rows[0]["YearCode"].ToString();
                lblYearName.Text = dt.Rows[0]["YearName"].ToString();
                lblRegBTime.Text = dt.Rows[0]["RegBTime"].ToString();
                lblRegETime.Text = dt.Rows[0]["RegETime"].ToString();
                txtRemark.Text = dt.Rows[0]["Remark"].ToString();

                hiddenAcademicID.Value = dt.Rows[0]["AcademicID"].ToString();

                // An existing registration (PersonAcademicID other than "0") is checked before the
                // time window, so a registered student sees the registered text even after the
                // window closes. Only when neither case holds are the button and remark box
                // enabled.
                if (dt.Rows[0]["PersonAcademicID"].ToString() != "0")
                {
                    lblRegInfo.Text = "已注册";
                }
                else if (dt.Rows[0]["IsRegTime"].ToString() != "1")
                {
                    lblRegInfo.Text = "已过注册期";
                }
                else
                {
                    btnSave.Visible = true;
                    btnSave.Enabled = true;
                    txtRemark.Enabled = true;
                }
                
            }
            //虚拟大学在VC02.aspx到开学注册界面显示
            if (WebSession.StudentSchoolInfomation.UniversityCode == "10048")
            {
                Literal1.Visible = false;
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty hidden ID means Page_Load found no registration row, so nothing is submitted.
        if (hiddenAcademicID.Value != "")
        {
            Hashtable ht = new Hashtable();
            Hashtable htReturn = new Hashtable();
            StudentInfoLogic studentInfoLogic = new StudentInfoLogic();

            ht.Add("v_AcademicID", hiddenAcademicID.Value.ToString());
            ht.Add("v_UniversityCode", strUniversityCode);
            ht.Add("v_StudentCode", strStudentCode);
            ht.Add("v_Remark", txtRemark.Text.ToString().Trim());
            htReturn = studentInfoLogic.InsertAcademicYearReg(ht);

            // ReturnValue "0" is treated as failure and "1" as success; any other value shows
            // nothing.
            if (htReturn["ReturnValue"].ToString() == "0")
            {
                BasePage.MessgeBox("注册失败！", this.Page);
            }
            else if (htReturn["ReturnValue"].ToString() == "1")
            {
                btnSave.Enabled = false;
                JsUtility.MessageBoxAndReloadTop("注册成功", "../Index.aspx", this.Page);
            }
        }
    }
}
