/*
 * Serves the page where a student applies for a credit or tuition preference. On first load it
 * sends the student to the tip page if they are no longer studying or if neither application type
 * is open for their university. It then reads the student's preference standard and accumulated
 * selected credit to fill the labels and the credit button, and binds existing applications to the
 * grid. The grid's row handler runs after that and can hide either apply button again. The button
 * handlers pass the label text on to the detail page in the query string.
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
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.StudentFinance;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessEntities.User;

public partial class StudentCenter_TeachingManage_StudentApplyPreference : System.Web.UI.Page
{
    /// <summary>
    /// Kept in ViewState so the codes survive postbacks, unlike the preference fields below.
    /// </summary>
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
    /// <summary>
    /// Returns 0 until a plan ID has been stored in ViewState.
    /// </summary>
    protected int intTeachPlanID
    {
        get
        {
            object objTeachPlanID = ViewState["TeachPlanID"];
            return objTeachPlanID == null ? 0 : (int)objTeachPlanID;
        }
        set { ViewState["TeachPlanID"] = value; }
    }
    /// <summary>
    /// These standards are plain fields, so they are filled only during the first load and are back
    /// to 0 on any postback.
    /// </summary>
    protected int intPreferenceRequiredCredit = 0;
    protected int intPreferenceCredit = 0;
    protected int intPreferenceTuition = 0;

    protected int intSumCredit = 0; //总学分

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Everything in this block runs only on the first request, so button visibility set
            // here persists through ViewState afterwards.
            StudentSchoolInfo studentschoolinfo = WebSession.StudentSchoolInfomation;
            StudentBaseInfo Student = WebSession.Student;
            strStudentCode = studentschoolinfo.StudentCode;
            strUniversityCode = studentschoolinfo.UniversityCode;

            #region 是否继续学习
            BaseLogic LogicStudyInfo = new BaseLogic();
            bool blIsStudy = LogicStudyInfo.IsStudy(strStudentCode);
            if (!blIsStudy)
            {
                // The default Redirect overload ends the response, so nothing below runs for a
                // student who is not studying.
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            #endregion

            #region 检查是否开通优惠方面的申请
            string strScCredit = "";
            string strScTuition = "";
            Hashtable htP = new Hashtable();
            htP.Clear();
            htP.Add("UniversityCode", strUniversityCode);
            DataTable dtP = LogicStudyInfo.GetIsStudentOpen(htP);
            // Only the first returned row is read; with no row both flags stay empty and the
            // redirect below fires.
            if (dtP.Rows.Count > 0)
            {
                if (dtP.Rows[0]["PreferenceCreditStStates"].ToString() == "1")
                {
                    strScCredit = "1";
                }
                if (dtP.Rows[0]["PreferenceTuitionStStates"].ToString() == "1")
                {
                    strScTuition = "1";
                }
            }
            // The page stays open when at least one application type is enabled. Each type is
            // checked again before its label or button is shown.
            if (strScCredit != "1" && strScTuition != "1")
            {
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=您的优惠申请方式尚未开通，请与学习中心或者启航中心联系，由他们代为您优惠申请。");
            }
            #endregion

            intTeachPlanID = studentschoolinfo.TeachPlanID;

            lblUniversity.Text = new UniversityLogic().GetNameByCode(studentschoolinfo.UniversityCode);

            StudentInfoLogic logic = new StudentInfoLogic();
            StudentPreferenceLogic logicSpl = new StudentPreferenceLogic();
            StudentSelectCourseLogic logicSsc = new StudentSelectCourseLogic();

            StringBuilder sbSql = new StringBuilder();

            //获取优惠标准
            htP.Clear();
            htP.Add("StudentCode", strStudentCode);
            // If the student has no preference row, all three standards stay 0 and neither label
            // is shown.
            dtP = logicSpl.GetStudentPreferenceInfo(htP);
            if (dtP.Rows.Count > 0)
            {
                intPreferenceRequiredCredit = Convert.ToInt32(dtP.Rows[0]["PreferenceRequiredCredit"].ToString());
                intPreferenceCredit = Convert.ToInt32(dtP.Rows[0]["PreferenceCredit"].ToString());
                intPreferenceTuition = Convert.ToInt32(dtP.Rows[0]["PreferenceTuition"].ToString());
            }
            //累计选课学分
            htP.Clear();
            htP.Add("StudentCode", strStudentCode);
            htP.Add("TeachPlanID", intTeachPlanID);
            dtP = logicSsc.GetStudentCreditInfo(htP);
            if (dtP.Rows.Count > 0)
            {
                intSumCredit = Convert.ToInt32(dtP.Rows[0]["SelectCredit"]);
            }
            //显示学分是否可以优惠
            if (intPreferenceRequiredCredit > 0 && intPreferenceCredit > 0)
            {
                lblPreferenceCredit.Text = "累计选课" + intPreferenceRequiredCredit.ToString() + "学分，可免费选课" + intPreferenceCredit.ToString() + "学分";
                lblPreferenceCredit.Visible = true;

                if (intSumCredit >= intPreferenceRequiredCredit && strScCredit == "1")
                {
                    btnPreferenceCredit.Visible = true;
                }
            }
            // Only the tuition label is set here; the tuition button keeps its markup visibility
            // unless the grid hides it.
            if (intPreferenceTuition > 0 && strScTuition == "1")
            {
                lblPreferenceTuition.Text = "优惠的学费标准为" + intPreferenceTuition.ToString() + "元";
                lblPreferenceTuition.Visible = true;
            }

            htP.Clear();
            htP.Add("StudentCode", strStudentCode);
            dtP = logicSsc.GetStudentPreferenceInfo(htP);
            // Binding comes last so that RowDataBound can hide buttons that were made visible
            // above.
            GridViewPreference.DataSource = dtP.DefaultView;
            GridViewPreference.DataBind();
        }
    }


    //优惠按学分申请
    protected void btnPreferenceCredit_Click(object sender, EventArgs e)
    {
        // The label text is put into the query string as it is, so the detail page receives the
        // credit standard wording.
        Response.Redirect("StudentApplyPreferenceDetail.aspx?PreferenceType=1&PreferenceTypeName=您申请的优惠方式为：学分优惠，" + lblPreferenceCredit.Text);
    }
    //优惠按学费申请
    protected void btnPreferenceTuition_Click(object sender, EventArgs e)
    {
        Response.Redirect("StudentApplyPreferenceDetail.aspx?PreferenceType=2&PreferenceTypeName=您申请的优惠方式为：学费优惠，" + lblPreferenceTuition.Text);
    }
    protected void GridViewPreference_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        switch(e.Row.RowType)
        {
            case DataControlRowType.DataRow:
                // Cells 1 and 3 are matched by exact text against the grid's type and status
                // columns. Any pending application of a type hides the matching button.
                if (e.Row.Cells[3].Text == "待审核" && e.Row.Cells[1].Text == "学分优惠")
                {
                    btnPreferenceCredit.Visible = false;
                }
                if (e.Row.Cells[3].Text == "待审核" && e.Row.Cells[1].Text == "学费优惠")
                {
                    btnPreferenceTuition.Visible = false;
                }
                break;
        }
    }
}
