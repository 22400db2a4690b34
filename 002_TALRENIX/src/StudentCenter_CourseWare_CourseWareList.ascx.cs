/*
 * User control that lists a course's courseware two per row, with an optional external lab link
 * placed first. On every request Page_Load reads CourseID from the query string. Unless
 * PassedCourse is set, it picks the external link by the student's university code. It then loads
 * the course's courseware and binds both through BindCourseware, and afterwards hides the list and
 * shows the tip panel inside a fixed time window. GetUrl and ConfirmOtherCourseware are called
 * from the item template and tell the external entry apart by its ID "-1".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessEntities.Course;
using System.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.Teaching;
using Open.Security.Provider;

public partial class StudentCenter_CourseWare_CourseWareList : System.Web.UI.UserControl
{
    /// <summary>
    /// Sent URL-encoded as CourseClassName in every viewer link that GetUrl builds.
    /// </summary>
    protected string strCourseClassName = "远航学历";
    //课程分类名
    public int iCourseID = 0;
    //课程ID
    protected bool bLog = false;
    /// <summary>
    /// Initialised from the session when the control instance is created, so the session must
    /// already hold the student's school information by then.
    /// </summary>
    public string UniversityCode = WebSession.StudentSchoolInfomation.UniversityCode;  

    /// <summary>
    /// The first read stores false in view state, so an unset flag means the external link is
    /// looked up.
    /// </summary>
    public bool PassedCourse
    {
        get
        {
            if (ViewState["PassedCourse"] == null)
            {
                ViewState["PassedCourse"] = false;
            }
            return Convert.ToBoolean(ViewState["PassedCourse"]);
        }
        set { ViewState["PassedCourse"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //虚拟实验室
        iCourseID = Convert.ToInt32(Request.QueryString["CourseID"]);
        getCourseWareList(iCourseID);
         
        // Between the two literal timestamps, compared with the server's local clock, the list is
        // hidden and the tip shown; the list has been bound above either way.
        if (
            (DateTime.Now >= Convert.ToDateTime("2012-01-08 09:00:00"))
            &&
            (DateTime.Now < Convert.ToDateTime("2012-01-09 09:00:00")))
        {
            this.tip.Style.Add("display", "block");
            this.dlCourseware.Visible = false;
            //当前时间大于刚开放的时间之间小于结束服务时间
        }
        else
        {
            tip.Style.Add("display", "none");
            dlCourseware.Visible = true;
        }
        
    }

    #region 加载课件,根据learningguideIDt
    private void getCourseWareList(int CourseID)
    {
        string link = string.Empty;       

        if (!PassedCourse)
        {
            //获取实验课件
            StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;
            string strUniversityCode = studentSchoolInfo.UniversityCode;
            // Each university code chooses its own source for the external link, and two codes
            // send one specific course ID to GetCourseWareByDCYG instead. "99999" and unlisted
            // codes pick nothing here.
            switch (strUniversityCode)
            {
                case "10173":
                    link = CourseWareInterface.GetDCCourseWareHyLink(CourseID);
                    break;
                case "10141":
                    link = CourseWareInterface.GetVirexpByDG(CourseID);
                    // Checks the field iCourseID, which Page_Load has set to the same value as the
                    // CourseID argument, and points the lab button at a fixed external link with
                    // the course ID appended.
                    if (this.iCourseID == 4760)
                    {
                        lBtnVirExp.Text = "建筑材料学精品课程";
                        this.lBtnVirExp.NavigateUrl = string.Format("http://sso.portal.example/sso/direct_login.jsp?userName={0}&CourseID={1}", "guest001", iCourseID);
                        this.lBtnVirExp.Target = "_blank";
                        
                    }
                    break;
                case "99999":
                    break;
                case "21414":
                    link = CourseWareInterface.GetVirexpByBJSY(CourseID);
                    break;
                case "10013":
                    link = CourseWareInterface.GetVirexpByBeiYou(CourseID);
                    break;
                case "10613":
                    if (CourseID == 38319)
                    {
                        link = CourseWareInterface.GetCourseWareByDCYG(CourseID);
                    }
                    else
                    {
                        link = CourseWareInterface.GetVirexpByJNXD(CourseID);
                    }
                    break;
                case "10048":
                    link = CourseWareInterface.GetVirexpByDG(CourseID);
                    break;
                case "10033":
                    if (CourseID == 79999)
                    {
                        link = CourseWareInterface.GetCourseWareByDCYG(CourseID);
                    }
                    else
                    {
                        link = CourseWareInterface.GetVirexpByCM(CourseID);
                    }
                    break;
                case "10055":
                    link = CourseWareInterface.GetNKKJSYCourseWare(CourseID);
                    break;
                case "10046":
                    link = CourseWareInterface .GetVirexpByZYYY (CourseID );
                    break;
                default:
                    break;
            }
            // Any empty result, whether from a branch that found nothing or from a code with no
            // branch, falls back to GetCourseWareByDCYG.
            if (string.IsNullOrEmpty(link))
            {
                link = CourseWareInterface.GetCourseWareByDCYG(CourseID);
            }
        }


        Rs_e_CoursewareLogic rs_e_CoursewareObj = new Rs_e_CoursewareLogic();
        DataTable dt = rs_e_CoursewareObj.GetCoursewareListByCourse(CourseID);
        // When PassedCourse is true the link stays empty, so only the database courseware is
        // shown.
        BindCourseware(link, dt);

    }

    #endregion

    #region 拼装课件
    #region 绑定
    /// <summary>
    /// 绑定
    /// </summary>
    private void BindCourseware(string coursewareUrl, DataTable dt)
    {
        // Pairs rows two per output row, as in a two-column list. A non-empty coursewareUrl takes
        // the first slot, with ID "-1" and the URL as its name, and rowCount shifts the parity by
        // one. With a link L and rows A, B: i=0 gives (0+1)%2=1 and writes (L, A); i=1 gives 0
        // and, being last, writes (B, "&nbsp;"). Without a link the same rows give (A, B).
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
        int rowCount = 0;

        if (!string.IsNullOrEmpty(coursewareUrl))
        {
            coursewareID = "-1";
            coursewareName = coursewareUrl;
            rowCount++;
        }
        // With no courseware a single row is still written: the external entry if there is one,
        // otherwise empty strings, with a blank right half.
        if (dt.Rows.Count == 0)
        {
            DataRow newRow = newTable.NewRow();
            newRow["CoursewareID"] = coursewareID;
            newRow["CoursewareName"] = coursewareName;
            newRow["CoursewareLocation"] = "";
            newRow["CoursewareID2"] = "&nbsp;";
            newRow["CoursewareName2"] = "";
            newRow["CoursewareLocation2"] = "";
            newTable.Rows.Add(newRow);
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Math.DivRem(i + rowCount, 2, out remainder);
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
        }
        // Set before DataBind so that GetUrl builds viewer links while the template binds.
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
        // The external entry gets an empty link here because its URL travels in the name column.
        // Other items get a viewer link carrying the iCourseID field and the encoded class name,
        // with the courseware name unencoded.
        if (coursewsreID == "-1")
        {
            return "";
        }
        else
            return bLog ? string.Format("../../CourseWare/OpenCourseWareNew.aspx?coursewareid={0}&courseid={1}&CourseClassName={2}&CourseWareName={3}", coursewsreID, iCourseID.ToString() ,Server.UrlEncode(strCourseClassName),coursewareName ) : coursewareLocation;
    }
    /// <summary>
    /// 客户端调用获取判断是否是外链
    /// </summary>
    /// <param name="coursewsreID"></param>
    /// <returns></returns>
    protected bool ConfirmOtherCourseware(string coursewsreID)
    {
        // True only for the "-1" marker that BindCourseware gives the external link entry.
        if (coursewsreID == "-1")
        {
            return true;
        }
        else
            return false;
    }
    #endregion
}
