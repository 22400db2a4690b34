/*
 * Shows the signed-in teacher's courses in a grid, three courses per row. On the first request the
 * teacher is stored in ViewState. A course dictionary is fetched only to check that the teacher
 * has any courses. The course table is then fetched and reshaped by getCourseList before binding.
 * Postbacks rebuild nothing, so the grid keeps its view state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public partial class TeacherCenter_Controls_TeacherCourse : System.Web.UI.UserControl
{
    #region ViewState
    private TeacherBaseInfo Teacher
    {
        get
        {
            // Holds the value set in Page_Load on the first request. It is read back from
            // ViewState after that.
            return (TeacherBaseInfo)ViewState["Teacher"];
        }
        set
        {
            ViewState["Teacher"] = value;
        }
    }
    #endregion

    #region private Method
    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Teacher = WebSession.Teacher;
            int iTeacherID = Teacher.TeacherID;

            TeacherCourseLogic courseLogic = new TeacherCourseLogic();

            Dictionary<int, string> dic = courseLogic.getDropdownCourseListByTeacherID(iTeacherID);
            // The dictionary is used only for its count. If the teacher has no courses, the grid
            // is never bound.
            if (dic.Count > 0)
            {
                getTeacherCourseList(iTeacherID, "01");
            }
        }
    }

    /// <summary>
    /// 授课班级
    /// </summary>
    private void getTeacherCourseList(int iTeacherID, string strUserRoleCode)
    {
        StringBuilder sbHtml = new StringBuilder();

        TeacherCourseLogic teacherCourseLogic = new TeacherCourseLogic();

        DataTable dtCourse = new DataTable();
        // Both branches make the same call, so the role code passed in does not change the result.
        if (strUserRoleCode == "01")
        {
            dtCourse = teacherCourseLogic.getCourseListByTeacherID(iTeacherID, 0);
        }
        else
        {
            dtCourse = teacherCourseLogic.getCourseListByTeacherID(iTeacherID, 0);
        }

        // When there are no rows, the method returns without binding, so the grid keeps whatever
        // it already had.
        if (dtCourse.Rows.Count > 0)
        {
            TeacherCourse.DataSource = getCourseList(dtCourse);
            TeacherCourse.DataBind();
        }
        else
        {
            return;
        }
    }

    private DataTable getCourseList(DataTable dt)
    {
        DataTable dtNew = new DataTable();

        dtNew.Columns.Add("CourseID0", typeof(string));
        dtNew.Columns.Add("CourseName0", typeof(string));
        dtNew.Columns.Add("StudentNum0", typeof(string));

        dtNew.Columns.Add("CourseID1", typeof(string));
        dtNew.Columns.Add("CourseName1", typeof(string));
        dtNew.Columns.Add("StudentNum1", typeof(string));

        dtNew.Columns.Add("CourseID2", typeof(string));
        dtNew.Columns.Add("CourseName2", typeof(string));
        dtNew.Columns.Add("StudentNum2", typeof(string));

        int mod = 0;
        // This first row is replaced when i = 0 and is never added. Each later row is added only
        // when the next one starts, or at the last course.
        DataRow dr = dtNew.NewRow();
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // mod is the column (0, 1 or 2) for this course. It picks the suffix of the column
            // names being filled.
            Math.DivRem(i, 3, out mod);
            if (mod == 0)
            {
                if (i > 0)
                {
                    dtNew.Rows.Add(dr);
                }
                dr = dtNew.NewRow();
            }
            dr[String.Format("CourseID{0}", mod)] = dt.Rows[i]["CourseID"].ToString();
            dr[String.Format("CourseName{0}", mod)] = dt.Rows[i]["CourseName"].ToString();
            dr[String.Format("StudentNum{0}", mod)] = dt.Rows[i]["StudentNum"].ToString();

            // The last course pads the unused columns to its right with &nbsp; and adds the row.
            // For example, with 4 courses the rows are (c1, c2, c3) and (c4, &nbsp;, &nbsp;). With
            // 3 courses no padding is added.
            if (i == dt.Rows.Count - 1)
            {
                for (int j = 2; j > mod; j--)
                {
                    dr[String.Format("CourseID{0}", j)] = "&nbsp;";
                    dr[String.Format("CourseName{0}", j)] = "&nbsp;";
                    dr[String.Format("StudentNum{0}", j)] = "&nbsp;";
                }
                dtNew.Rows.Add(dr);
            }
        }

        // An empty input gives a table with columns and no rows.
        return dtNew;
    }

    protected string getTitle(string MainHead)
    {
        // Shortens the heading with BasePage.MutiSubString using the limit 20.
        return BasePage.MutiSubString(MainHead, 20);
    }

    #endregion
}
