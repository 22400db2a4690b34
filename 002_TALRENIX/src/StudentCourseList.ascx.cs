/*
 * Shows a student's study overview. On first load it copies the session's student records into
 * ViewState. For one university code it then fills the external-platform link view; for every
 * other code it fills the course view. The course view builds a credit progress bar and a message
 * from a progress row, then lists courses by two status codes, paired two per row by
 * getCourseList. goNorroVikOnline is protected and, given a course ID and term, returns a jump
 * script, a configured URL or an empty string; it reads the same StudentSchoolInfomation that
 * Page_Load sets.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;

public class StudentCenter_Controls_StudentCourseList : System.Web.UI.UserControl
{
    protected MultiView MultiView1;
    protected View View1;
    protected Literal liLevelSpecial;
    protected Literal liTotalScore;
    protected Literal liTip;
    protected Literal liProgress;
    protected Repeater dlInCourse;
    protected Repeater dlEndCourse;
    protected View View2;
    protected Literal LiSpecialityXN;
    protected Literal LiwtUser;

  /// <summary>
  /// Kept in ViewState so the value set on first load is still there on postbacks; the stored type
  /// must be serializable for ViewState to hold it, and the getter returns null until Page_Load has
  /// set it.
  /// </summary>
  protected   StudentBaseInfo Student
    {
      get
        {
            return (StudentBaseInfo)ViewState["Student"];
        }
        set
        {
            ViewState["Student"] = value;
        }
    }
    /// <summary>
    /// Stored in ViewState like Student; both view builders and goNorroVikOnline read level,
    /// speciality, university and batch data from here, so it must be set before any of them runs.
    /// </summary>
    protected StudentSchoolInfo StudentSchoolInfomation
    {
        get
        {
            return (StudentSchoolInfo)ViewState["StudentSchoolInfomation"];
        }
        set
        {
            ViewState["StudentSchoolInfomation"] = value;
        }
    }

    /// <summary>
    /// CSS display value, "block" unless the progress lookup in goCourse throws, when it becomes
    /// "none".
    /// </summary>
    private string processIsShow = "block";
    protected string ProcessIsShow
    {
        get { return processIsShow; }
        set { processIsShow = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request loads data; on postback nothing here runs, and the two properties
        // come back from ViewState.
        if (!IsPostBack)
        {
            Student = TALRENIX.LMS.WebBase.WebSession.Student;
            StudentSchoolInfomation = WebSession.StudentSchoolInfomation;
            string universityCode = StudentSchoolInfomation.UniversityCode;
            // One university code gets the external-platform view (index 1); all other codes get
            // the course view (index 0).
            if (universityCode == "10635")
            {

                goZenvirio();//跳转
                this.MultiView1.ActiveViewIndex = 1;
            }
            else
            {


                goCourse();//显示课程
                this.MultiView1.ActiveViewIndex = 0;
            }
        }
    }


    /// <summary>
    /// 课程
    /// </summary>
    private void goCourse()
    {
        // The names are joined by a non-breaking space entity, which the Literal writes out as
        // HTML.
        liLevelSpecial.Text = new LevelLogic().GetNameById(StudentSchoolInfomation.LevelID) + "&nbsp;"+new SpecialityLogic().GetNameById(StudentSchoolInfomation.SpecialityID);
        string studentcode=StudentSchoolInfomation.StudentCode;
        StudentSelectCourseLogic studentSelectCourseLogic = new StudentSelectCourseLogic();
        Hashtable htStudyProgress = new Hashtable();
        htStudyProgress.Add("StudentCode", studentcode.ToString());//学号
        htStudyProgress.Add("TeachPlanID", StudentSchoolInfomation.TeachPlanID.ToString());//教学计划ID
        DataTable dtStudyProgress = null;
        // Any exception in this block, such as a missing column or a null result, sets
        // ProcessIsShow to "none" and leaves the three progress literals unset; the course lists
        // below still load.
        try
        {
            dtStudyProgress = studentSelectCourseLogic.GetStudentStudyProgress(htStudyProgress);
            // All values start at 0, so with no progress row the first test below is 0 >= 0 and
            // the bar shows 100% with the completed message.
            int TOTALCREDITHOUR = 0, sumcredithour = 0, graduatelowlim = 0, graduatehighlim = 0, studydays = 0;
            // progressPercent stays at 1 in any branch that does not set it, such as the welcome
            // case with no credits earned.
            int progressPercent = 1; int flag2 = 1; int flag3 = 1;
            string textcontent = "";
            if (dtStudyProgress.Rows.Count > 0)
            {
                TOTALCREDITHOUR = Convert.ToInt32(dtStudyProgress.Rows[0]["TOTALCREDITHOUR"]);//已获得学分
                sumcredithour = Convert.ToInt32(dtStudyProgress.Rows[0]["sumcredithour"]);//总学分
                graduatelowlim = Convert.ToInt32(dtStudyProgress.Rows[0]["graduatelowlim"]);//允许毕业最早天数
                graduatehighlim = Convert.ToInt32(dtStudyProgress.Rows[0]["graduatehighlim"]);//允许毕业最晚天数
                studydays = Convert.ToInt32(dtStudyProgress.Rows[0]["studydays"]);//已学天数
            }
            // Earned credits at or above the plan total mean the plan is complete; otherwise the
            // message depends on days studied against the earliest and latest allowed graduation
            // days.
            if (TOTALCREDITHOUR >= sumcredithour)
            {
                progressPercent = 100;
                textcontent = "你已完成教学计划规定总学分！";
            }
            else
            {
                // Days studied beyond the latest allowed day mean study has ended; the bar still
                // shows the share of credits earned.
                if (graduatehighlim < studydays)
                {
                    textcontent = "你的学习已结束！";
                    if (TOTALCREDITHOUR > sumcredithour)
                    {
                        progressPercent = 100;
                    }
                    else
                    {
                        if (sumcredithour != 0)
                        {
                            // Integer division truncates: 30 of 120 credits gives 3000 / 120 =
                            // 25%.
                            progressPercent = TOTALCREDITHOUR * 100 / sumcredithour;
                        }
                        else
                        {
                            progressPercent = 1;//进度条分子等于0，无法显示进度条
                        }
                    }
                }
                else
                {
                    // Past the earliest allowed day but not the latest, the student is marked
                    // behind whatever the credit count.
                    if (graduatelowlim < studydays)
                    {
                        textcontent = "学习进度已落后，请加油！";
                        if (TOTALCREDITHOUR > sumcredithour)
                        {
                            progressPercent = 100;
                        }
                        else
                        {
                            if (sumcredithour != 0)
                            {
                                progressPercent = TOTALCREDITHOUR * 100 / sumcredithour;
                            }
                            else
                            {
                                progressPercent = 1;//进度条分子等于0，无法显示进度条
                            }
                        }
                    }
                    else
                    {
                        // Within the earliest allowed day, no credits earned gives the welcome
                        // message with the bar at its default of 1; otherwise the student's pace
                        // is compared with the required pace.
                        if (TOTALCREDITHOUR == 0)
                        {
                            textcontent = "欢迎选课学习！";
                        }
                        else
                        {
                            if (TOTALCREDITHOUR > sumcredithour)
                            {
                                progressPercent = 100;
                            }
                            else
                            {
                                if (sumcredithour != 0)
                                {
                                    progressPercent = TOTALCREDITHOUR * 100 / sumcredithour;
                                }
                                else
                                {
                                    progressPercent = 1;
                                    //进度条分子等于0，无法显示进度条
                                }
                            }
                            // flag2 is earned credits per day studied and flag3 is required
                            // credits per day up to the earliest graduation day, both multiplied
                            // by 1000 so integer division keeps some precision.
                            if (studydays != 0)
                            {
                                flag2 = TOTALCREDITHOUR * 1000 / studydays;
                            }
                            else
                            {
                                flag2 = 0;
                            }

                            if (graduatelowlim != 0)
                            {
                                flag3 = sumcredithour * 1000 / graduatelowlim;
                            }
                            else
                            {
                                flag3 = 1;
                            }
                            // rate is the percent difference between the two paces: 30 credits in
                            // 100 days gives flag2 = 300, 120 credits over 400 days gives flag3 =
                            // 300, so rate = 0; 45 credits in 100 days gives flag2 = 450 and rate
                            // = 150 * 100 / 300 = 50, the top band.
                            int rate = (flag2 - flag3) * 100 / flag3;
                            if (rate == 0)
                            {
                                textcontent = "学习进度不错，继续保持！";
                            }
                            else
                            {
                                if (rate > 0 && rate < 50)
                                {
                                    textcontent = "学习进度很好，继续保持！";
                                }
                                else if (rate >= 50)
                                {
                                    textcontent = "学习进度非常好，继续保持！";
                                }
                                else if (rate > -50 && rate < 0)
                                {
                                    textcontent = "学习进度已落后，请加油！";
                                }
                                else if (rate > (-100) && rate <= (-50))
                                {
                                    textcontent = "学习进度落后很多，请抓紧时间学习！";
                                }
                                else
                                {
                                    // Only a rate of -100 or lower reaches here; the welcome
                                    // message is shown when either pace is 0, otherwise
                                    // textcontent stays empty.
                                    if (flag3 == 0 || flag2 == 0)
                                    {
                                        textcontent = "欢迎选课学习！";
                                    }
                                }

                            }
                        }
                    }

                }
            }
            liTotalScore.Text = sumcredithour.ToString();
            liTip.Text = textcontent.ToString();
            // Writes raw HTML: the bar's width is progressPercent as a CSS percentage, and the tip
            // shows the credits earned.
            liProgress.Text = string.Format(@"<div class=""greenbgBar"" style=""width:{0}%;""></div><span class=""barTip"">您的学习进度[已经获得 {1} 学分]</span>", progressPercent, TOTALCREDITHOUR);
        }
        catch (Exception)
        {
            ProcessIsShow = "none";
        }


        // StatusCode 1 feeds dlInCourse and StatusCode 2 feeds dlEndCourse; only the first table
        // of each returned DataSet is used.
        Hashtable studyprocessHt = new Hashtable();
        studyprocessHt.Add("StudentCode", studentcode);

        StudentCourseLogic BllSelectStudentCoursesLogic = new StudentCourseLogic();
        DataTable dtNew = new DataTable();
        studyprocessHt.Add("StatusCode", 1);
        dtNew = BllSelectStudentCoursesLogic.GetCoursesByOpenStudentCodeAndStatusCode(studyprocessHt).Tables[0];
        DataTable dt1 = getCourseList(dtNew);
        dlInCourse.DataSource = dt1;
        dlInCourse.DataBind();

        // The indexer overwrites the existing key, since Hashtable.Add would throw on a duplicate.
        studyprocessHt["StatusCode"] = 2;
        dtNew = BllSelectStudentCoursesLogic.GetCoursesByOpenStudentCodeAndStatusCode(studyprocessHt).Tables[0];
        dt1 = getCourseList(dtNew);
        dlEndCourse.DataSource = dt1;
        dlEndCourse.DataBind();
    }


    /// <summary>
    /// 数据重组
    /// </summary>
    /// <param name="dt"></param>
    /// <returns></returns>
    private DataTable getCourseList(DataTable dt)
    {
        // Folds the course list two per row: even-indexed rows fill the left columns and
        // odd-indexed rows complete the row with the right columns, so 3 courses give rows (0,1)
        // and (2, blank). Every column is a string, and an empty input gives an empty table.
        DataTable dt2 = new DataTable();
        dt2.Columns.Add("CourseID", typeof(string));
        dt2.Columns.Add("CourseName", typeof(string));
        dt2.Columns.Add("CreditHour", typeof(string));
        dt2.Columns.Add("Term", typeof(string));
        dt2.Columns.Add("CourseID2", typeof(string));
        dt2.Columns.Add("CourseName2", typeof(string));
        dt2.Columns.Add("CreditHour2", typeof(string));
        dt2.Columns.Add("Term2", typeof(string));

        string tmpCourseID = string.Empty;
        string tmpCourseName = string.Empty;
        string tmpCreditHour = string.Empty;
        string tmpTerm = string.Empty;

        string tmpCourseID2 = string.Empty;
        string tmpCourseName2 = string.Empty;
        string tmpCreditHour2 = string.Empty;
        string tmpTerm2 = string.Empty;

        int tag = 0;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // tag is i modulo 2, choosing the left or right half.
            Math.DivRem(i, 2, out tag);
            if (tag == 0)
            {
                tmpCourseID = dt.Rows[i]["CourseID"].ToString();
                tmpCourseName = dt.Rows[i]["CourseName"].ToString();
                tmpCreditHour = dt.Rows[i]["CreditHour"].ToString();
                tmpTerm = dt.Rows[i]["Term"].ToString();
                // With an odd count the last course has no partner, so it is written at once with
                // "&nbsp;" as CourseID2, which goNorroVikOnline treats as no course.
                if (i == dt.Rows.Count - 1)
                {
                    DataRow dr = dt2.NewRow();
                    dr["CourseID"] = tmpCourseID;
                    dr["CourseName"] = tmpCourseName;
                    dr["CreditHour"] = tmpCreditHour;
                    dr["Term"] = tmpTerm;
                    dr["CourseID2"] = "&nbsp;";
                    dr["CourseName2"] = "";
                    dr["CreditHour2"] = "&nbsp;";
                    dr["Term2"] = "";
                    dt2.Rows.Add(dr);
                }
            }
            else
            {
                // The left values still held in the tmp variables from the previous even row are
                // written together with this row.
                tmpCourseID2 = dt.Rows[i]["CourseID"].ToString();
                tmpCourseName2 = dt.Rows[i]["CourseName"].ToString();
                tmpCreditHour2 = dt.Rows[i]["CreditHour"].ToString();
                tmpTerm2 = dt.Rows[i]["Term"].ToString();
                DataRow dr = dt2.NewRow();
                dr["CourseID"] = tmpCourseID;
                dr["CourseName"] = tmpCourseName;
                dr["CreditHour"] = tmpCreditHour;
                dr["Term"] = tmpTerm;
                dr["CourseID2"] = tmpCourseID2;
                dr["CourseName2"] = tmpCourseName2;
                dr["CreditHour2"] = tmpCreditHour2;
                dr["Term2"] = tmpTerm2;
                dt2.Rows.Add(dr);
            }
        }
        return dt2;
    }



    /// <summary>
    /// 外部学习平台跳转
    /// </summary>
    private void goZenvirio()
    {
        // Fills the external-platform view: level and speciality as in goCourse, and a link
        // opening in a new window that carries the university student number and the first 20
        // characters of an MD5 of that number joined with a fixed suffix.
        LiSpecialityXN.Text = new LevelLogic().GetNameById(StudentSchoolInfomation.LevelID) + "&nbsp;"+new SpecialityLogic().GetNameById(StudentSchoolInfomation.SpecialityID);
        LiwtUser.Text = string.Format(@"<a href=""http://study.zenvirio.example/login/login.jsp?login=login&pin={0}&password={1}"" target=""_blank"">用户点击进入</a>", StudentSchoolInfomation.UniversityStuNo, (SecurityUtility.MD5(StudentSchoolInfomation.UniversityStuNo + "zenvirio")).Substring(0, 20));
    }

    /// <summary>
    /// 资源的特殊处理
    /// </summary>
    protected string goNorroVikOnline(string courseID,string term)
    { 
        //默认支持的课程
        string defaultSupportCourseIDS = "66660,37041,19144,28159,23003,19999,19143,49742,20000,37054,31350,24899";
        // Courses in the built-in ID list, or in the comma-separated
        // CourseWare.UniveristyCourseIDs setting, always get an empty string, meaning no link; the
        // setting is appended to the built-in list, not used in its place.
        string[] supportCourseIDS = null;
        if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["CourseWare.UniveristyCourseIDs"]))
        {
            defaultSupportCourseIDS = defaultSupportCourseIDS;
        }
        else
        {
            defaultSupportCourseIDS = string.Format("{0},{1}", defaultSupportCourseIDS, ConfigurationManager.AppSettings["CourseWare.UniveristyCourseIDs"]);
        }

        // RemoveEmptyEntries drops blanks left by stray commas; matching is exact ordinal string
        // equality.
        supportCourseIDS = defaultSupportCourseIDS.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (Array.Exists(supportCourseIDS, delegate(string supportCourseID) { return supportCourseID.Equals(courseID.ToString()); }))
        {
            return string.Empty; 
        }

        // The placeholder that getCourseList writes for an empty right-hand slot.
        if (courseID == "&nbsp;")
        {
            return string.Empty;
        }

       

        Tb_e_CourseLogic CourseLogic = new Tb_e_CourseLogic();
        // int.Parse throws on any non-numeric ID, so only real course IDs may reach this point.
        Tb_e_Course course = CourseLogic.GetById(int.Parse(courseID));

        // Three course IDs link to a relative page with the course code before any per-university
        // setting is checked.
        if (courseID == "80980" || courseID == "80981"||courseID=="98740")
        {
            string url = string.Format("../share/GalmeRo/index.aspx?CourseCode={0}&FunctionType=4", course.CourseCode);
            return string.Format("return JumpToUniversity('{0}')", url);
            
        }


        // Without a course code no interface address can be built, so no link is shown.
        if (string.IsNullOrEmpty(course.CourseCode))
        {
            return string.Empty;
        }

        // Per-university switch from the app setting Enable_{UniversityCode}: a missing setting
        // means no link, and only the exact value "1" enables one.
        string enable = System.Configuration.ConfigurationManager.AppSettings[string.Format("Enable_{0}", StudentSchoolInfomation.UniversityCode)];


        if (enable == null)
        {
            return string.Empty;
        }

        if (enable.Equals("1"))
        {

            // For this one university code, two extra rules apply before the normal interface
            // address.
            if (StudentSchoolInfomation.UniversityCode == "10013")//如果批次小于4401 不显示课件链接
            {
                RecruitBatchLogic RecruitBatchLogic = new RecruitBatchLogic();

                // syz_course is searched for ",id,", so the setting needs leading and trailing
                // commas for its first and last IDs to match, and it must exist because Contains
                // is called on it directly; a match returns syz_url as it is, not wrapped in a
                // script.
                if (ConfigurationManager.AppSettings["syz_course"].Contains(("," + courseID + ",")))
                {
                    return ConfigurationManager.AppSettings["syz_url"];
                }

                // Apart from two course IDs, students of a recruit batch below 4401 get no link.
                if (courseID != "88487" && courseID != "88718" && StudentSchoolInfomation.RecruitBatchID < 4401)
                {
                    return string.Empty;
                }
            }
           
            
            string interfaceAddress="";

            // Interface_{UniversityCode} is a format string: {0} is the app path and {1} the
            // course code, plus {2} the term for this one university.
            if (StudentSchoolInfomation.UniversityCode == "21414")//该学校的跳转地址需要学期参数
            {
                interfaceAddress = string.Format(System.Configuration.ConfigurationManager.AppSettings[string.Format("Interface_{0}", StudentSchoolInfomation.UniversityCode)], WebUtility.AppPath, course.CourseCode, term);
            }
            else
            {
                interfaceAddress = string.Format(System.Configuration.ConfigurationManager.AppSettings[string.Format("Interface_{0}", StudentSchoolInfomation.UniversityCode)], WebUtility.AppPath, course.CourseCode);
            }

            // The address is placed inside single quotes in the returned script, so a single quote
            // in it would end the string early.
            return string.Format("return JumpToUniversity('{0}')", interfaceAddress);
           
        }

        return string.Empty;
    }


}
