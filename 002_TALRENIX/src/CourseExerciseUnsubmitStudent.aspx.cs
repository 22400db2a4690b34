/*
 * Shows the HTML-encoded exercise name from the query string and provides helpers that map
 * university, learning-centre, batch, speciality and level keys to display names. Every helper
 * creates its own logic object per call, so each call runs a separate lookup and nothing is shared
 * or cached.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class TeacherCenter_Exercise_CourseExerciseUnsubmitStudent : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding keeps any markup in the query value from rendering as HTML. If the ExerciseName
        // parameter is absent, the literal is left empty.
        LiteralExerciseName.Text = HttpUtility.HtmlEncode(Request.QueryString["ExerciseName"]);
    }

    /// <summary>
    /// 取站点名称
    /// </summary>
    /// <param name="universityCode"></param>
    /// <returns></returns>
    protected string GetUniversityName(string universityCode)
    {
        UniversityLogic universityLogic = new UniversityLogic();
        return universityLogic.GetNameByCode(universityCode);
    }

    /// <summary>
    /// 取学习中心名称
    /// </summary>
    /// <param name="learningCenterCode"></param>
    /// <returns></returns>
    protected string GetLearningCenterName(string learningCenterCode)
    {
        LearningCenterLogic logic = new LearningCenterLogic();
        return logic.GetNameById(learningCenterCode);
    }

    /// <summary>
    /// 取报名批次名称
    /// </summary>
    /// <param name="batchId"></param>
    /// <returns></returns>
    protected string GetRecruitBatchName(int batchId)
    {
        // The entity type is written with its full namespace because this file has no using
        // directive for BusinessEntities.Teaching. The return value is formatted as "(code)name",
        // so code B01 and name Spring give "(B01)Spring".
        TALRENIX.LMS.BusinessEntities.Teaching.RecruitBatch batch = new RecruitBatchLogic().GetById(batchId);
        return string.Format("({0}){1}", batch.BatchCode, batch.BatchName);
    }

    /// <summary>
    /// 取专业名称
    /// </summary>
    /// <param name="specialityId"></param>
    /// <returns></returns>
    protected string GetSpecialityName(int specialityId)
    {
        SpecialityLogic specialityLogic = new SpecialityLogic();
        return specialityLogic.GetNameById(specialityId);
    }

    /// <summary>
    /// 取层次名称
    /// </summary>
    /// <param name="levelId"></param>
    /// <returns></returns>
    protected string GetLevelName(int levelId)
    {
        LevelLogic levelLogic = new LevelLogic();
        return levelLogic.GetNameById(levelId);
    }
}
