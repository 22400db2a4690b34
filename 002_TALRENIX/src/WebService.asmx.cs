using System.Web;
using System.Web.Services;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using System.Xml.Serialization;
using System.Data;

/// <summary>
/// This namespace identifies the service in SOAP messages. Changing it breaks existing clients.
/// </summary>
[WebService(Namespace = "http://www.brimero.example/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WebService : System.Web.Services.WebService
{
    public WebService()
    {    }

    /// <summary>
    /// 获取学生作业数据集。
    /// </summary>
    /// <param name="exerciseId">
    /// 作业ID
    /// </param>
    /// <param name="openStudentCardNo">
    /// 学号
    /// </param>
    /// <param name="exerciseType">
    /// 作业类型
    /// </param>
    /// <param name="paperMode">
    /// 试卷构造方式
    /// </param>
    /// <param name="homeworkState">
    /// 作业状态
    /// </param>
    /// <returns></returns>
    [WebMethod]
    public DataSet GetStudentHomework(int exerciseId, string openStudentCardNo, int exerciseType, int paperMode, int homeworkState)
    {
        // All arguments pass through unchanged, and the type, mode and state codes are interpreted
        // by StudentHomeworkLogic.
        StudentHomeworkLogic shl = new StudentHomeworkLogic();
        return shl.GetStudentHomeworkDs(exerciseId, openStudentCardNo, exerciseType, paperMode, homeworkState);
    }
}
