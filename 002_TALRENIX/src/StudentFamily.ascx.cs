/*
 * Lets the logged-in student list and maintain family member records. A grid reads them through
 * one ObjectDataSource, and a DetailsView inserts, updates and deletes them through another. Both
 * take the student code from StudentCode. After a successful change the grid is rebound, which
 * reruns gvFamily_DataBound.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;

public class StudentCenter_Controls_StudentFamily : System.Web.UI.UserControl
{
    protected ObjectDataSource ObjectDataSourceFamilyList;
    protected GridView gvFamily;
    protected ObjectDataSource ObjectDataSourceFamilyDetail;
    protected DetailsView DetailsViewFamilyDetail;

    /// <summary>
    /// Read from the session on first access and then kept in ViewState, so later postbacks use the
    /// stored value rather than a fresh session read.
    /// </summary>
    private string StudentCode
    {
        get
        {
            object obj = this.ViewState["StudentCode"];
            if (obj == null)
            {
                obj = WebSession.StudentSchoolInfomation.StudentCode;
                this.ViewState["StudentCode"] = obj;
            }
            return (string)obj;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    { 
    }
    
    #region 关系说明 相关方法
    protected void ObjectDataSourceFamilyList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Passes the current student's code to the list method as its l_sStudentCode parameter.
        e.InputParameters["l_sStudentCode"] = StudentCode;
    }   

    protected void gvFamily_DataBound(object sender, EventArgs e)
    {
        // With records present the first row is selected; with none, the details view opens in
        // insert mode so the first record can be added directly.
        if (gvFamily.Rows.Count > 0)
        {
            gvFamily.SelectedIndex = 0;
        }
        else
        {
            DetailsViewFamilyDetail.DefaultMode = DetailsViewMode.Insert;
        }
    }
    protected void ObjectDataSourceFamilyDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        TALRENIX.LMS.BusinessEntities.Teaching.StudentFamily stu = (TALRENIX.LMS.BusinessEntities.Teaching.StudentFamily)e.InputParameters[0];
        // The new record is tied to the session student whatever the form held, and its id is
        // reset to 0 before insertion.
        stu.FamilyNumberId = 0;
        stu.StudentCode = StudentCode;

        // Null or empty optional fields become an empty string, so the insert never receives null
        // for these two.
        if (string.IsNullOrEmpty(stu.WorksUnit))
        {
            stu.WorksUnit = "";
        }

        if (string.IsNullOrEmpty(stu.PhoneLinkNo))
        {
            stu.PhoneLinkNo = "";
        }
        
    }
    protected void ObjectDataSourceFamilyDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
    }
    protected void ObjectDataSourceFamilyDetail_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // On success the form returns to read-only and the grid rebinds to show the change; a
        // failure is rethrown out of the event.
        if (e.Exception == null)
        {
            DetailsViewFamilyDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvFamily.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }
    protected void ObjectDataSourceFamilyDetail_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            DetailsViewFamilyDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvFamily.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }
    protected void ObjectDataSourceFamilyDetail_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            DetailsViewFamilyDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvFamily.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }
    #endregion
}
