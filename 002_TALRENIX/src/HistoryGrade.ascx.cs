/*
 * Shows a student's thesis grades for each writing batch. On first load the student code goes into
 * ViewState, the student's batches are bound to ddlWritebatch, and the change handler is called
 * once by hand to load the first batch. That handler fills the title. It fills the final audit
 * mark and memo only when the batch's marks are flagged as issued. It then binds the stage rows
 * after GetMark turns each numeric stage mark into a grade name. Each bound row gets a draft link
 * and a link to its stage settings, and some cells may be blanked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using TALRENIX.LMS.WebBase;
using System.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;

public partial class StudentCenter_Thesis_HistoryGrade : System.Web.UI.UserControl
{
    protected StudentThesisLogic m_StudentApplyInfo = new StudentThesisLogic();
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            lblPrompt.Text = "";
            StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
            strStudentCode = studentSchoolInfo.StudentCode ;
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("StudentCode", strStudentCode);
           DataTable dt=m_StudentApplyInfo.GetStudentHistoryBatch(ht);
           // A null table means the student has no batches, so the drop-down stays unbound and no
           // grades load.
           if (dt == null)
           {
               lblPrompt.Text = "注意：你没有写过毕业论文！！！";
               return;
           }
           else
           {
               lblPrompt.Text = "注意：论文最终成绩以审核成绩为准。！！！";
           }

           ddlWritebatch.DataTextField = "batchcode"; 
           ddlWritebatch.DataValueField = "writebatchid";
           ddlWritebatch.DataSource = dt;
           ddlWritebatch.DataBind();
           // Called with null arguments to load the first batch, because binding the data source
           // raises no SelectedIndexChanged.
           ddlWritebatch_SelectedIndexChanged(null,null);
        }
    }
    protected string strStudentCode
    {
        get { return (string)ViewState["StudentCodeCompose"]; }
        set { ViewState["StudentCodeCompose"] = value; }
    }
    protected void ddlWritebatch_SelectedIndexChanged(object sender, EventArgs e)
    {
         if (ddlWritebatch.SelectedValue==null ||ddlWritebatch.SelectedValue=="")
            {   
                 return; 
            }
         System.Collections.Hashtable ht = new System.Collections.Hashtable();
         ht.Add("StudentCode", strStudentCode);
         ht.Add("WriteBatchID", ddlWritebatch.SelectedValue);
         DataTable dt = m_StudentApplyInfo.GetWriteTache(ht);
         // Cleared first so that marks from the previously selected batch don't stay on screen
         // when this batch has none issued.
         lblAuditMark.Text = "";
         lblAuditMarkMemo.Text = "";
         DataTable dtCompose = m_StudentApplyInfo.GetStudentFinalCompose(ht);
         if (dtCompose != null && dtCompose.Rows.Count > 0)
         {
             lblTitle.Text = dtCompose.Rows[0]["Title"].ToString();
             // The title comes from the first row, but the marks come from the row that matches
             // the selected batch. The filter expression expects writebatchid to be numeric text.
             DataRow[] drSelect = dtCompose.Select(" writebatchid="+ddlWritebatch.SelectedValue);
             //判断成绩是否发布
             if(drSelect!=null && drSelect.Length>0 && drSelect[0]["ismarkissue"].ToString().ToUpper()=="Y")
             {
                lblAuditMark.Text = drSelect[0]["FinalAuditMark"].ToString();
                lblAuditMarkMemo.Text = drSelect[0]["FinalAuditMarkMemo"].ToString();
             }
         }


         if (dt != null && dt.Rows.Count > 0)
         {
             // The grade scale is looked up once, from the first stage row's graderectype, and
             // applied to every row.
             DataTable dtGraderecType = m_StudentApplyInfo.GetGraderecordType(dt.Rows[0]["graderectype"].ToString());
             //将分数转换成评语
             dt.Columns.Add("Mark");
             foreach (DataRow dr in dt.Rows)
             {
                 dr["Mark"] = GetMark(dtGraderecType,dr["tachemark"].ToString());
             }
             
             GridView1.DataSource = dt;
             GridView1.DataBind();
         }
    }
    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        ht.Add("WriteBatchID", ddlWritebatch.SelectedValue);
        ht.Add("WriteTacheID", "0");
        ht.Add("StudentCode", strStudentCode);
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_writetacheid = (Label)e.Row.FindControl("writetacheid");
            Label lbl_studentsubmitsavepath = (Label)e.Row.FindControl("studentsubmitsavepath");
            Label lbl_tacheindex = (Label)e.Row.FindControl("tacheindex");
            if (lbl_studentsubmitsavepath.Text != "")
            {
                e.Row.Cells[8].Text = "<a href='" + HttpUtility.HtmlEncode("Download.aspx?str=" + HttpUtility.UrlEncode(lbl_studentsubmitsavepath.Text) + "&studentcode=" + HttpUtility.UrlEncode(strStudentCode)) + "' target='_blank'>查看稿件</a>";
            }
            else
            {
                e.Row.Cells[8].Text = "";
            }
            // An empty bound cell renders as &nbsp;, so cell 7 is blanked when cell 5 has no
            // value.
            if (e.Row.Cells[5].Text == "&nbsp;")
            {
                e.Row.Cells[7].Text = "";
            }
            //判断是否为最后一个阶段
            System.Data.DataTable dtIndex = m_StudentApplyInfo.GetComposeCourse(ht);
            // The last row of GetComposeCourse gives the final stage's tacheindex. It is fetched
            // again for each data row and must contain at least one row.
            int count = dtIndex.Rows.Count - 1;
            int iIndex = int.Parse(dtIndex.Rows[count]["tacheindex"].ToString());
            if (e.Row.Cells[4].Text != "&nbsp;")
            {
                //是否有成绩发布
                bool isGradeissue = m_StudentApplyInfo.isGradeIssue(ht);
                // Only for the final stage, the score in cell 5 stays hidden until isGradeIssue
                // reports the grades as issued.
                if (lbl_tacheindex.Text.ToString() == iIndex.ToString() && !isGradeissue)
                {
                    e.Row.Cells[5].Text = "";
                }
            }

            // Opens InstallComposeFlow.aspx for this stage, passing the writetacheid and
            // writebatchid that that page reads.
            string url = "\"" + "javascript:openWindowAdd('InstallComposeFlow.aspx?writetacheid=" + lbl_writetacheid.Text +
                               "&writebatchid=" +
                               ddlWritebatch.SelectedValue +
                               "','dialogWidth:780px; dialogHeight:480px; scroll:yes; status:no; scrollbars:yes; dialogHide:yes; help:No;')" +
                               "\"";
            e.Row.Cells[1].Text = "<a href=" + url + ">" + e.Row.Cells[1].Text + "</a>";
        }

    }
    protected string GetEncodeText(string strSource)
    {
        return Server.UrlEncode(strSource);
    }
    //将分数转换为评语
    public string GetMark(DataTable l_dtGraderecType,string l_sMark)
    {
        // A null, empty or &nbsp; mark gives an empty grade, and so does any value int.Parse
        // rejects, such as 85.5.
        if (l_sMark == null || l_sMark == "" || l_sMark == "&nbsp;")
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

        string sRtn = "";
        // With no grade scale, the raw mark text is returned unchanged.
        if (l_dtGraderecType ==null|| l_dtGraderecType.Rows.Count <= 0)
        {
            sRtn = l_sMark;
        }
        else
        {
            // Each row's name is taken before the test. The result is the first row whose
            // percentmark the mark reaches, or the last row's name if none is reached. This works
            // as a band lookup when rows run from the highest percentmark down. With rows 90 'A',
            // 60 'B' and 0 'C', a mark of 75 fails 90, passes 60 and returns 'B'.
            foreach (DataRow dr in l_dtGraderecType.Rows)
            {
                sRtn = dr["name"].ToString();
                if (iMark >= int.Parse(dr["percentmark"].ToString()))
                {
                    break;
                }
            }
        }
        return sRtn;
    }
}
