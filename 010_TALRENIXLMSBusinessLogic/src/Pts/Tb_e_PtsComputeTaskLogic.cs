/*
 * Queues compute tasks by building Tb_e_PtsComputeTask records, storing each through the shared
 * data-access object and then writing an Add log entry for it. PtScoreCal and PtScoreExport each
 * queue one record for a batch, course and user, and differ only in the second constructor value
 * (1 versus 2). PtScoreCalMultiCourse queues one record per course ID in a comma-separated list.
 */
using System;
using TALRENIX.LMS.DataAccess.SQLServer.Pts;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.BusinessLogic.Pts.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using System.Transactions;


namespace TALRENIX.LMS.BusinessLogic.Pts
{
    /// <summary>
    /// Tb_e_PtsComputeTask业务访问类
    /// </summary>
    public class Tb_e_PtsComputeTaskLogic
    {
        #region fields
        /// <summary>
        /// Static and readonly, so one data-access instance is shared by every instance of this
        /// class.
        /// </summary>
        private static readonly Tb_e_PtsComputeTaskDataAccess tb_e_PtsComputeTaskDal = new Tb_e_PtsComputeTaskDataAccess();
        #endregion fields

        #region persistent

        /// <summary>
        /// 插入一个addTb_e_PtsComputeTask实例
        /// </summary>
        public void Add(Tb_e_PtsComputeTask tb_e_PtsComputeTask)
        {
            tb_e_PtsComputeTaskDal.Add(tb_e_PtsComputeTask);

            // The log is written only after the insert returns, so an insert that throws leaves no
            // log entry.
            Tb_e_PtsComputeTaskLog.WriteLog(tb_e_PtsComputeTask, BaseOperationEnum.Add);
        }

        public void PtScoreCal(int batchId, int courseId, int userID)
        {
            // The record is stamped with the server's local time at the moment of queueing.
            Add(new Tb_e_PtsComputeTask(0,1,0,batchId,courseId,userID,DateTime.Now));
        }

        public void PtScoreCalMultiCourse(int batchId, string courseChoosedList, int userID)
        {
            // The split keeps empty entries. "3,5" queues two tasks, but "3,,5" or a trailing
            // comma makes int.Parse throw on the empty entry. Courses queued before that point
            // stay, because nothing here rolls them back.
            string[] courseChoosedListArr = courseChoosedList.Split(new char[] { ',' });
            for (int i = 0; i < courseChoosedListArr.Length; i++)
            {
               Add(new Tb_e_PtsComputeTask(0,1,0,batchId,int.Parse(courseChoosedListArr[i]),userID,DateTime.Now));
            }
        }
      

        public void PtScoreExport(int batchId, int courseId, int userID)
        {
            Add(new Tb_e_PtsComputeTask(0, 2, 0, batchId, courseId, userID, DateTime.Now));
        }
        #endregion persistent

    }
}
