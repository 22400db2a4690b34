/*
 * Shows a student's thesis title and author together with the teacher's review comments for one
 * writing stage. Each request takes the student from the session and the batch from the query
 * string and keeps both in ViewState. On first load, SetFormValue fills the header, and each row
 * from GetWriteTacheEachComment is turned into an HTML table by CreateCommentTable and appended to
 * lblTable. GetMark turns a numeric mark into a grade name.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Thesis_ThesisComment : TALRENIX.LMS.WebBase.BasePage
{
    protected StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();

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

    /// <summary>
    /// Taken from the writebatchid query string; SetFormValue and CreateCommentTable read the same
    /// ViewState key directly.
    /// </summary>
    protected string strWriteBatch
    {
        get
        {
            return (string)this.ViewState["WriteBatch"];
        }
        set
        {
            this.ViewState["WriteBatch"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Assigned before the IsPostBack test, so both values are refreshed from the session and
        // query string on every request.
        strStudentCode = WebSession.StudentSchoolInfomation.StudentCode;
        strWriteBatch = this.Request.QueryString["writebatchid"];
        if (!Page.IsPostBack)
        {
            Hashtable ht = new Hashtable();
            ht.Add("WriteBatchID", strWriteBatch);
            ht.Add("StudentCode", strStudentCode);
            ht.Add("WriteTacheID", Request.QueryString["writetacheid"]);

            {
                lbltachename.Text = HttpUtility.HtmlEncode(this.Request.QueryString["tachename"]);

                SetFormValue();
          
            //根据老师评阅次数显示数据
            DataTable dtEach = m_StudentApplyInfo.GetWriteTacheEachComment(ht);
            // lblTable is cleared first; the tables are then appended in the order the rows come
            // back.
            int count = dtEach.Rows.Count;
            lblTable.Text = "";
            //教师评阅信息
            for (int i = 0; i < count; i++)
            {
                string sComment = CreateCommentTable(dtEach.Rows[i]);
                lblTable.Text = lblTable.Text + sComment;
            }
            }
        }

    }
    /// <summary>
    /// Returns early when no compose row exists, leaving the labels and the custom-theme panel as
    /// the markup defines them.
    /// </summary>
    private void SetFormValue()
    {
        Hashtable ht = new Hashtable();
        ht.Add("WriteBatchID", this.ViewState["WriteBatch"].ToString());
        ht.Add("StudentCode", this.ViewState["StudentCode"].ToString());
        DataTable dtEach = m_StudentApplyInfo.GetStudentCompose(ht);
        if (dtEach == null || dtEach.Rows.Count == 0)
            return;
        lblTitle.Text = dtEach.Rows[0]["Title"].ToString();
        lblTrueName.Text = dtEach.Rows[0]["TrueName"].ToString();

        //显示否显示可选自拟题目
        string openFlag = m_TeacherLogic.GetThesisBatch(strWriteBatch).Rows[0]["isOpenCustomTitle"].ToString();
        if (openFlag == "0")
        {
            showCustomThesisTheme.Visible = true;
            this.lblCustomThesisTheme.Text = dtEach.Rows[0]["customthesistheme"].ToString();
        }
        else
        {
            showCustomThesisTheme.Visible = false;
        }

    }

    /// <summary>
    /// Rows whose maxNum is "Y" always give a review table, preceded by a download notice when
    /// teacherreadsavepath is set; other rows give a table only when the remark is non-empty, and
    /// an empty string otherwise.
    /// </summary>
    private string CreateCommentTable(DataRow l_drWriteTache)
    {
        string maxNum = l_drWriteTache["maxNum"].ToString();
        string tachename = HttpUtility.HtmlEncode(l_drWriteTache["tachename"].ToString());
        string finallySubmitTime = l_drWriteTache["finallysubmittime"].ToString();
        string teacherRemarkTime = l_drWriteTache["teacherremarktime"].ToString();
        string tacheIndex = l_drWriteTache["tacheindex"].ToString();//环节顺序
        // The mark is shown through GetMark, using the grade table for this row's graderectype.
        string tacheMark = GetMark(m_StudentApplyInfo.GetGraderecordType(l_drWriteTache["graderectype"].ToString()), l_drWriteTache["tachemark"].ToString());//环节成绩
        string sDownload = "";//下载链接地址

        Hashtable htInfo = new Hashtable();
        htInfo.Add("WriteBatchID", this.ViewState["WriteBatch"].ToString());

        string htmlBody = "";
        if (maxNum == "Y")
        {
            htmlBody = "";
            if (l_drWriteTache["teacherreadsavepath"].ToString() != "")
            {
                // The path and the student code are URL-encoded into the query, then the whole
                // link is HTML-encoded for the attribute.
                sDownload = "<a href='" + HttpUtility.HtmlEncode("Download.aspx?str=" + HttpUtility.UrlEncode(l_drWriteTache["teacherreadsavepath"].ToString()) + "&studentcode=" + HttpUtility.UrlEncode(strStudentCode)) + "' target='_blank'>点击下载</a>";
                htmlBody += "<Table class=\"fourColTab\"><tr><td colspan='3' style='color:Red;text-align:center;'>评阅稿件</td></tr><tr><td colspan='3' style='text-align:center;'><asp:Label ID=\"lbl\" runat=\"server\">老师在评阅时给你提供了稿件修改建议，请 " + sDownload + "</asp:Label></td></tr></Table><br/>";
            }
            string teacherRemark = HttpUtility.HtmlEncode(l_drWriteTache["teacherremark"].ToString()); ;
            htmlBody = htmlBody + "<Table class=\"twoColTab\"><tr><td colspan='3'  style='color:Red;text-align:center;'>第" + l_drWriteTache["READWRITENUM"].ToString() + "次评阅(" + tachename + ")</td></tr><tr><th>提交日期</th><td>"
              + finallySubmitTime + "</td></tr><tr><th>评语日期</th><td>" + teacherRemarkTime
              + "</td></tr><tr><th>环节成绩</th><td>" + tacheMark + "</td></tr><tr><th>教师评语</th><td>"
              + teacherRemark + "</td></tr></Table><br/>";

        }
        else
        {
            string teacherRemark = HttpUtility.HtmlEncode(l_drWriteTache["teacherremark"].ToString());
            if (teacherRemark != "")
            {
                htmlBody = "<Table class=\"twoColTab\" width=\"400px\"><tr><td colspan='3' style='color:Red;text-align:center;'>第" + l_drWriteTache["READWRITENUM"].ToString() + "次评阅(" + tachename + ")</td></tr><tr><th>提交日期</th><td>"
                    + finallySubmitTime + "</td></tr><tr><th>评语日期</th><td>" + teacherRemarkTime
                    + "</td></tr><tr><th>环节成绩</th><td>" + tacheMark + "</td></tr><tr><th>教师评语</th><td>"
                    + teacherRemark + "</td></tr></Table><br/>";
            }
        }
        return htmlBody;
    }


    /// <summary>
    /// Null, empty, "&amp;nbsp;" or non-integer marks give "". With no grade rows, the mark text is
    /// returned as it is. Otherwise the rows are walked in order, keeping each name until the first
    /// row whose percentmark is at or below the mark. For rows A 90, B 75, C 60, a mark of 80 gives
    /// B, and a mark of 50 matches none and gives the last name, C, so the result depends on row
    /// order.
    /// </summary>
    public static string GetMark(DataTable l_dtGraderecType, string l_sMark)
    {
        if (l_sMark==null || l_sMark == "" || l_sMark == "&nbsp;")
        {
            return "";
        }
        int iMark;
        try
        {
            iMark = int.Parse(l_sMark);
        }
        catch
        {   
            return "";
        }
        string sMark = "";

        if (l_dtGraderecType == null || l_dtGraderecType.Rows.Count <= 0)
        {
            sMark = l_sMark;
        }
        else
        {
            foreach (DataRow dr in l_dtGraderecType.Rows)
            {
                sMark = dr["name"].ToString();
                if (iMark >= int.Parse(dr["percentmark"].ToString()))
                {
                    break;
                }
            }
        }

        return sMark;
    }




}
