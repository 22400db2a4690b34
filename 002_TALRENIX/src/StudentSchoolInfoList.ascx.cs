/*
 * Binds the session's list of the student's school enrollments to GridViewStudentSchoolInfo, on
 * the first request only. The protected Get...Name helpers turn a study type, university, level or
 * speciality code or id into a display name through the matching logic class.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using TALRENIX.LMS.BusinessLogic.Teaching;
using System.Collections.Generic;

public class StudentCenter_Controls_StudentSchoolInfoList : System.Web.UI.UserControl
{
    protected GridView GridViewStudentSchoolInfo;
    protected Label Label1;
    protected Label Label6;
    protected Label Label2;
    protected Label Label3;
    protected Label Label4;
    protected HyperLink HyperLink1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            List<StudentSchoolInfo> _lstStudentSchoolInfo = WebSession.StudentSchoolInfomationList;

            GridViewStudentSchoolInfo.DataSource = _lstStudentSchoolInfo;
            GridViewStudentSchoolInfo.DataBind();
        }
    }

    /// <summary>
    /// Each call creates a new logic object and performs one lookup, so calling these helpers once
    /// per grid row costs one lookup per row and per column.
    /// </summary>
    protected string GetStudyTypeName(string studyTypeCode)
    {
        StudyTypeLogic l = new StudyTypeLogic();

        return l.GetNameByCode(studyTypeCode);
    }

    protected string GetUniversityName(string universityCode)
    {
        UniversityLogic l = new UniversityLogic();
        return l.GetNameByCode(universityCode);
    }

    protected string GetLevelName(int levelId)
    {
        LevelLogic l = new LevelLogic();
        return l.GetNameById(levelId);
    }

    protected string GetSpecialityName(int specialityId)
    {
        SpecialityLogic l = new SpecialityLogic();
        return l.GetNameById(specialityId);
    }
}
