/*
 * Lays out a single-column set of student panels. For university code 10048 it turns off
 * StudentActivity1's link before that child's own Load runs, since a parent's Load comes first.
 * Other codes leave the flag at its default of true.
 */
using System;
using System.Web;
using System.Web.UI;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;

public partial class StudentCenter_Controls_SingleArea : System.Web.UI.UserControl
{
    protected StudentCenter_Controls_MyTopic MyTopic;
    protected StudentCenter_Controls_WordStation WordStation1;
    protected StudentCenter_Controls_IndexQuery IndexQuery1;
    protected StudentCenter_Controls_OtherItem OtherItem1;
    protected StudentCenter_Controls_StudentActivity StudentActivity1;

    protected void Page_Load(object sender, EventArgs e)
    {
        var stuInfo = WebSession.Student;
        var sSchoolInfo = WebSession.StudentSchoolInfomation;
        string universityCode = sSchoolInfo.UniversityCode;
        if (universityCode == "10048")
        {
           StudentActivity1.bVisible = false;
        }
    }

    
}
