/*
 * Confirmation page for the graduate review submission; it reads the Hashtable that
 * StudentApplyGraduate's save left in Session under "_studentGraduateComfirmData". On first load,
 * audit status "1" renders the student's name, sex, nation, ID number and birth date as an HTML
 * table in lblComfimInfo. Any other status shows the waitcorrectinfo text instead. Save resubmits
 * the same Hashtable through SetStudentGraduteInfo, and Cancel closes the window.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class StudentCenter_GraduateManage_StudentApplyGraduateComfirm : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Session["_studentGraduateComfirmData"] != null)
            {
                Hashtable ht = (Hashtable)Session["_studentGraduateComfirmData"];
                // auditstatus holds the value chosen in rblAuditStatus on the previous page.
                if (ht["auditstatus"].ToString() == "1")
                {
                    string sStudentCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;
                    TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic studentGraduateLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic();
                    DataTable dt = studentGraduateLogic.GetStudentAllInfoByCode(sStudentCode);
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr = dt.Rows[0];
                        // Each text value from the record is HTML-encoded before it goes into the
                        // Label text, so markup characters in the data appear as text.
                        lblComfimInfo.Text = "<table border=\"0\" cellpadding=\"2\" cellspacing=\"1\" style=\"width:380px;margin:10px auto;border:1px solid #CCC;border-collapse:collapse;\">";
                        lblComfimInfo.Text += string.Format("<tr class=\"list_a\"><th>姓    名：</th><td>{0}</td><th>性  别：</th><td>{1}</td><th>民族：</th><td>{2}</td></tr>", HttpUtility.HtmlEncode(dr["realname"].ToString()), HttpUtility.HtmlEncode(dr["sex"].ToString()), HttpUtility.HtmlEncode(dr["nation"].ToString()));
                        // An empty birthdate is shown blank; any other must parse as a date, or the page throws.
                        lblComfimInfo.Text += string.Format("<tr class=\"list_b\" ><th>证件号码：</th><td colspan='3'>{0}</td><th>出生日期：</th><td>{1}</td></tr>", HttpUtility.HtmlEncode(dr["certificateno"].ToString()), dr["birthdate"].ToString() == "" ? "" : Convert.ToDateTime(dr["birthdate"].ToString()).ToString("yyyy-MM-dd"));
                        lblComfimInfo.Text += "</table>";
                    }
                }
                else
                {
                    lblComfimInfo.Text = "需要修改的信息为：" + HttpUtility.HtmlEncode(ht["waitcorrectinfo"].ToString());
                }
            }
            else
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("获取信息失败", true, this.Page);
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["_studentGraduateComfirmData"] != null)
        {
            string sErrorInfo = string.Empty;
            Hashtable ht = (Hashtable)Session["_studentGraduateComfirmData"];

            TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic studentGraduateLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic();
            // The Session entry is not removed after submitting, so loading this page again shows
            // the same data and can resubmit it.
            if (studentGraduateLogic.SetStudentGraduteInfo(ht, out sErrorInfo))
            {
                // This overload also takes the page name StudentApplyGraduate.aspx; the failure
                // branch uses the plain overload.
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息成功提交", true ,"StudentApplyGraduate.aspx" , this.Page);
            }
            else
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息提交失败，原因：" + sErrorInfo, this.Page);
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("获取信息失败", true, this.Page);
        }


        
        
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {       
        TALRENIX.LMS.WebBase.JsUtility.CloseWindow(Page);
    }
}
