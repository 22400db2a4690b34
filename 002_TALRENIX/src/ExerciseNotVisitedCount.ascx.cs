/*
 * On first load, shows how many offline assignments the signed-in student has not submitted, and
 * hides the block when there are none.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using BusinessEntities = TALRENIX.LMS.BusinessEntities;
using DataAccess = TALRENIX.LMS.DataAccess;

public partial class StudentCenter_Controls_ExerciseNotVisitedCount : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            DataAccess.SQLServer.OfflineHw.Tb_r_StudentJobRecordDataAccess OfflineBll = new DataAccess.SQLServer.OfflineHw.Tb_r_StudentJobRecordDataAccess();
            int iCount = 0;
            int iOfflineJobCount = 0;

            BusinessEntities.User.StudentSchoolInfo selInfo = WebSession.StudentSchoolInfomation;

            //按学生统计未提交作业数
            iOfflineJobCount = OfflineBll.GetUnSubmitedJobCountByStudent(selInfo.StudentCode);
            // iCount totals every kind counted here. With only offline jobs counted, it equals
            // iOfflineJobCount, so a count of 0 hides both the line and the whole panel.
            iCount += iOfflineJobCount;
            LiteralOfflineJobCount.Text = iOfflineJobCount.ToString();

            OffLineJob.Visible = iOfflineJobCount == 0 ? false : true;
            PanelCount.Visible = iCount == 0 ? false : true;
        }
    }
}
