using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// Business logic class for entity OfflineHwStatistic
    /// </summary> 
    public class OfflineHwStatisticLogic
    {

        /// <summary>
        /// Stateless pass-through; the static data access instance is shared by all instances of
        /// this class.
        /// </summary>
        private static readonly OfflineHwStatisticDataAccess offlineHwStatisticDal = new OfflineHwStatisticDataAccess();

        ///<summary>
        /// 作业的 分数列表，Top3, 得分情况, 平均成绩
        /// </summary>
        public DsHwScoreRank GetHomeworkScoreRank(int homeworkId)
        {
            return offlineHwStatisticDal.GetHomeworkScoreRank(homeworkId);
        }


    }

}
