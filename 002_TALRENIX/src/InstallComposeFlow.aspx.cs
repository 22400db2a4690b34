/*
 * Shows the settings of one writing stage in a student's batch. On every request, postbacks
 * included, it reads writetacheid and writebatchid from the query string, asks StudentThesisLogic
 * for that stage and copies the first row into the form fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Thesis;

public partial class StudentCenter_Thesis_InstallComposeFlow : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// 学生阶段ID
    /// </summary>
    private string sWritetacheid;

    /// <summary>
    /// 学生批次ID
    /// </summary>
    private string sWritebatchid;
    //学号
    private string strStudentCode = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        strStudentCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode; 
        // ASP.NET matches query-string keys without regard to case, so Writetacheid finds the
        // lowercase writetacheid that HistoryGrade puts in its link.
        sWritetacheid = Request.QueryString["Writetacheid"];
        sWritebatchid = Request.QueryString["writebatchid"];
        Hashtable htPara = new Hashtable();
        htPara.Add("writebatchid", sWritebatchid);
        htPara.Add("writetacheid", sWritetacheid);
        StudentThesisLogic f = new StudentThesisLogic();
        System.Data.DataTable dt = f.GetComposeCourseTache(htPara);
        // The stage query must return at least one row, because Rows[0] is read without a check.
        txtTachecode.Text = dt.Rows[0]["Tachecode"].ToString();
        txtTacheName.Text = dt.Rows[0]["TacheName"].ToString();
        txtTacheIndex.Text = dt.Rows[0]["TacheIndex"].ToString();
        dropIsMust.SelectedValue = dt.Rows[0]["IsMust"].ToString();
        // Dates are shown as long date strings in the current culture. A DBNull value makes
        // Convert.ToDateTime throw.
        dpStuSubmitBTime.Text =Convert.ToDateTime(dt.Rows[0]["StuSubmitBTime"]).ToLongDateString();
        dpStuSubmitETime.Text = Convert.ToDateTime(dt.Rows[0]["StuSubmitETime"]).ToLongDateString();
        dpTeaReadBTime.Text = Convert.ToDateTime(dt.Rows[0]["TeaReadBTime"]).ToLongDateString();
        dpTeaReadETime.Text = Convert.ToDateTime(dt.Rows[0]["TeaReadETime"]).ToLongDateString();
        txtWritereQuest.Text = dt.Rows[0]["WritereQuest"].ToString();
        txtThesisFormatRequest.Text = dt.Rows[0]["ThesisFormatRequest"].ToString();
        txtSubmitRequest.Text = dt.Rows[0]["SubmitRequest"].ToString();

    }
}
