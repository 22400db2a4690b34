/*
 * Lists the courseware of one course, given by the CourseID query value, two items per row. On
 * first load it stores the ID in view state, shows the course name, records a click for the
 * current student and then binds the courseware list. A missing CourseID sends the user to the
 * message page instead. During binding the markup calls GetUrl, which depends on the bLog flag
 * that BindCourseware sets just before DataBind.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_CourseWare_OpenCourseWareList : System.Web.UI.Page
{
    protected string strCourseClassName = "远航学历";
    /// <summary>
    /// Stays false until BindCourseware runs; that switches GetUrl from returning the raw location
    /// to building the viewer link.
    /// </summary>
    protected bool bLog = false;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (Request.QueryString["CourseID"] != null)
            {
                //获取课程名并打印
                try
                {
                    // Convert.ToInt32 throws on a non-numeric value, which lands in the catch and
                    // goes to the error message page.
                    ViewState["CourseID"] = Convert.ToInt32(Request.QueryString["CourseID"]);
                    Tb_e_CourseLogic courseObj = new Tb_e_CourseLogic();
                    lblCourseName.Text = courseObj.GetCourseNameByCourseID(Convert.ToInt32(ViewState["CourseID"]));

                }
                catch (Exception er)
                {
                    GotoError("参数类型错误：" + er.Message);
                }
                // Both calls read the course ID back from view state rather than from the query
                // string.
                SetCourseClick(Convert.ToInt32(ViewState["CourseID"]));
                GetCourseWareList(Convert.ToInt32(ViewState["CourseID"]));
            }
            else
            {
                GotoError("参数错误：请提供页面参数[课程编号]");
            }
        }
    }
    #region 添加课程点击记录
    /// <summary>
    /// 添加课程点击记录
    /// </summary>
    /// <param name="iCourseID"></param>
    private void SetCourseClick(int iCourseID)
    {
        // Writes one click record for the session student with the current time, through the same
        // StudentCourseClickLogic class that the recent-course control queries.
        StudentCourseClick studentCourseObj = new StudentCourseClick();
        studentCourseObj.CourseID = iCourseID;
        studentCourseObj.StudentID = TALRENIX.LMS.WebBase.WebSession.Student.StudentID;
        studentCourseObj.CreateTime = DateTime.Now;

        StudentCourseClickLogic stuCourseObj = new StudentCourseClickLogic();
        stuCourseObj.Add(studentCourseObj);
    }

    #endregion
    #region 加载课件
    private void GetCourseWareList(int iCourseID)
    {
        Rs_e_CoursewareLogic rs_e_CoursewareObj = new Rs_e_CoursewareLogic();
        DataTable dt = rs_e_CoursewareObj.GetCoursewareListByCourse(iCourseID);
        BindCourseware(dt);
    }


    #endregion
    #region 拼装课件
    #region 绑定
    /// <summary>
    /// 绑定
    /// </summary>
    private void BindCourseware(DataTable dt)
    {
        // Folds the source rows into pairs: an even index is held in the left-hand variables, and
        // the following odd index writes a row holding both. For source rows A, B, C the result is
        // (A, B) and then (C, "&nbsp;"), because a last row at an even index is written alone with
        // an empty right half. An empty source gives an empty table.
        DataTable newTable = new DataTable();
        newTable.Columns.Add("CoursewareID", typeof(string));
        newTable.Columns.Add("CoursewareName", typeof(string));
        newTable.Columns.Add("CoursewareLocation", typeof(string));
        newTable.Columns.Add("CoursewareID2", typeof(string));
        newTable.Columns.Add("CoursewareName2", typeof(string));
        newTable.Columns.Add("CoursewareLocation2", typeof(string));
        string coursewareID = string.Empty;
        string coursewareName = string.Empty;
        string coursewareLocation = string.Empty;
        string coursewareID2 = string.Empty;
        string coursewareName2 = string.Empty;
        string coursewareLocation2 = string.Empty;

        int remainder = 0;//余数



        for (int i = 0; i < dt.Rows.Count; i++)
        {
            Math.DivRem(i, 2, out remainder);
            if (remainder == 0)
            {
                coursewareID = dt.Rows[i]["CoursewareID"].ToString();
                coursewareName = dt.Rows[i]["CoursewareName"].ToString();
                coursewareLocation = dt.Rows[i]["Location"].ToString();
                if (i == dt.Rows.Count - 1)
                {
                    DataRow newRow = newTable.NewRow();
                    newRow["CoursewareID"] = coursewareID;
                    newRow["CoursewareName"] = coursewareName;
                    newRow["CoursewareLocation"] = coursewareLocation;
                    newRow["CoursewareID2"] = "&nbsp;";
                    newRow["CoursewareName2"] = "";
                    newRow["CoursewareLocation2"] = "";
                    newTable.Rows.Add(newRow);

                }

            }
            else
            {
                coursewareID2 = dt.Rows[i]["CoursewareID"].ToString();
                coursewareName2 = dt.Rows[i]["CoursewareName"].ToString();
                coursewareLocation2 = dt.Rows[i]["Location"].ToString();
                DataRow newRow = newTable.NewRow();
                newRow["CoursewareID"] = coursewareID;
                newRow["CoursewareName"] = coursewareName;
                newRow["CoursewareLocation"] = coursewareLocation;
                newRow["CoursewareID2"] = coursewareID2;
                newRow["CoursewareName2"] = coursewareName2;
                newRow["CoursewareLocation2"] = coursewareLocation2;
                newTable.Rows.Add(newRow);

            }
        }



        // Set before DataBind so that GetUrl, evaluated while the items bind, builds viewer links.
        bLog = true;
        dlCourseware.DataSource = newTable;
        dlCourseware.DataBind();
    }

    #endregion

    /// <summary>
    /// 客户端调用获取超链接地址
    /// </summary>
    /// <returns></returns>
    protected string GetUrl(string coursewsreID, string coursewareName, string coursewareLocation)
    {
        // An ID of "-1" yields an empty link. Otherwise, after binding, the link points to
        // OpenCourseWareNew.aspx with the course ID from view state and an empty class name, and
        // the courseware name goes in unencoded.
        if (coursewsreID == "-1")
        {
            return "";
        }
        else
            return bLog ?  string.Format("../../CourseWare/OpenCourseWareNew.aspx?coursewareid={0}&courseid={1}&CourseClassName={2}&CourseWareName={3}", coursewsreID, ViewState["CourseID"].ToString(), "", coursewareName) : coursewareLocation;

    }
    #endregion

    private void GotoError(string strMsg)
    {
        WebUtility.ShowMessagePage(strMsg);
    }
}
