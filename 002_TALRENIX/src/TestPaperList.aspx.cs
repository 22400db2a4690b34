/*
 * Lists the test papers of the exercise named by the ExerciseID query value, binding the grid once
 * on first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;

public partial class TeacherCenter_OnLineJob_TestPaper_TestPaperList : System.Web.UI.Page
{
    private Guid ExerciseID
    {
        get
        {
            return (Guid)this.ViewState["ExerciseID"];
        }
        set
        {
            this.ViewState["ExerciseID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["ExerciseID"]!=null)
            {
                // new Guid throws FormatException on a malformed value, and the ID is kept in view
                // state.
                ExerciseID = new Guid(Request.QueryString["ExerciseID"]);
            }
            // The grid is bound only on first load and is not rebound on postbacks.
            InitPage();
        }

    }

    private void InitPage()
    {
        Online_e_TestPaperLogic logic = new Online_e_TestPaperLogic();
        this.gv_PaperList.DataSource = logic.GetTestPaperListByExerciseID(ExerciseID);
        this.gv_PaperList.DataBind();
    }
}
