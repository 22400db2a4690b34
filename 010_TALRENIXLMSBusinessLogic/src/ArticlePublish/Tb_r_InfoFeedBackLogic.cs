/*
 * Adds article feedback records through a shared data access instance and logs each add.
 */
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish
{
    /// <summary>
    /// 文章信息反馈业务逻辑类
    /// </summary>
    public class Tb_r_InfoFeedBackLogic
    {
        private static readonly Tb_r_InfoFeedBackDataAccess tb_r_InfoFeedBackDal = new Tb_r_InfoFeedBackDataAccess();

        /// <summary>
        /// 添加信息反馈
        /// </summary>
        public void Add(Tb_r_InfoFeedBack tb_r_InfoFeedBack)
        {
            tb_r_InfoFeedBackDal.Add(tb_r_InfoFeedBack);
            // Logging runs only after the insert call returns, so if Add throws, no add entry is
            // written.
            Tb_r_InfoFeedBackLog.WriteLog(tb_r_InfoFeedBack, BaseOperationEnum.Add);
        }
    }
}
