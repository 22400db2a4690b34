namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources
{
    using System.Resources;

    /// <summary>
    /// 异常信息资源（ExceptionResource.resx）的强类型访问类，按当前线程的 CurrentUICulture 取值。
    /// </summary>
    internal static class ExceptionResource
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// 本类使用的 ResourceManager 实例。
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources.ExceptionResource", typeof(ExceptionResource).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// 没有找到编号为{0}的作业。
        /// </summary>
        internal static string ExerciseNotFoundMessage
        {
            get { return ResourceManager.GetString("ExerciseNotFoundMessage"); }
        }

        /// <summary>
        /// 没有找到编号为{0}的作业历史记录。
        /// </summary>
        internal static string HomeworkHistoryNotFoundMessage
        {
            get { return ResourceManager.GetString("HomeworkHistoryNotFoundMessage"); }
        }

        /// <summary>
        /// 没有找到编号为{0}的学生作业。
        /// </summary>
        internal static string HomeworkNotFoundMessage
        {
            get { return ResourceManager.GetString("HomeworkNotFoundMessage"); }
        }

        /// <summary>
        /// 作业{0}中没有可选的试卷（已排除的试卷：{1}）。
        /// </summary>
        internal static string RandomTestPaperNotFoundMessage
        {
            get { return ResourceManager.GetString("RandomTestPaperNotFoundMessage"); }
        }

        /// <summary>
        /// 没有找到作业{1}中编号为{0}的试卷。
        /// </summary>
        internal static string TestPaperNotFoundMessage
        {
            get { return ResourceManager.GetString("TestPaperNotFoundMessage"); }
        }
    }
}
