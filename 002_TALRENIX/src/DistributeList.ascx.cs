/*
 * Lists the distributions of one evaluation plate in a grid and lets a row be removed. PlateID is
 * held in view state and falls back to 1. It picks the rows that BindData loads on the first
 * request and after each removal. GetLevelName and GetExtentName turn a row's level number and
 * extent string into display text by looking up university, course and courseware names.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Evaluation;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.WebBase;
using System.Collections.Generic;
using System.Data;

public partial class Admin_Evaluation_Controls_DistributeList : System.Web.UI.UserControl
{
    #region 属性

    /// <summary>
    /// When unset it means plate 1. The fallback is written back to view state, so later reads
    /// return the same value.
    /// </summary>
    public int PlateID
    {
        get
        {
            if (ViewState["PlateID"]==null)
            {
                ViewState["PlateID"] = 1;
            }
            return (int)ViewState["PlateID"];
        }
        set { ViewState["PlateID"] = value; }
    }

    private static Dictionary<string, int> cb;
    #endregion 

    #region 页面事件

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindData();            
        }
    }

    /// <summary>
    /// Maps levels 0 to 3 to fixed labels; any other level gives an empty string.
    /// </summary>
    public string GetLevelName(int level)
    {
        string str = "";
        switch (level)
        {
            case 0:
                str = "公共";
                break;
            case 1:
                str = "院校";
                break;
            case 2:
                str = "课程";
                break;
            case 3:
                str = "课件";
                break;
        }
        return str;
    }

    /// <summary>
    /// The extent format follows the level: level 1 holds a university code, level 2 a course id,
    /// and level 3 "courseId,coursewareId". So "12,34" gives the name of course 12, a dash, then
    /// the name of courseware 34. Level 0 ignores extent, and other levels give an empty string.
    /// </summary>
    public string GetExtentName(int level,string extent)
    {
        string str = "";
        switch (level)
        {
            case 0:
                str = "全部";
                break;
            case 1:
                str = GetUniversityName(extent);
                break;
            case 2:
                str = GetCourseName(Convert.ToInt32(extent));
                break;
            case 3:
                string[] obj=extent.Split(new char[] {','});
                str = GetCourseName(Convert.ToInt32(obj[0])) + "-" + GetCoursewareName(Convert.ToInt32(obj[1]));
                break;
        }
        return str;
    }
    protected void gw_Distribute_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int ID=0;
        Evaluation_r_DistributeLogic logic = new Evaluation_r_DistributeLogic();
        switch (e.CommandName)
        {
            // Removal is by status: the record is reloaded, its Status is set to -1 and saved, and
            // then the grid is rebound from GetByPlate.
            case "delete":
                ID = Convert.ToInt32(e.CommandArgument);
                Evaluation_r_Distribute entity = logic.GetById(ID);
                entity.Status = -1;
                logic.Save(entity);
                BindData();
                break;
        }
    }
    #endregion

    #region 自定义函数

    /// <summary>
    /// 获得院校名称
    /// </summary>
    /// <returns></returns>
    private string GetUniversityName(string universityCode)
    {
        UniversityLogic logic = new UniversityLogic();
        return logic.GetById(universityCode).UniversityName;
    }

    private string GetCourseName(int courseID)
    {
        Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
        return logic.GetById(courseID).CourseName;
    }

    private string GetCoursewareName(int coursewareID)
    {
        Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();
        return logic.GetById(coursewareID).CoursewareName;
    }

    /// <summary>
    /// 绑定评价量表发布数据
    /// </summary>
    public void BindData()
    {
        Evaluation_r_DistributeLogic logic = new Evaluation_r_DistributeLogic();
        DataTable dt = logic.GetByPlate(PlateID);
        gw_Distribute.DataSource = dt;
        gw_Distribute.DataBind();
    }
    #endregion

    /// <summary>
    /// A command named delete also raises the grid's RowDeleting event. Handling it here, even with
    /// no body, keeps the grid from expecting a data source delete.
    /// </summary>
    protected void gw_Distribute_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }

}
