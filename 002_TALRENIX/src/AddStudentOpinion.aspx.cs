/*
 * Lets the logged-in student view and save one opinion for an assist record: a level picked from a
 * drop-down plus free text. The record is identified by the assistid and assistapplyid request
 * parameters. On first load, Page_Load copies those and the student code into ViewState. InitData
 * and btnApply_Click read them back on every later postback. InitData fills the level list and
 * prefills any stored opinion. btnApply_Click sends the form through SetOpinion, then reloads the
 * form.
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
using TALRENIX.LMS.DataAccess.Oracle.Assist;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;

  
public partial class StudentCenter_Assist_AddStudentOpinion : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Kept in ViewState so that postbacks reuse the values captured on first load instead
            // of reading the request again.
            ViewState["studentcode"] = WebSession.StudentSchoolInfomation.StudentCode;
            ViewState["assistid"] = Request.Params["assistid"];
            ViewState["assistapplyid"] = Request.Params["assistapplyid"];
            InitData();
        }
    }
    private void InitData()
    {
        TALRENIX.LMS.DataAccess.Oracle.Assist.Assist oAssist = new TALRENIX.LMS.DataAccess.Oracle.Assist.Assist();
        DataTable dtResult = oAssist.GetOpinionLevel();
        if (dtResult != null)
        {
            ddlOpinionLevel.DataSource = dtResult;
            ddlOpinionLevel.DataTextField = "opinionname";
            ddlOpinionLevel.DataValueField = "opinionlevel";
            ddlOpinionLevel.DataBind();
        }
        dtResult.Reset();

        // Inserted after DataBind so the "0" placeholder sits at index 0, which btnApply_Click
        // treats as no level chosen.
        ddlOpinionLevel.Items.Insert(0, new ListItem("请选择", "0"));

        dtResult = oAssist.GetOpinion(ViewState["studentcode"].ToString(), ViewState["assistid"].ToString(), ViewState["assistapplyid"].ToString());

        // The form is prefilled only when exactly one stored opinion comes back; zero or several
        // rows leave the defaults.
        if (dtResult != null && dtResult.Rows.Count == 1)
        {
            ddlOpinionLevel.SelectedValue = dtResult.Rows[0]["opinionlevel"].ToString();
            txtOpinionContent.Text = dtResult.Rows[0]["opinioncontent"].ToString();
        }

    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("../TeachingQuery/StudentAssistOpinion.aspx");
    }
    protected void btnApply_Click(object sender, EventArgs e)
    {
        // The save is rejected only when both the text and the level are empty. Text with the
        // placeholder level still goes through and saves level "0".
        if (txtOpinionContent.Text.Trim() == "" && ddlOpinionLevel.SelectedIndex==0)
        {
            // The script shows the message, then reloads the parent of the window that opened this
            // page.
            Response.Write("<script language=javascript>alert('请选择一个评价等级或填写评价内容！');window.opener.parent.document.location.reload();</script>");
            // Rebinds the level list and puts any stored opinion back into the form before
            // returning.
            InitData();
            return;
        }
        TALRENIX.LMS.DataAccess.Oracle.Assist.Assist oAssist = new TALRENIX.LMS.DataAccess.Oracle.Assist.Assist();
        Hashtable ht = new Hashtable();
        ht.Add("v_studentcode", ViewState["studentcode"].ToString());
        ht.Add("v_assistid", ViewState["assistid"].ToString());
        ht.Add("v_assistapplyid",ViewState["assistapplyid"].ToString());
        ht.Add("v_opinionlevel", ddlOpinionLevel.SelectedItem.Value);
        ht.Add("v_opinioncontent", txtOpinionContent.Text);
        bool bo = oAssist.SetOpinion(ht);

        if(bo)
            Response.Write("<script language=javascript>alert('填写成功！');window.opener.parent.document.location.reload();</script>");
        else
            Response.Write("<script language=javascript>alert('填写失败！');window.opener.parent.document.location.reload();</script>");
        // Reloads what is now stored, so the form shows the saved level and text.
        InitData();
    }
}
