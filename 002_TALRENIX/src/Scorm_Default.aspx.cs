/*
 * Sets up the SCORM default page. On the first request it copies the numeric CourseWareID and
 * CourseID query values into view state, so later postbacks read them from the page rather than
 * the URL. On every request it adds a theme stylesheet link to the page header, using the
 * ThemeScormZalsavo sheet when the student's university code is ZJ004. BodyColor gives the markup
 * a background colour that follows the same code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;

public class Scorm_Default : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Literal Literal1;

    #region 公共属性
        
    /// <summary>
    /// Kept in view state, and reads as 0 until a value is stored, because Convert.ToInt32 turns a
    /// null entry into 0.
    /// </summary>
    public int CourseID
    {
        get
        {
            return Convert.ToInt32(ViewState["CourseID"]);
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }

    public int CourseWareID
    {
        get
        {
            return Convert.ToInt32(ViewState["CourseWareID"]);
        }
        set
        {
            ViewState["CourseWareID"] = value;
        }
    }

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            
            if (Request.QueryString["CourseWareID"] != null)
            {
                // int.Parse throws on a non-numeric value, so only whole numbers in the query are
                // accepted.
                CourseWareID = int.Parse(Request.QueryString["CourseWareID"]);
            }

            if (Request.QueryString["CourseID"] != null)
            {
                CourseID = int.Parse(Request.QueryString["CourseID"]);
            }

            if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
            {
                Literal1.Text = "";
            }
        }

        

        string themeCss = "<link href='../App_Themes/ThemeScorm/StyleSheet.css' type='text/css' rel='stylesheet' />";
        if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
        {
            themeCss = "<link href='../App_Themes/ThemeScormZalsavo/StyleSheet.css' type='text/css' rel='stylesheet' />";
        }
        // This runs on postbacks too, because header controls added in code are not restored from
        // view state.
        Page.Header.Controls.Add(new LiteralControl(themeCss));
    }

    /// <summary>
    /// Uses the same university-code test as the stylesheet choice, so the colour and the theme
    /// change together.
    /// </summary>
    public string BodyColor()
    {
        if (WebSession.StudentSchoolInfomation.UniversityCode == "ZJ004")
        {
            return "#e2f7ff";
        }
        return "#e7d9d1";
    }
}
