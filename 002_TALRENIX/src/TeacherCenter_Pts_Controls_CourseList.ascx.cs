/*
 * Fills a checkbox list with the signed-in teacher's courses in the batch named by the BatchId
 * query string, and wires a select-all box. The host can re-fill the list with RefreshPage and
 * read the checked CourseIDs with GetChoosedCourseList. BatchId is set only on the first request
 * that has the parameter and then lives in view state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Pts;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Pts_Controls_CourseList : System.Web.UI.UserControl
{
    /// <summary>
    /// Reads 0 when the query string gave no BatchId, and InitCourseList then queries with 0.
    /// </summary>
    private int BatchId
    {
        set
        {
            ViewState["BatchId"] = value;
        }
        get
        {
            if (ViewState["BatchId"] == null)
            {
                ViewState["BatchId"] = 0;
            }
            return (int)ViewState["BatchId"];
        }
    }

    public string CourseChooseListString
    {
        get
        {
            if (ViewState["CourseChooseListString"] == null)
            {
                ViewState["CourseChooseListString"] = string.Empty;
            }
            return (string)(ViewState["CourseChooseListString"]);
        }
        set
        {
            ViewState["CourseChooseListString"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The list is filled only on the first request. Postbacks keep the items and their checked
        // states from the list's own state.
        if (!IsPostBack && Request.QueryString["BatchId"]!=null)
        {
            BatchId = Int32.Parse(Request.QueryString["BatchId"]);
            InitCourseList();
        }
    }

    private void InitCourseList()
    {
        Tb_r_PtScoreDetailRateLogic rateLogic = new Tb_r_PtScoreDetailRateLogic();
        int teacherId = WebSession.Teacher.TeacherID;
        DataTable courseList = rateLogic.GeTCourseListByBatchAndTeacher(BatchId, teacherId);
        
        cblCourse.DataSource = courseList;
        cblCourse.DataTextField = "CourseName";
        cblCourse.DataValueField = "CourseID";
        cblCourse.DataBind();
        if (cblCourse.Items.Count > 0)
        {
            // The select-all box gets its SelectAll click handler only when there are courses.
            // With an empty list, clicking it runs no script.
            cbAll.Attributes.Add("OnClick", "SelectAll(this," + cblCourse.ClientID + ")");
        }
    }

    public void RefreshPage()
    {
        InitCourseList();
    }

    /// <summary>
    /// Joins the values of the checked items with commas and no leading comma. For example,
    /// checking CourseIDs 3 and 7 returns "3,7", and checking nothing returns an empty string.
    /// </summary>
    public string GetChoosedCourseList()
    {
        System.Text.StringBuilder strCrsList = new System.Text.StringBuilder();
        int index = 0;
        for (int i = 0; i < cblCourse.Items.Count; i++)
        {
            if (cblCourse.Items[i].Selected)
            {
                if (index == 0)
                {
                    strCrsList.Append(cblCourse.Items[i].Value);

                }
                else
                {
                    strCrsList.Append("," + cblCourse.Items[i].Value);

                }
                index++;
            }
        }
        return strCrsList.ToString();
    }
}
