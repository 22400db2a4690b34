/*
 * Lists training speciality details filtered by province, level and class, with paging handled by
 * a PageSet control. The first load fills the three drop-downs from the unfiltered list, and every
 * load hands the grid and QueryData to the pager. QueryData runs Query with the selected filters
 * and cuts out one page. Public helpers turn counter values into slash-separated text, showing
 * empty values as 0.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.TeacherQuery;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using System.Collections;

public partial class TeacherCenter_TeacherQuery_TrainingState_TrainingState : System.Web.UI.Page
{
    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Drop-downs are filled once; on postback their items and selection come from view
            // state.
            bind();
        }

        //调用分页控件
        PageSet1.pageInit(Gv_List, QueryData);
    } 
    #endregion

    #region 数据(省、级别、类别初始化绑定)
    /// <summary>
    /// 初始化省、级别、类别下拉框
    /// </summary>
    private void bind()
    {
        TrainingStateLogic log = new TrainingStateLogic();
        DataTable dtSpec = log.getSpecialityDetailList();

        // Adds each distinct province in first-seen order by checking the items already added;
        // each row scans the list, so n rows cost up to n squared comparisons.
        foreach (DataRow row in dtSpec.Rows)
        {
            bool flag = true;
            string strProvince;
            strProvince = Convert.ToString(row["Province"]);
            foreach (ListItem li in Ddl_Province.Items)
            {
                if (strProvince == li.Text)
                {
                    flag = false;
                    break;
                }

            }
            if (flag)
            {
                ListItem item = new ListItem(strProvince, strProvince);
                Ddl_Province.Items.Add(item);
            }


        }
        // "全部" is inserted at index 0 after the distinct values, and Query maps that selection
        // back to an empty filter.
        Ddl_Province.Items.Insert(0, "全部");

        //绑定级别
        foreach (DataRow row in dtSpec.Rows)
        {
            bool flag;
            flag = true;
            string levelname;
            levelname = Convert.ToString(row["LevelName"]);
            foreach (ListItem li in Ddl_Level.Items)
            {
                if (levelname == li.Text)
                {
                    flag = false;
                    break;
                }

            }
            if (flag)
            {
                ListItem item = new ListItem(levelname, levelname);
                Ddl_Level.Items.Add(item);
            }
        }
        Ddl_Level.Items.Insert(0, "全部");

        //绑定类别
        Ddl_Class.DataSource = dtSpec;
        Ddl_Class.DataTextField = "CityClassName";
        Ddl_Class.DataValueField = "CityClassName";
        Ddl_Class.DataBind();
        Ddl_Class.Items.Insert(0, "全部");

    }
    #endregion

    #region 查询
    protected void Btn_Query_Click(object sender, EventArgs e)
    {
        // Hands the search to the pager rather than querying here.
        PageSet1.QueryChange();
    }

    /// <summary> 
    /// 数据(依省级别、类别查询对应的专业)
    /// </summary> 
    /// <returns>设置好的数据源</returns>
    private DataTable Query(out int totalRecords)
    {
        TrainingStateLogic exmlog = new TrainingStateLogic();

        //获取省级别，类别的选中值
        String strProvince, strLevel, strClass;
        // The "全部" item has no separate value, so its value equals its text; it becomes an empty
        // string, meaning no filter on that field.
        strProvince = Ddl_Province.SelectedValue == "全部" ? "" : Ddl_Province.SelectedValue;
        strLevel = Ddl_Level.SelectedValue == "全部" ? "" : Ddl_Level.SelectedValue;
        strClass = Ddl_Class.SelectedValue == "全部" ? "" : Ddl_Class.SelectedValue;

        //绑定对应的数据源
        DataTable dtSpec = exmlog.getSpecialityDetailList(strProvince, strLevel, strClass);

        // The total is the full filtered row count, and paging happens later in QueryData, so
        // every call loads all matching rows.
        totalRecords = dtSpec.Rows.Count;
        return dtSpec;
    }
    /// <summary> 
    /// 数据(设置pageset控件专用的数据源)
    /// </summary> 
    /// <returns> 设置的数据源</returns>
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // 检索数据源时，需要调用的方法
        DataTable dt = Query(out totalRecords);

        // Cuts the full table down to the requested page and size.
        PageDataSourceProvider ds = new PageDataSourceProvider(dt, pageIndex, pageSize);

        return ds.PageDataSource;
    } 
    #endregion

    #region GridView方法
    /// <summary>
    /// 学习时间/平均每次登陆时长
    /// </summary>
    /// <param name="studyTime"></param>
    /// <param name="avgUserSessionTime"></param>
    /// <returns></returns>
    public string getStudyTimeAvgUserTime(string studyTime, string avgUserSessionTime)
    {
        // Null or empty inputs become "0"; non-numeric text or values beyond int range make
        // Convert.ToInt32 throw.
        studyTime = this.FormatTime(Convert.ToInt32(this.checkIsNullOrEmpty(studyTime)));
        avgUserSessionTime = this.FormatTime(Convert.ToInt32(this.checkIsNullOrEmpty(avgUserSessionTime)));

        return string.Format("{0}/{1}", studyTime, avgUserSessionTime);
    }

    /// <summary>
    /// 格式化时间
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public string FormatTime(int seconds)
    {
        int hours = 0, minutes = 0, second = 0;
        // Example: 3725 seconds gives hours (3725-125)/3600 = 1, minutes (3725-3600-5)/60 = 2,
        // seconds 5, shown as "1小时2分5秒".
        hours = (seconds - seconds % (60 * 60)) / (60 * 60);
        minutes = (seconds - hours * 60 * 60 - seconds % 60) / 60;
        second = seconds % 60;
        return string.Format("{0}小时{1}分{2}秒", hours.ToString(), minutes.ToString(), second.ToString());
    }

    /// <summary>
    /// 学科作业
    /// </summary>
    /// <param name="subjectJobCommited"></param>
    /// <param name="subjectJobComment"></param>
    /// <param name="subjectJobCommended"></param>
    /// <returns></returns>
    public string getSubjectJob(string subjectJobCommited, string subjectJobComment, string subjectJobCommended)
    {
        return string.Format("{0}/{1}/{2}", this.checkIsNullOrEmpty(subjectJobCommited), this.checkIsNullOrEmpty(subjectJobComment), this.checkIsNullOrEmpty(subjectJobCommended));
    }

    /// <summary>
    /// 学习日志
    /// </summary>
    /// <param name="studyLogCommited"></param>
    /// <param name="studyLogCommended"></param>
    /// <returns></returns>
    public string getStudyLog(string studyLogCommited, string studyLogCommended)
    {
        return string.Format("{0}/{1}", this.checkIsNullOrEmpty(studyLogCommited), this.checkIsNullOrEmpty(studyLogCommended));
    }

    /// <summary>
    /// 教学设计
    /// </summary>
    /// <param name="teachingDesignCommited"></param>
    /// <param name="subjectJobComment"></param>
    /// <param name="teachingDesignCommended"></param>
    /// <returns></returns>
    public string getTeachingDesign(string teachingDesignCommited, string subjectJobComment, string teachingDesignCommended)
    {
        // The middle value comes from the parameter named subjectJobComment and is printed between
        // the committed and commended counts.
        return string.Format("{0}/{1}/{2}", this.checkIsNullOrEmpty(teachingDesignCommited), this.checkIsNullOrEmpty(subjectJobComment), this.checkIsNullOrEmpty(teachingDesignCommended));
    }

    /// <summary>
    /// 议题贴入
    /// </summary>
    /// <param name="topics"></param>
    /// <param name="digests"></param>
    /// <returns></returns>
    public string getTopics(string topics, string digests)
    {
        return string.Format("{0}/{1}", this.checkIsNullOrEmpty(topics), this.checkIsNullOrEmpty(digests));
    }

    private string checkIsNullOrEmpty(string strValue)
    {
        // Only null or "" are replaced; whitespace passes through unchanged.
        return string.IsNullOrEmpty(strValue) ? "0" : strValue;
    }
    #endregion
} 
