/*
 * Adds, removes and reads exercise test papers through Online_e_TestPaperDataAccess, writing a
 * business log entry after each add or remove. Lookup by ID throws when nothing is found. The
 * paged query stores its total count on the instance, so GetRowCount returns a meaningful count
 * only after GetPagedList has been called on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    public class Online_e_TestPaperLogic
    {
        private static readonly Online_e_TestPaperDataAccess online_e_TestPaperDal = new Online_e_TestPaperDataAccess();
        /// <summary>
        /// Set only by GetPagedList, and zero until then.
        /// </summary>
        private int  totalRecords;
       
        /// <summary>
        /// 添加练习试卷
        /// </summary>
        /// <param name="online_e_TestPaper"></param>
        public void Add(Online_e_TestPaper online_e_TestPaper,Guid ExerciseID)
        {
            online_e_TestPaperDal.Add(online_e_TestPaper, ExerciseID);
            // The log entry is written only after the data layer call returns, so an add that
            // throws leaves no log entry.
            Logging.Online_e_TestPaperLog.WriteLog(online_e_TestPaper, BusinessLogic.Logging.BaseOperationEnum.Add);
        }
        /// <summary>
        /// 删除练习试卷
        /// </summary>
        /// <param name="ExerciseID"></param>
        public void Remove (Guid ExerciseID)
        {
            online_e_TestPaperDal.Remove(ExerciseID);
            // The remove entry is logged by exercise ID rather than by a paper.
            Logging.Online_e_TestPaperLog.WriteLog(ExerciseID, BusinessLogic.Logging.BaseOperationEnum.Remove);
        }
       
        
        /// <summary>
        /// 按作业试卷ID查
        /// </summary>
        /// <param name="testPaperId"></param>
        /// <returns></returns>
        public Online_e_TestPaper GetById(Guid testPaperId)
        {
            Online_e_TestPaper online_e_TestPaper = online_e_TestPaperDal.GetById(testPaperId);
            if (online_e_TestPaper == null)
            {
                // Never returns null: a missing paper surfaces as
                // Online_e_TestPaperNotFoundException.
                throw new Exceptions.Online_e_TestPaperNotFoundException(testPaperId);
            }
            return online_e_TestPaper;
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="ExerciseID"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<Online_e_TestPaper> GetPagedList(
            int startRowIndex, int maximumRows, Guid ExerciseID, out int totalRecords)
        {
            List<Online_e_TestPaper> online_e_TestPaperList = online_e_TestPaperDal.GetPagedList(startRowIndex, maximumRows,
                ExerciseID, out totalRecords);
           
            // Stored so that GetRowCount can return it; each later call overwrites it.
            this.totalRecords = totalRecords;
            return online_e_TestPaperList ;
            
        }


        

        /// <summary>
        /// 查询数据结果集
        /// </summary>
        /// <param name="ExerciseID"></param>
        /// <returns></returns>
        public DataTable GetTestPaperListByExerciseID(Guid ExerciseID)
        {
            return online_e_TestPaperDal.GetTestPaperListByExerciseID(ExerciseID);
        }
        /// <summary>
        /// 返回行总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount()
        {
            // Returns the count from the most recent GetPagedList call on this instance, or 0 if
            // there was none.
            return totalRecords;
        }
    }
}
