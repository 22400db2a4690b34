/*
 * Shows one student's marks and teacher comments for each review round of one writing stage. On
 * first load it reads the student code, batch ID and stage ID from the query string, shows the
 * student's code and name, and binds GridView1 to the rounds that have a teacher remark. GetMark
 * is called per row during binding and defers to ThesisTacheGradeAdd.GetMark, looking up the grade
 * record type from that row's value.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 教师评语：学生在一个写作环节中各次评阅的成绩和教师评语（学生在ThesisComment中看到的同一评语）
/// </summary>
public partial class TeacherCenter_Thesis_ThesisCoachView : BasePage
{
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();

    protected void Page_Init(object sender, EventArgs e)
    {
        // The teacher login check runs at Init, ahead of the queries in Page_Load.
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Teacher);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            string sStudentCode = Request.QueryString["studentcode"].ToString();
            lblStudentCode.Text = sStudentCode;
            DataTable l_dtStudent = m_TeacherLogic.GetStudentName(sStudentCode);
            // The name label stays empty when no student row is found.
            if (l_dtStudent.Rows.Count > 0)
            {
                lblRealName.Text = l_dtStudent.Rows[0]["realname"].ToString();
            }

            Hashtable ht = new Hashtable();
            ht.Add("WriteBatchID", Request.QueryString["writebatchid"].ToString());
            ht.Add("StudentCode", sStudentCode);
            ht.Add("WriteTacheID", Request.QueryString["writetacheid"].ToString());
            //已评阅的各次
            DataView l_dvComment = m_StudentApplyInfo.GetWriteTacheEachComment(ht).DefaultView;
            l_dvComment.RowFilter = "teacherremark <> ''";
            GridView1.DataSource = l_dvComment;
            GridView1.DataBind();
        }
    }

    /// <summary>
    /// 环节成绩（等级制显示等级名称）
    /// </summary>
    protected string GetMark(object l_oGraderecType, object l_oMark)
    {
        // The grade record type table is fetched again for every row that is bound.
        return TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(m_StudentApplyInfo.GetGraderecordType(l_oGraderecType.ToString()), l_oMark.ToString());
    }
}
