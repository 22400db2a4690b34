/*
 * Chooses which tab of the student thesis centre opens first. On first load it takes the first
 * apply batch returned for the student and looks up the student's apply record for it. Depending
 * on course state, apply conditions and whether a selection result is issued, it sends the student
 * to view 0 through LinkButton1_Click or to view 2 through LinkButton3_Click. The four link
 * buttons switch views directly, and showTab keeps their CSS classes in step with the active view.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Thesis;


public partial class StudentCenter_Thesis_index : TALRENIX.LMS.WebBase.BasePage
{
     protected string strStudentCode
    {
        get { return (string)ViewState["StudentCode"]; }
        set { ViewState["StudentCode"] = value; }
    }
    /// <summary>
    /// The apply-record table is kept in ViewState, so it must stay serializable, and it adds to
    /// the page size on every postback.
    /// </summary>
    protected DataTable dt
    {//申请前的验证
        get { return (DataTable)ViewState["dt"]; }
        set { ViewState["dt"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        
        if (!Page.IsPostBack)
        {
            // For this one university code, only view 0 can be reached: the other three tabs are
            // hidden and view 0 opens.
            if (WebSession.StudentSchoolInfomation.UniversityCode == "10335")
            {  //该学校只显示论文填报
                LinkButton3.Visible = false;
                LinkButton4.Visible = false;
                LinkButton5.Visible = false;
                LinkButton1_Click(null, null);
                return;
            }
            strStudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            // 获取本科所有申请批次
            StudentThesisLogic logic = new StudentThesisLogic();
            String writebatid = "0";
            DataTable dtapply = logic.GetApplyBatch(WebSession.StudentSchoolInfomation.UniversityCode,strStudentCode);
            if (dtapply == null || dtapply.Rows.Count == 0)
            {
                    LinkButton1_Click(null, null); return;
            }
            // Only the first returned batch is used.
            writebatid = dtapply.Rows[0]["WRITEBATCHID"].ToString();
            dt = logic.StudentApplyInformation(strStudentCode, writebatid);
            // With no apply record for the batch, view 0 opens.
            if (dt.Rows.Count == 0)
            {
                    LinkButton1_Click(null, null);
            }
            else
            {
                if (dt.Rows[0]["coursestat"].ToString() == "02" || dt.Rows[0]["coursestat"].ToString() == "03")
                {//进入作业(课程完成或课程被撤销，都可查看作业)
                    LinkButton3_Click(null, null);
                }
                else
                {
                    // A null condition table sends the student to view 0. Otherwise, whether the
                    // selection result is issued decides between view 0 and view 2.
                    DataTable dtCondition = logic.GetApplyCondition(dt, strStudentCode);
                    if (dtCondition == null)
                    {
                        LinkButton1_Click(null, null);
                    }
                    else
                    {
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        logic = new StudentThesisLogic();
                        ht.Add("WriteBatchID", writebatid);
                        ht.Add("StudentCode", strStudentCode);
                        //判断是否已选中
                        if (!logic.IsSelectedResultIssue(ht))
                        {
                            LinkButton1_Click(null, null);
                        }
                        else
                        {
                            LinkButton3_Click(null, null);
                        }

                    }
                }
               
            }
        }
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 2;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 3;
        showTab(MultiView1.ActiveViewIndex);
    }
    protected void LinkButton5_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 4;
        showTab(MultiView1.ActiveViewIndex);
    }

    //设置tab切换
    private void showTab(int iTab)
    {
        // Views 0, 2, 3 and 4 each have a button. Index 1 has none, so showTab(1) would leave
        // every button in the out style.
        LinkButton1.CssClass = iTab == 0 ? "myCourseNavOver" : "myCourseNavOut";
        LinkButton3.CssClass = iTab == 2 ? "myCourseNavOver" : "myCourseNavOut";
        LinkButton4.CssClass = iTab == 3 ? "myCourseNavOver" : "myCourseNavOut";
        LinkButton5.CssClass = iTab == 4 ? "myCourseNavOver" : "myCourseNavOut";
        MultiView1.ActiveViewIndex = iTab;
    }


}
