/*
 * Links batches to course exercises through one shared data-access object. Relation rows are added
 * and removed by entity or ID with a business log entry. A second group of calls adds and removes
 * batch links directly by batch and exercise pair, without logging. Comma-separated ID strings are
 * expanded into one data call per ID. For exam batches, the batches of a course are read from
 * StudentExamBookingDataAccess and merged with the exercise's chosen batches to flag each one "0"
 * or "1". That merged table is then filtered into separate chosen and unchosen tables. Paging
 * stores its total in a field that GetRowCount reads afterwards.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using System.Transactions;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentExam;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 批次课程作业关系表数据处理类
    /// </summary>
    public class Online_r_BatchCourseExerciseLogic
    {
        #region 静态字段

        /// <summary>
        /// 静态字段
        /// </summary>
        private static readonly Online_r_BatchCourseExerciseDataAccess online_r_BatchCourseExerciseDal = new Online_r_BatchCourseExerciseDataAccess();

        #endregion
        /// <summary>
        /// Total from the last GetPagedList on this instance; it stays 0 until that method has run.
        /// </summary>
        private int totalRecords;
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="online_r_BatchCourseExercise">要添加的实体</param>
        /// <exception cref="Online_r_BatchCourseExerciseExistsException" />
        public void Add(Online_r_BatchCourseExercise online_r_BatchCourseExercise)
        {
            // The log entry is written only after the data call returns without throwing.
            online_r_BatchCourseExerciseDal.Add(online_r_BatchCourseExercise);
            //写操作日志
            Online_r_BatchCourseExerciseLog.WriteLog(online_r_BatchCourseExercise, BaseOperationEnum.Add);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="batchCourseExerciseID">批次课程作业关系编号</param>
        /// <exception cref="Online_r_BatchCourseExerciseNotFoundException" />
        public void Remove(int batchCourseExerciseID)
        {
            // This overload removes by relation ID and logs; Remove(int, int) further down removes
            // by batch and exercise pair and writes no log.
            online_r_BatchCourseExerciseDal.Remove(batchCourseExerciseID);
            //写操作日志
            Online_r_BatchCourseExerciseLog.WriteLog(batchCourseExerciseID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="batchCourseExerciseID">批次课程作业关系编号</param>
        /// <exception cref="Online_r_BatchCourseExerciseNotFoundException" />
        public void Remove(Online_r_BatchCourseExercise online_r_BatchCourseExercise)
        {
            Remove(online_r_BatchCourseExercise.BatchCourseExerciseID);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="batchCourseExerciseID">批次课程作业关系编号</param>
        /// <exception cref="Online_r_BatchCourseExerciseNotFoundException" />
        public void Remove(List<Online_r_BatchCourseExercise> online_r_BatchCourseExercises)
        {
            // There is no transaction around the loop, so a failing removal stops it and the
            // earlier removals are kept.
            foreach (Online_r_BatchCourseExercise online_r_BatchCourseExercise in online_r_BatchCourseExercises)
            {
                Remove(online_r_BatchCourseExercise);
            }
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        public List<Online_r_BatchCourseExercise> GetPagedList(int startRowIndex, int maximumRows, int CourseExerciseID)
        {
            // The out argument fills totalRecords as a side effect; GetRowCount depends on this
            // call having run first.
            return online_r_BatchCourseExerciseDal.GetPagedList(startRowIndex, maximumRows, CourseExerciseID, out  totalRecords);
        }

        /// <summary>
        /// 获取批次总数
        /// </summary>
        /// <returns></returns>
        public int GetRowCount()
        {
            // Returns the value stored by the last GetPagedList on this same object.
            return totalRecords;
        }

        /// <summary>
        ///  按条件查询合伙人所有批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetRecruitBatchByListAll(string UniversityCode, string BatchCode, int CourseExerciseID)
        {
            return online_r_BatchCourseExerciseDal.GetRecruitBatchByListAll(UniversityCode, BatchCode, CourseExerciseID);
        }
        /// <summary>
        ///  按条件查询课程作业情况，主要用来呈现已选批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetRecruitBatchChoosedList(int CourseExerciseID)
        {
            return online_r_BatchCourseExerciseDal.GetRecruitBatchChoosedList(CourseExerciseID);
        }

        /// <summary>
        /// 添加单个批次到课程作业
        /// </summary>
        /// <param name="RecruitBatchID">批次Id</param>
        /// <param name="CourseExerciseID">课程作业ID</param>
        public void Add(int RecruitBatchID, int CourseExerciseID, int CreatorId)
        {
            // Unlike Add(entity), this overload goes straight to the data layer and writes no log
            // entry.
            online_r_BatchCourseExerciseDal.Add(RecruitBatchID, CourseExerciseID, CreatorId);
        }

        /// <summary>
        /// 添加多个批次到课程作业
        /// </summary>
        /// <param name="BatchString">多批次值串</param>
        /// <param name="CourseExerciseID">课程作业ID</param>
        public void AddList(string BatchString, int CourseExerciseID, int CreatorId)
        {
            // "3,5,8" gives three Add calls for IDs 3, 5 and 8, each with the same exercise and
            // creator. Split keeps empty entries, so an empty string, a trailing comma or a
            // non-numeric entry makes int.Parse throw FormatException. IDs before the bad entry
            // are already added, since there is no transaction.
            string[] BatchGroup = BatchString.Split(',');
            for (int i = 0; i < BatchGroup.Length; i++)
            {
                Add(int.Parse(BatchGroup[i]), CourseExerciseID, CreatorId);
            }
        }
        /// <summary>
        /// 删除已选批次
        /// </summary>
        /// <param name="BatchString">多个批次值串</param>
        /// <param name="CourseExerciseID">课程作业id</param>
        public void MoveList(string BatchString, int CourseExerciseID)
        {
            string[] BatchGroup = BatchString.Split(',');
            for (int i = 0; i < BatchGroup.Length; i++)
            {
                // Parsing follows the same rules as AddList; each ID goes to Remove(int, int),
                // which deletes by batch and exercise pair and writes no log.
                Remove(int.Parse(BatchGroup[i]), CourseExerciseID);
            }
        }

        /// <summary>
        /// 删除单个已选批次
        /// </summary>
        /// <param name="RecruitBatchID">批次id</param>
        /// <param name="CourseExerciseID">课程作业id</param>
        public void Remove(int RecruitBatchID, int CourseExerciseID)
        {
            // Targets the pair of batch and exercise rather than a relation ID.
            online_r_BatchCourseExerciseDal.Remove(RecruitBatchID, CourseExerciseID);
        }

        /// <summary>
        /// 根据课程ID获得批次列表
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetExamBatchByCourseID(int CourseID)
        {
            // The course's batches come from a StudentExamBookingDataAccess created fresh on each
            // call, not from this class's shared data access.
            StudentExamBookingDataAccess dal = new StudentExamBookingDataAccess();
            return dal.GetExamBatchByCourseID(CourseID);
        }

        /// <summary>
        ///  按条件查询课程作业情况，主要用来呈现已选批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetExamBatchChoosedList(int CourseExerciseID)
        {
            return online_r_BatchCourseExerciseDal.GetExamBatchChoosedList(CourseExerciseID);
        }

        /// <summary>
        /// 根据统考课程ID获得批次列表，并合并已选信息
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetExamBatchByCourseIDUnite(int CourseID,int CourseExerciseID)
        {
            // Loads every batch of the course and the batches already chosen for the exercise; the
            // merged result has one row per course batch, in the course list's order.
            System.Data.DataTable dtBatch = GetExamBatchByCourseID(CourseID);
            System.Data.DataTable dtBatchChoosed = GetExamBatchChoosedList(CourseExerciseID);
            // The columns are added by name only, so they take the default string type.
            System.Data.DataTable dtBatchUnite = new System.Data.DataTable();
            dtBatchUnite.Columns.Add("BatchID");
            dtBatchUnite.Columns.Add("BatchName");
            dtBatchUnite.Columns.Add("Choosed");

            System.Data.DataRow newDataRow;
            foreach (System.Data.DataRow dr in dtBatch.Rows)
            {
                newDataRow = dtBatchUnite.NewRow();
                newDataRow[0] = dr["BatchID"];
                newDataRow[1] = dr["BatchName"];
                // Each batch starts unflagged and becomes "1" below only when its ID appears in
                // the chosen list.
                newDataRow[2] = "0";
                foreach (System.Data.DataRow dtr in dtBatchChoosed.Rows)
                {
                    // IDs are compared as text through ToString; for course batches 10, 11 and 12
                    // with 11 chosen, the flags come out 0, 1 and 0. Chosen batches that are not
                    // in the course list do not appear in the result.
                    if (dr["BatchID"].ToString() == dtr["BatchID"].ToString())
                    {
                        newDataRow[2] = "1";
                    }
                }
                dtBatchUnite.Rows.Add(newDataRow);
            }

            return dtBatchUnite;
        }

        /// <summary>
        /// 按课程ID获得已选批次，选已选批次
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <param name="CourseExerciseID">课件ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetExamBatchChoosed(int CourseID, int CourseExerciseID)
        {
            // Builds on the merged table and keeps only rows flagged as chosen, in the same order.
            System.Data.DataTable dtBatchUnite = GetExamBatchByCourseIDUnite(CourseID, CourseExerciseID);
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("BatchID");
            dtResult.Columns.Add("BatchName");
            dtResult.Columns.Add("Choosed");
            // Select returns rows that still belong to dtBatchUnite, and a DataRow can belong to
            // only one table, so the values are copied into new rows of dtResult rather than the
            // rows themselves being added.
            System.Data.DataRow[] dataRowArray = dtBatchUnite.Select(" Choosed = 1"); ;
            System.Data.DataRow newDataRow,dr;

            foreach (System.Data.DataRow dataRow in dataRowArray)
            {
                dr = dataRow;
                newDataRow = dtResult.NewRow();
                newDataRow[0] = dr["BatchID"];
                newDataRow[1] = dr["BatchName"];
                newDataRow[2] = dr["Choosed"];
                dtResult.Rows.Add(newDataRow);
            }
            return dtResult;
        }

        /// <summary>
        /// 按课程ID获得未选批次，即选未选批次
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <param name="CourseExerciseID">课件ID</param>
        /// <returns></returns>
        public System.Data.DataTable GetExamBatchUnChoosed(int CourseID, int CourseExerciseID)
        {
            // Mirror of GetExamBatchChoosed that keeps rows whose flag stayed "0"; with batches
            // 10, 11 and 12 and 11 chosen, it returns 10 and 12.
            System.Data.DataTable dtBatchUnite = GetExamBatchByCourseIDUnite(CourseID, CourseExerciseID);
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("BatchID");
            dtResult.Columns.Add("BatchName");
            dtResult.Columns.Add("Choosed");
            System.Data.DataRow[] dataRowArray = dtBatchUnite.Select(" Choosed = 0"); ;
            System.Data.DataRow newDataRow,dr;

            foreach (System.Data.DataRow dataRow in dataRowArray)
            {
                dr = dataRow;
                newDataRow = dtResult.NewRow();
                newDataRow[0] = dr["BatchID"];
                newDataRow[1] = dr["BatchName"];
                newDataRow[2] = dr["Choosed"];
                dtResult.Rows.Add(newDataRow);
            }
            return dtResult;
        }

        /// <summary>
        /// 添加批次到课程作业
        /// </summary>
        /// <param name="BatchID">批次ID</param>
        /// <param name="CourseExerciseID">课程作业ID</param>
        public void AddExamBatch(int BatchID, int CourseExerciseID, int CreatorId)
        {
            // Goes straight to the data layer and writes no log entry.
            online_r_BatchCourseExerciseDal.AddExamBatch(BatchID, CourseExerciseID, CreatorId);
        }

        /// <summary>
        /// 添加多个批次到课程作业
        /// </summary>
        /// <param name="BatchString">多批次值串</param>
        /// <param name="CourseExerciseID">课程作业ID</param>
        public void AddExmaBatchList(string BatchString, int CourseExerciseID, int CreatorId)
        {
            // Follows the same split and parse rules as AddList: "4,9" calls AddExamBatch twice.
            // An empty or non-numeric entry throws FormatException after the earlier IDs are
            // already stored.
            string[] BatchGroup = BatchString.Split(',');
            for (int i = 0; i < BatchGroup.Length; i++)
            {
                AddExamBatch(int.Parse(BatchGroup[i]), CourseExerciseID, CreatorId);
            }
        }
        /// <summary>
        /// 删除已选批次
        /// </summary>
        /// <param name="BatchString">多个批次值串</param>
        /// <param name="CourseExerciseID">课程作业id</param>
        public void MoveExamBatchList(string BatchString, int CourseExerciseID)
        {
            string[] BatchGroup = BatchString.Split(',');
            for (int i = 0; i < BatchGroup.Length; i++)
            {
                // Each ID is removed by pair through RemoveExamBatch; earlier removals stay if a
                // later entry fails to parse.
                RemoveExamBatch(int.Parse(BatchGroup[i]), CourseExerciseID);
            }
        }

        /// <summary>
        /// 删除单个已选批次
        /// </summary>
        /// <param name="BatchID">批次id</param>
        /// <param name="CourseExerciseID">课程作业id</param>
        public void RemoveExamBatch(int BatchID, int CourseExerciseID)
        {
            online_r_BatchCourseExerciseDal.RemoveExamBatch(BatchID, CourseExerciseID);
        }
    }
}
