/*
 * Lists the students under one theme that the teacher can grade in one writing stage of a batch.
 * Every request reads the batch, stage, theme and university from the query string. The first
 * request also loads the labels and the grade record type, then binds GridView1 with the query
 * values plus the teacher's converted ID. During that binding the markup calls GetMark,
 * GetGradeUrl and GetAuditUrl for each row. These rely on sBatchCode and m_dtGraderecordType,
 * which are filled just before the grid is bound in the same request.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 环节评阅学生列表：教师在写作批次的一个环节中可以评阅的某论题的学生，各转到评阅页ThesisTacheGradeAdd，等待审核的自拟题目转到审核页AuditCustomTheme
/// </summary>
public partial class TeacherCenter_Thesis_ThesisTacheGrade : BasePage
{
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    private string sWriteBatchID, sWriteTacheID, sThemeID, sUniversityCode, sBatchCode;
    private DataTable m_dtGraderecordType;

    protected void Page_Load(object sender, EventArgs e)
    {
        // These values are read on every request, postbacks included, because the fields are not
        // kept in ViewState.
        sWriteBatchID = Request.QueryString["writebatchid"].ToString();
        sWriteTacheID = Request.QueryString["writetacheid"].ToString();
        sThemeID = Request.QueryString["themeid"].ToString();
        sUniversityCode = Request.QueryString["universitycode"].ToString();
        if (!Page.IsPostBack)
        {
            DataTable l_dtBatch = m_TeacherLogic.GetThesisBatch(sWriteBatchID);
            // The first row of the batch lookup supplies both the batch code and the grade record
            // type.
            sBatchCode = l_dtBatch.Rows[0]["batchcode"].ToString();
            lblWriteBatch.Text = sBatchCode;
            m_dtGraderecordType = m_TeacherLogic.GetGraderecordType(l_dtBatch.Rows[0]["graderectype"].ToString());
            Hashtable l_htTache = new Hashtable();
            l_htTache.Add("WriteBatchID", sWriteBatchID);
            l_htTache.Add("WriteTacheID", sWriteTacheID);
            lblWriteTache.Text = m_TeacherLogic.GetComposeCourseTache(l_htTache).Rows[0]["tachename"].ToString();
            lblThemeName.Text = m_TeacherLogic.GetTheme(int.Parse(sThemeID)).Rows[0]["title"].ToString();

            // The student filter starts from GetQueryValue over the request's query string, and
            // the teacher's converted ID is added under teacherid.
            Hashtable l_htStudent = GetQueryValue(Request.QueryString);
            l_htStudent.Add("teacherid", m_TeacherLogic.GetOracleTeacherID(WebSession.Teacher.TeacherID));
            GridView1.DataSource = m_TeacherLogic.GetThemeTacheGrade(l_htStudent);
            GridView1.DataBind();
        }
    }

    /// <summary>
    /// 环节成绩（等级制显示等级名称）
    /// </summary>
    protected string GetMark(object l_oMark)
    {
        // Uses the grade record type table loaded for this batch in Page_Load.
        return TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(m_dtGraderecordType, l_oMark.ToString());
    }

    /// <summary>
    /// 评阅页地址（其代码读取的查询参数）
    /// </summary>
    protected string GetGradeUrl(object l_oStudentCode)
    {
        // The student code, university code and batch code are URL-encoded; the three IDs are
        // passed as they were read.
        return "ThesisTacheGradeAdd.aspx?writebatchid=" + sWriteBatchID + "&writetacheid=" + sWriteTacheID + "&themeid=" + sThemeID
            + "&studentcode=" + Server.UrlEncode(l_oStudentCode.ToString()) + "&UniversityCode=" + Server.UrlEncode(sUniversityCode)
            + "&bname=" + Server.UrlEncode(sBatchCode);
    }

    /// <summary>
    /// 等待审核的自拟题目转到审核页（其代码读取的查询参数）
    /// </summary>
    protected string GetAuditUrl(object l_oStudent)
    {
        DataRowView l_drStudent = (DataRowView)l_oStudent;
        // Only rows whose audit state reads exactly "等待审核" get an audit link; every other row gets
        // an empty link.
        if (l_drStudent["CustomThemeAuditState"].ToString() != "等待审核")
        {
            return "";
        }
        return "AuditCustomTheme.aspx?realname=" + Server.UrlEncode(l_drStudent["realname"].ToString())
            + "&studentcode=" + Server.UrlEncode(l_drStudent["studentcode"].ToString())
            + "&themename=" + Server.UrlEncode(l_drStudent["title"].ToString()) + "&themeid=" + sThemeID
            + "&writebatchid=" + sWriteBatchID + "&writetacheid=" + sWriteTacheID + "&UniversityCode=" + Server.UrlEncode(sUniversityCode);
    }
}
