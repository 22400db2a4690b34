/*
 * Renders one course class as a heading link plus a short list of its open courses, with a footer
 * link to the full list when the class has more than five. The hosting page must set ClassCode and
 * ClassName before this control's Page_Load runs. Page_Load builds the links from those values,
 * fetches the class's courses and binds either the whole table or its first five rows to
 * RepeaterCourse.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.OpenCourse;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.OpenCourse;


public partial class StudentCenter_p_learning_Control_CourseClass : System.Web.UI.UserControl
{

   

    private string _ClassCode;

    public string ClassCode
    {
        get { return _ClassCode; }
        set { _ClassCode = value; }
    }

    private string _ClassName;

    public string ClassName
    {
        get { return _ClassName; }
        set { _ClassName = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        LiteralClass.Text = string.Format("<a href=\"OpenCourseList.aspx?CourseClassCode={1}&CourseClassName={0}\" target=\"mainFrame\">专题：{2}</a>", Server.UrlEncode(_ClassName), _ClassCode, Server.HtmlEncode(_ClassName));

        // Cleared first so the footer link appears only on the branch that shortens the list.
        LiteralMore.Text = "";


        OpenCourseLogic ocl = new OpenCourseLogic();
        DataTable dtCourse = ocl.GetOpenCourseListByOpenCourseClassCode(_ClassCode);
   

        // 超过5行时，显示｛更多..｝按钮
        if (dtCourse.Rows.Count <= 5)
        {

            RepeaterCourse.DataSource = dtCourse;

        }
        else
        {

            // Example: a class with 8 courses binds rows 0 to 4 and gets the footer link, while a
            // class with exactly 5 takes the first branch, binds all 5 and gets no footer.
            RepeaterCourse.DataSource = getTop5OpenCourse(dtCourse);

            LiteralMore.Text = string.Format("<tfoot><tr><td colspan=2><a href=\"OpenCourseList.aspx?CourseClassCode={0}&CourseClassName={1}\" target=\"mainFrame\">更多...</a></td></tr></tfoot>", _ClassCode, Server.UrlEncode(_ClassName));

        }

        RepeaterCourse.DataBind();




    }



    /// <summary>
    /// Copies up to five DataRowView items from the table's default view, in view order, into a
    /// list the repeater can bind.
    /// </summary>
    private ArrayList getTop5OpenCourse(DataTable dt)
    {
        ArrayList items = new ArrayList();

        for (int i = 0; i < 5 && i < dt.DefaultView.Count; i++)
        {

            items.Add(dt.DefaultView[i]);

        }


        return items;
    }
}
