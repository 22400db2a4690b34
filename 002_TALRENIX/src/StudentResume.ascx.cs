/*
 * Lets the signed-in student list and edit resume entries. ObjectDataSourceResumeList feeds
 * gvResume using the student code cached in view state, and ObjectDataSourceResumeDetail drives
 * DetailsViewResumeDetail for insert, update and delete. After each successful change the details
 * view returns to read-only mode and the grid is rebound. A failed change rethrows the data
 * source's exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;

public class StudentCenter_Controls_StudentResume : System.Web.UI.UserControl
{
    protected ObjectDataSource ObjectDataSourceResumeList;
    protected GridView gvResume;
    protected ObjectDataSource ObjectDataSourceResumeDetail;
    protected DetailsView DetailsViewResumeDetail;

    private string StudentCode
    {
        get
        {
            Object _id = ViewState["StudentCode"];
            if (_id == null)
            {
                _id = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;
                ViewState["StudentCode"] = _id;
            }
            return (string)_id;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    #region StudentResume

    protected void ObjectDataSourceResumeList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Fills the select method's l_sStudentCode parameter with the cached student code.
        e.InputParameters["l_sStudentCode"] = StudentCode;
    }

    protected void gvResume_DataBound(object sender, EventArgs e)
    {
        // Binding selects the first row whenever any exist. With four or more rows the details
        // view opens read-only and field 4, cast to CommandField, hides its insert button; with
        // one to three rows the insert button is shown. With no rows the view opens in insert
        // mode. The cast throws if field 4 is not a CommandField.
        if (gvResume.Rows.Count > 0)
        {
            gvResume.SelectedIndex = 0;
            if (gvResume.Rows.Count >= 4)
            {
                DetailsViewResumeDetail.DefaultMode = DetailsViewMode.ReadOnly;
                ((CommandField)DetailsViewResumeDetail.Fields[4]).ShowInsertButton = false;
            }
            else
            {
                ((CommandField)DetailsViewResumeDetail.Fields[4]).ShowInsertButton = true;
            }
        }
        else
        {
            DetailsViewResumeDetail.DefaultMode = DetailsViewMode.Insert;
        }
    }

    protected void ObjectDataSourceResumeDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // Whatever the form posted, the new entry gets ResumeId 0 and the cached student code,
        // which ties it to the current student.
        StudentResume item = (StudentResume)e.InputParameters[0];
        item.ResumeId = 0;
        item.StudentCode = StudentCode;
    }

    protected void ObjectDataSourceResumeDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
    }

    protected void ObjectDataSourceResumeDetail_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // On success the details view goes back to read-only mode and gvResume is rebound to show
        // the change. The Updated and Deleted handlers follow the same steps.
        if (e.Exception == null)
        {
            DetailsViewResumeDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvResume.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }

    protected void ObjectDataSourceResumeDetail_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            DetailsViewResumeDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvResume.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }

    protected void ObjectDataSourceResumeDetail_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            DetailsViewResumeDetail.DefaultMode = DetailsViewMode.ReadOnly;
            gvResume.DataBind();
        }
        else
        {
            throw e.Exception;
        }
    }

    #endregion
}
