/*
 * Links offline jobs to enrollment batches. Adding and removing go through a shared static
 * data-access object, one call per id in a comma-separated string. The two queries pass their
 * arguments straight through and return DataTables.
 */
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    /// <summary>
    /// 离线作业与招生批次关系业务逻辑类
    /// </summary>
    public class Tb_r_JobBatchLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>
        private static readonly Tb_r_JobBatchDataAccess tb_r_JobBatchDal = new Tb_r_JobBatchDataAccess();

        /// <summary>
        /// 添加多个批次到作业
        /// </summary>
        /// <param name="BatchString">以逗号分隔的招生批次编号串</param>
        /// <param name="JobID">作业编号</param>
        /// <param name="CreatorId">创建人</param>
        public void AddList(string BatchString, int JobID, int CreatorId)
        {
            // Each batch id is parsed and linked to the same job and creator. An empty item, such
            // as one left by a trailing comma, makes int.Parse throw after the earlier ids have
            // already been added.
            foreach (string recruitBatchID in BatchString.Split(','))
            {
                tb_r_JobBatchDal.Add(int.Parse(recruitBatchID), JobID, CreatorId);
            }
        }

        /// <summary>
        /// 删除已选批次
        /// </summary>
        /// <param name="JobBatchString">以逗号分隔的作业批次关系编号串</param>
        public void MoveList(string JobBatchString)
        {
            foreach (string offlineJobBatchID in JobBatchString.Split(','))
            {
                // These ids are ids of job-batch link rows, not enrollment batch ids.
                tb_r_JobBatchDal.Remove(int.Parse(offlineJobBatchID));
            }
        }

        /// <summary>
        /// 按院校和批次代码查询作业可选的招生批次
        /// </summary>
        public DataTable GetRecruitBatchByListAll(string UniversityCode, string BatchCode, int JobID)
        {
            return tb_r_JobBatchDal.GetRecruitBatchByListAll(UniversityCode, BatchCode, JobID);
        }

        /// <summary>
        /// 作业已选的招生批次
        /// </summary>
        public DataTable GetRecruitBatchChoosedList(int JobID)
        {
            return tb_r_JobBatchDal.GetRecruitBatchChoosedList(JobID);
        }
    }
}
