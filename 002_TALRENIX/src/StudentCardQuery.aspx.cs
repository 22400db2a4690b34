/*
 * Looks up a student's certificate by name, student number, ID number and the card type chosen in
 * ddlCardType, and shows one of three result panels. btnSearch_Click hides every result panel,
 * shows panelError and queries StudentCardLogic. It passes the first row to BuildFormData, which
 * fills the label set matching the row's cardType and then hides panelError.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;

public partial class StudentCenter_GraduateManage_StudentCardQuery : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // All panels stay hidden on first load until a search runs.
            panelGraduate.Visible = false;
            panelDegree.Visible = false;
            panelXuzhi.Visible = false;
            panelError.Visible = false;
        }
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        panelGraduate.Visible = false;
        panelDegree.Visible = false;
        panelXuzhi.Visible = false;
        // panelError is hidden again only by BuildFormData. A non-null table with no rows
        // therefore leaves it showing without a message box, while a null table shows the message
        // box as well.
        panelError.Visible = true;

        StudentCardLogic studentCardLogic = new StudentCardLogic();
        DataTable dt = studentCardLogic.GetStudentCardInfo(txtRealName.Text, txtOpenStuNO.Text, txtCertificateNO.Text, ddlCardType.SelectedItem.Value);
        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                BuildFormData(dt.Rows[0]);
            }
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("没有满足条件的数据记录", this.Page);
        }
    }

    private void BuildFormData(DataRow dRow)
    {
        // cardType "2" fills panelGraduate, "3" fills panelDegree and "4" fills panelXuzhi; "4"
        // sets only name, sex, birth year, graduation year and card code, with no photo. Any other
        // value shows no panel, yet panelError is still hidden after the switch.
        switch (dRow["cardType"].ToString())
        {
            case "2":
                lblStudentName1.Text = dRow["StudentName"].ToString();
                lblSexName1.Text = dRow["SexName"].ToString();
                lblBirthDayYear1.Text = dRow["BirthDayYear"].ToString();
                lblGraduateYear1.Text = dRow["GraduateYear"].ToString();
                lblCardCode1.Text = dRow["CardCode"].ToString();
                lblLevelName1.Text = dRow["LevelName"].ToString();
                lblSpeciality1.Text = dRow["Speciality"].ToString();
                lblUniversityName1.Text = dRow["GraduateSchool"].ToString();
                panelGraduate.Visible = true;
                // An empty Photo hides the image; otherwise the file name is appended to a fixed
                // site-relative folder to form the image URL.
                if (dRow["Photo"].ToString() != "")
                {
                    imgElePhoto1.ImageUrl = "/UploadFile/StudentPhoto/" + dRow["Photo"].ToString();
                    imgElePhoto1.Visible = true;
                }
                else
                {
                    imgElePhoto1.Visible = false;
                }
                break;
            case "3":
                lblStudentName2.Text = dRow["StudentName"].ToString();
                lblSexName2.Text = dRow["SexName"].ToString();
                lblBirthDayYear2.Text = dRow["BirthDayYear"].ToString();
                lblGraduateYear2.Text = dRow["GraduateYear"].ToString();
                lblCardCode2.Text = dRow["CardCode"].ToString();
                lblLevelName2.Text = dRow["LevelName"].ToString();
                lblSpeciality2.Text = dRow["Speciality"].ToString();
                lblUniversityName2.Text = dRow["GraduateSchool"].ToString();
                if (dRow["Photo"].ToString() != "")
                {
                    imgElePhoto2.ImageUrl = "/UploadFile/StudentPhoto/" + dRow["Photo"].ToString();
                    imgElePhoto2.Visible = true;
                }
                else
                {
                    imgElePhoto2.Visible = false;
                }


                panelDegree.Visible = true;
                break;
            case "4":
                lblStudentName3.Text = dRow["StudentName"].ToString();
                lblSexName3.Text = dRow["SexName"].ToString();
                lblBirthDayYear3.Text = dRow["BirthDayYear"].ToString();
                lblGraduateYear3.Text = dRow["GraduateYear"].ToString();
                lblCardCode3.Text = dRow["CardCode"].ToString();
                panelXuzhi.Visible = true;
                break;
        }
        panelError.Visible = false;
    }
}
