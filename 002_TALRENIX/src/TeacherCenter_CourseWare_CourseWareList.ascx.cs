/*
 * Lists the courseware for the course given in the query string, two items per row. First it asks
 * a chain of external courseware sources for a course link, in a fixed order, and keeps the first
 * non-empty result. It then loads the local courseware list and pairs the entries into two-column
 * rows. If an external link was found, it takes the first slot. GetUrl is then evaluated for each
 * slot while the list is being bound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.CourseWare;

public partial class TeacherCenter_CourseWare_CourseWareList : System.Web.UI.UserControl
{
    #region ViewState

    /// <summary>
    /// This class name is sent, URL-encoded, as CourseClassName in every link that GetUrl builds.
    /// </summary>
    protected string strCourseClassName = "奥鹏学历";
    public int iCourseID = 0;
    /// <summary>
    /// GetUrl builds an open-page link while this flag is true. While it is false, GetUrl returns
    /// the stored location instead.
    /// </summary>
    protected bool bLog = false;
    #endregion

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, including postbacks. Convert.ToInt32 gives 0 when CourseID is
        // missing and throws when it is not a number.
        iCourseID = Convert.ToInt32(Request.QueryString["CourseID"]);
        getCourseWareList(iCourseID);
    }

    /// <summary>
    /// 获取课件列表
    /// </summary>
    private void getCourseWareList(int CourseID)
    {
        string courseUrl = string.Empty;
        // Each following source is asked only if every earlier source returned null or an empty
        // string, so the order decides which link wins when several sources have one.
        courseUrl = CourseWareInterface.GetDCCourseWareHyLink(CourseID);

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByDG(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByBJSY(CourseID);
        }
        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByBeiYou(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByJNXD(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetBHCourseWare(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetNKCourseWare(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByCM(CourseID);
        }

        if (string.IsNullOrEmpty(courseUrl))
        {
            courseUrl = CourseWareInterface.GetVirexpByZYYY(CourseID);
        }
        
        Rs_e_CoursewareLogic cousewareLogic = new Rs_e_CoursewareLogic();
        DataTable dt = cousewareLogic.GetCoursewareListByCourse(CourseID);
        BindCourseware(courseUrl, dt);
    }

    /// <summary>
    /// 绑定课件
    /// </summary>
    private void BindCourseware(string coursewareUrl, DataTable dt)
    {
        DataTable dtNew = new DataTable();

        dtNew.Columns.Add("CoursewareID", typeof(string));
        dtNew.Columns.Add("CoursewareName", typeof(string));
        dtNew.Columns.Add("CoursewareLocation", typeof(string));
            
        dtNew.Columns.Add("CoursewareID2", typeof(string));
        dtNew.Columns.Add("CoursewareName2", typeof(string));
        dtNew.Columns.Add("CoursewareLocation2", typeof(string));

        string CoursewareID = string.Empty;
        string CoursewareName = string.Empty;
        string CoursewareLocation = string.Empty;
        string CoursewareID2 = string.Empty;
        string CoursewareName2 = string.Empty;
        string CoursewareLocation2 = string.Empty;
        int mod = 0;
        int addi = 0;

        // An external link takes the first slot with id "-1" and its URL as the name. addi then
        // shifts the pairing by one, so the first local item goes into the second column.
        if (!string.IsNullOrEmpty(coursewareUrl))
        {
            CoursewareID = "-1";
            CoursewareName = coursewareUrl;
            addi++;
        }

        // With no local items, exactly one row is produced. It holds the external link if there is
        // one, and empty values otherwise. The second id is set to &nbsp;.
        if (dt.Rows.Count == 0)
        {
            DataRow dr1 = dtNew.NewRow();
            dr1["CoursewareID"] = CoursewareID;
            dr1["CoursewareName"] = CoursewareName;
            dr1["CoursewareLocation"] = "";
            dr1["CoursewareID2"] = "&nbsp;";
            dr1["CoursewareName2"] = "";
            dr1["CoursewareLocation2"] = "";
            dtNew.Rows.Add(dr1);
        }
        else
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Example with an external link and local items A, B, C. For i = 0, (0+1) mod 2 is
                // 1, giving the row (-1/link, A). For i = 1, B is held. For i = 2, the row is (B,
                // C). Without a link the rows are (A, B) and then (C, &nbsp;).
                Math.DivRem(i + addi, 2, out mod);
                if (mod == 0)
                {
                    CoursewareID = dt.Rows[i]["CoursewareID"].ToString();
                    CoursewareName = dt.Rows[i]["CoursewareName"].ToString();
                    CoursewareLocation = dt.Rows[i]["Location"].ToString();

                    // When the last item falls into the first column, the row is written with an
                    // empty second column. Otherwise that item would be lost.
                    if (i == dt.Rows.Count - 1)
                    {
                        DataRow dr = dtNew.NewRow();
                        dr["CoursewareID"] = CoursewareID;
                        dr["CoursewareName"] = CoursewareName;
                        dr["CoursewareLocation"] = CoursewareLocation;
                        dr["CoursewareID2"] = "&nbsp;";
                        dr["CoursewareName2"] = "";
                        dr["CoursewareLocation2"] = "";
                        dtNew.Rows.Add(dr);
                    }
                }
                else
                {
                    CoursewareID2 = dt.Rows[i]["CoursewareID"].ToString();
                    CoursewareName2 = dt.Rows[i]["CoursewareName"].ToString();
                    CoursewareLocation2 = dt.Rows[i]["Location"].ToString();

                    DataRow dr = dtNew.NewRow();
                    dr["CoursewareID"] = CoursewareID;
                    dr["CoursewareName"] = CoursewareName;
                    dr["CoursewareLocation"] = CoursewareLocation;
                    dr["CoursewareID2"] = CoursewareID2;
                    dr["CoursewareName2"] = CoursewareName2;
                    dr["CoursewareLocation2"] = CoursewareLocation2;
                    dtNew.Rows.Add(dr);
                }
            }
        }
        // Set right before DataBind, so every GetUrl call made during this binding builds the
        // open-page link rather than returning the location.
        this.bLog = true;
        dlCourseware.DataSource = dtNew;
        dlCourseware.DataBind();
    }

    /// <summary>
    /// 获取网址
    /// </summary>
    /// <param name="coursewsreID"></param>
    /// <param name="coursewareName"></param>
    /// <param name="coursewareLocation"></param>
    /// <returns></returns>
    protected string GetUrl(string coursewsreID, string coursewareName, string coursewareLocation)
    {
        // The "-1" entry is the external course link, and GetUrl returns an empty string for it.
        if (coursewsreID == "-1")
        {
            return "";
        }
        else
        {
            // The course id and the URL-encoded class name are added to the link. The courseware
            // name is inserted exactly as passed in.
            return (bLog ? string.Format("../../CourseWare/OpenCourseWareNew.aspx?coursewareid={0}&courseid={1}&CourseClassName={2}&CourseWareName={3}", coursewsreID, iCourseID.ToString(), Server.UrlEncode(strCourseClassName), coursewareName) : coursewareLocation);
        }
    }
}
