namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 在线作业公共业务逻辑类。作业信息控件创建它，作业本身经 Online_e_ExerciseLogic 读取。
    /// </summary>
    public class online_PublicLogic
    {
    }
}
