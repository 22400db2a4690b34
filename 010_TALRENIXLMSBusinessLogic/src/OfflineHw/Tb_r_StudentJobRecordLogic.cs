/*
 * Drives the offline homework workflow: download, submit, mark and remove student job records,
 * plus the paged and report queries behind it. Writes go to a shared student-record data access.
 * When a step happens for the first time, the code also calls the offline-job data access
 * (StudentDownload, StudentSubmit, TeacherMark) for that job, then writes a log entry. Download
 * and the HomeworkForStudent overload of Submit choose between insert and update by testing
 * StudentJobID against 0, which GetHomeworkForStudentByJobAndStudent makes possible by filling in
 * placeholder objects. Paged queries leave their total in a field that the matching GetRowCount
 * returns afterwards.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Logging;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;

using System.Transactions;
using System.Data;
#endregion

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    public class Tb_r_StudentJobRecordLogic
    {
        /// <summary>
        /// Static and shared by all instances, as is the offline-job data access below.
        /// </summary>
        private static readonly Tb_r_StudentJobRecordDataAccess tb_r_StudentJobRecordDal = new Tb_r_StudentJobRecordDataAccess();
        private static readonly Tb_e_OffLineJobDataAccess tb_e_OffLineJobDal = new Tb_e_OffLineJobDataAccess();

        /// <summary>
        /// Shared by both paged queries. The last one run on this instance decides what either
        /// GetRowCount overload returns.
        /// </summary>
        private int totalRecords;
        #region Download

        /// <summary>
        /// 下载离线作业
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">离线作业实体</param>
        /// <param name="bLoad">强制下载</param>
        public void Download(Tb_r_StudentJobRecord tb_r_StudentJobRecord, bool bLoad)
        {
            // That method replaces a missing record with one whose StudentJobID is 0, so the zero
            // test is what detects a first download.
            HomeworkForStudent homeworkForStudent = this.GetHomeworkForStudentByJobAndStudent(tb_r_StudentJobRecord.JobID, tb_r_StudentJobRecord.StudentCode);
            if (homeworkForStudent.StudentHomework == null || homeworkForStudent.StudentHomework.StudentJobID == 0)
            {
                // First download: the job is told the student downloaded it, and the caller's
                // record is inserted as given. bLoad has no effect on this branch.
                tb_e_OffLineJobDal.StudentDownload(tb_r_StudentJobRecord.JobID, tb_r_StudentJobRecord.StudentCode);
                tb_r_StudentJobRecordDal.Add(tb_r_StudentJobRecord);
            }
            else
            {
                // 存在了该学生的离线作业
                if (homeworkForStudent.StudentHomework.StudentDownloadTime == DateTime.MinValue)
                {
                    // 未下载过
                    homeworkForStudent.StudentHomework.StudentDownloadTime = tb_r_StudentJobRecord.StudentDownloadTime;
                    // The stored record is saved, not the caller's, so only its download time
                    // takes the caller's value and its other fields keep their stored values.
                    tb_r_StudentJobRecordDal.Save(homeworkForStudent.StudentHomework);
                }
                else if (!bLoad)
                {
                    // 已下载过,非强制下载时更新下载时间
                    homeworkForStudent.StudentHomework.StudentDownloadTime = tb_r_StudentJobRecord.StudentDownloadTime;
                    // When bLoad is true and a download time already exists, neither branch runs
                    // and nothing is saved, so the stored download time is kept.
                    tb_r_StudentJobRecordDal.Save(homeworkForStudent.StudentHomework);
                }
            }
            // Logged on every path, including a forced repeat download that saved nothing.
            Tb_r_StudentJobRecordLog.WriteLog(tb_r_StudentJobRecord, LogEventEnum.Tb_r_StudentJobRecordDownload);
        }
        #endregion

        #region Remove
        /// <summary>
        /// 删除离线作业
        /// </summary>
        /// <param name="studentJobID">学生作业ID</param>
        public void Remove(Int32 studentJobID)
        {
            tb_r_StudentJobRecordDal.Remove(studentJobID);
            // The ID is logged whether or not a matching row existed.
            Tb_r_StudentJobRecordLog.WriteLog(studentJobID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除离线作业
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">离线作业实体</param>
        public void Remove(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
        {
            Remove(tb_r_StudentJobRecord.StudentJobID);
        }

        /// <summary>
        /// 删除离线作业
        /// </summary>
        /// <param name="tb_r_StudentJobRecords">离线作业列表</param>
        public void Remove(List<Tb_r_StudentJobRecord> tb_r_StudentJobRecords)
        {
            // Records are removed one at a time, and a failure stops the loop with earlier records
            // already removed.
            foreach (Tb_r_StudentJobRecord tb_r_StudentJobRecord in tb_r_StudentJobRecords)
            {
                Remove(tb_r_StudentJobRecord);
            }
        }
        #endregion

        #region Submit
        /// <summary>
        /// 提交离线作业
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">离线作业实体</param>
        public void Submit(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
        {
            // Saved first. StudentSubmit runs only when UploadTimes is exactly 1, and nothing here
            // increments the count, so the caller sets it. For example, a second upload with
            // UploadTimes 2 is saved but leaves the job untouched.
            tb_r_StudentJobRecordDal.Save(tb_r_StudentJobRecord);
            if (tb_r_StudentJobRecord.UploadTimes == 1)
            {
                tb_e_OffLineJobDal.StudentSubmit(tb_r_StudentJobRecord.JobID);
            }

            Tb_r_StudentJobRecordLog.WriteLog(tb_r_StudentJobRecord, LogEventEnum.Tb_r_StudentJobRecordSubmit);
        }

        /// <summary>
        /// 提交离线作业
        /// </summary>
        public void Submit(HomeworkForStudent homeworkForStudent)
        {
            Tb_r_StudentJobRecord tb_r_StudentJobRecord = homeworkForStudent.StudentHomework;
            Gp_e_StudentJobDetail gp_e_StudentJobDetail = homeworkForStudent.StudentJobDetail;
            // StudentJobID 0 marks a record not yet stored, such as the placeholder from
            // GetHomeworkForStudentByJobAndStudent, so it is inserted; any other ID is updated.
            if (tb_r_StudentJobRecord.StudentJobID == 0)
            {
                tb_r_StudentJobRecordDal.Add(tb_r_StudentJobRecord);
            }
            else
            {
                tb_r_StudentJobRecordDal.Save(tb_r_StudentJobRecord);
            }
            // A null detail skips the detail write. A HomeworkForStudent obtained from
            // GetHomeworkForStudentByJobAndStudent never has a null detail.
            if (gp_e_StudentJobDetail != null)
            {
                // Created per call, unlike the shared static data access fields.
                Gp_e_StudentJobDetailDataAccess dac = new Gp_e_StudentJobDetailDataAccess();
                if (gp_e_StudentJobDetail.StudentJobID == 0)
                {
                    // The new detail is linked using the record's StudentJobID as read after the
                    // record write above, so the record must be written before the detail.
                    gp_e_StudentJobDetail.StudentJobID = tb_r_StudentJobRecord.StudentJobID;
                    dac.Add(gp_e_StudentJobDetail);
                }
                else
                {
                    dac.Save(gp_e_StudentJobDetail);
                }
            }

            // Same first-upload rule as the other Submit: the job is notified only when
            // UploadTimes equals 1.
            if (tb_r_StudentJobRecord.UploadTimes == 1)
            {
                tb_e_OffLineJobDal.StudentSubmit(tb_r_StudentJobRecord.JobID);
            }

            Tb_r_StudentJobRecordLog.WriteLog(tb_r_StudentJobRecord, LogEventEnum.Tb_r_StudentJobRecordSubmit);
        }
        #endregion

        #region Mark
        /// <summary>
        /// 离线作业评分
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">作业记录实体</param>
        public void Mark(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
        {
            // TeacherMark runs only on the first evaluation, when EvaluationTimes is 1. Re-marking
            // with a higher count only saves the record.
            tb_r_StudentJobRecordDal.Save(tb_r_StudentJobRecord);
            if (tb_r_StudentJobRecord.EvaluationTimes == 1)
            {
                tb_e_OffLineJobDal.TeacherMark(tb_r_StudentJobRecord.JobID);
            }
            Tb_r_StudentJobRecordLog.WriteLog(tb_r_StudentJobRecord, LogEventEnum.Tb_r_StudentJobRecordMark);
        }

        /// <summary>
        /// Each record goes through MarkScore rather than Save, and TeacherMark takes the jobId
        /// argument rather than each record's JobID. TeacherMark runs once per record whose
        /// EvaluationTimes is 1, so three first-time marks call it three times. One batch log entry
        /// follows the loop, so if a record throws, earlier records stay marked and nothing is
        /// logged.
        /// </summary>
        public void BatchMark(int jobId, List<Tb_r_StudentJobRecord> studentJobRecords)
        {
            foreach (Tb_r_StudentJobRecord studentJobRecord in studentJobRecords)
            {
                tb_r_StudentJobRecordDal.MarkScore(studentJobRecord);
                if (studentJobRecord.EvaluationTimes == 1)
                {
                    tb_e_OffLineJobDal.TeacherMark(jobId);
                }
            }
            Tb_r_StudentJobRecordLog.WriteLogBatchMark(studentJobRecords);
        }
        #endregion

        #region GetById
        /// <summary>
        /// 根据学生作业ID
        /// </summary>
        /// <param name="studentJobID">学生作业ID</param>
        /// <returns>离线作业实体(离线作业未找到)</returns>
        public Tb_r_StudentJobRecord GetById(int studentJobID)
        {
            Tb_r_StudentJobRecord tb_r_StudentJobRecord = tb_r_StudentJobRecordDal.GetById(studentJobID);
            if (tb_r_StudentJobRecord == null)
            {
                // A missing record is reported by exception, never by a null return.
                throw new Tb_r_StudentJobRecordNotFoundException(studentJobID);
            }
            return tb_r_StudentJobRecord;
        }
        #endregion

        #region GetStudentHomeworkPagedListByHomeworkAndUser

        /// <summary>
        /// 获得学生的离线作业分页列表
        /// 根据作业ID、下载提交评分查询类型、用户查询类型、用户信息
        /// </summary>
        /// <param name="startRowIndex">分页起始行</param>
        /// <param name="maximumRows">分页一次读取的资源数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="homeworkId">作业ID</param>
        /// <param name="downloadSubmitMarkQueryType">下载提交评分查询类型</param>
        /// <param name="userQueryType">用户查询类型</param>
        /// <param name="userInfo">用户信息</param>
        /// <returns>学生的离线作业分页列表</returns>
        public List<StudentHomework> GetStudentHomeworkPagedListByHomeworkAndUser(int startRowIndex, int maximumRows, string sortExpression
            , int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType, int userQueryType, string userInfo, string LcenterName, string LcenterCode,int TeacherID)
        {
            // The null test comes first so Trim is never called on null. Blank input turns user
            // filtering off by forcing userQueryType to 0. Otherwise the text is trimmed and a %
            // wildcard appended, so "  Li " becomes "Li%".
            if (string.IsNullOrEmpty(userInfo) || userInfo.Trim() == string.Empty)
            {
                userQueryType = 0;
            }
            else
            {
                userInfo = userInfo.Trim() + "%";
            }

            // Overwrites totalRecords with this query's total, for the matching GetRowCount to
            // return.
            return tb_r_StudentJobRecordDal.GetStudentHomeworkPagedListByHomeworkAndUser(
                startRowIndex, maximumRows, sortExpression, homeworkId, downloadSubmitMarkQueryType, userQueryType, userInfo, LcenterName, LcenterCode, TeacherID,out totalRecords);
        }

        /// <summary>
        /// The parameters are unused. It returns the total stored by the last paged query on this
        /// instance.
        /// </summary>
        public int GetRowCount(int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType
            , int userQueryType, string userInfo, string LcenterName, string LcenterCode,int TeacherID)
        {
            return totalRecords;
        }
        #endregion
        #region 按专业查看离线作业
        /// <summary>
        /// 获得学生的离线作业分页列表
        /// 根据作业ID、下载提交评分查询类型、用户查询类型、用户信息
        /// </summary>
        /// <param name="startRowIndex">分页起始行</param>
        /// <param name="maximumRows">分页一次读取的资源数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="homeworkId">作业ID</param>
        /// <param name="downloadSubmitMarkQueryType">下载提交评分查询类型</param>
        /// <param name="userQueryType">用户查询类型</param>
        /// <param name="userInfo">用户信息</param>
        /// <returns>学生的离线作业分页列表</returns>
        public List<StudentHomework> GetStudentHomeworkPagedListBySpeciality(int startRowIndex, int maximumRows, string sortExpression
            , int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType, int userQueryType, string userInfo, string RecruitBatchIDs, string LevelIDs, string SpecialityIDs,int TeacherID)
        {
            // Same userInfo rule as the query above: blank disables user filtering, otherwise "
            // Li " becomes "Li%".
            if (string.IsNullOrEmpty(userInfo) || userInfo.Trim() == string.Empty)
            {
                userQueryType = 0;
            }
            else
            {
                userInfo = userInfo.Trim() + "%";
            }

            return tb_r_StudentJobRecordDal.GetStudentHomeworkPagedListBySpeciality(
                startRowIndex, maximumRows, sortExpression, homeworkId, downloadSubmitMarkQueryType, userQueryType, userInfo, RecruitBatchIDs, LevelIDs, SpecialityIDs, TeacherID, out totalRecords);
        }
        /// <summary>
        /// The parameters are unused. It returns the shared totalRecords, which may come from
        /// either paged query.
        /// </summary>
        public int GetRowCount(int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType
            , int userQueryType, string userInfo, string RecruitBatchIDs, string LevelIDs, string SpecialityIDs,int TeacherID)
        {
            return totalRecords;
        }
        #endregion
        #region GetHomeworkForStudentByCourseAndStudent
        /// <summary>
        /// 得到课程和学生的作业信息
        /// </summary>
        /// <param name="courseId">课程ID</param>
        /// <param name="studentCode">学号</param>
        public List<HomeworkForStudent> GetHomeworkForStudentByCourseAndStudent(Int32 courseId, string studentCode)
        {
            return tb_r_StudentJobRecordDal.GetHomeworkForStudentByCourseAndStudent(courseId, studentCode);
        }
        /// <summary>
        /// Same as the method above but also filtered by JobType, which is passed straight to the
        /// data access.
        /// </summary>
        public List<HomeworkForStudent> GetHomeworkForStudentByCourseAndStudentCyriFen(Int32 courseId, string studentCode, Int32 JobType)
        {
            return tb_r_StudentJobRecordDal.GetHomeworkForStudentByCourseAndStudentCyriFen(courseId, studentCode, JobType);
        }

        /// <summary>
        /// 得到离线作业和学生的作业记录信息,如果没有学生没有应该离线作业,那么,也会查询到记录集StudentHomework为null的记录
        /// </summary>
        /// <param name="jobId">离线作业ID</param>
        /// <param name="strStudentCode">学号</param>
        public HomeworkForStudent GetHomeworkForStudentByJobAndStudent(Int32 jobId, string strStudentCode)
        {
            // Expects the data access to return an object even when the student has no record;
            // only its two inner parts are null-checked.
            HomeworkForStudent homework = tb_r_StudentJobRecordDal.GetHomeworkForStudentByJobAndStudent(jobId, strStudentCode);
            if (homework.StudentHomework == null)// 没有作业
            {
                // Placeholder with StudentJobID 0 and the requested job and student code, which
                // Download and Submit treat as not yet stored.
                homework.StudentHomework = new Tb_r_StudentJobRecord();
                homework.StudentHomework.StudentJobID = 0;
                homework.StudentHomework.JobID = jobId;
                homework.StudentHomework.StudentCode = strStudentCode;
            }
            if (homework.StudentJobDetail == null)
            {
                // After this the detail is never null, so Submit(HomeworkForStudent) on this
                // object always writes a detail, inserting or saving by its StudentJobID.
                homework.StudentJobDetail = new Gp_e_StudentJobDetail();
            }

            return homework;
        }
        #endregion GetHomeworkForStudentByCourseAndStudent

        /// <summary>
        /// 根据学校、教师、课程、学习中心和日期范围得到学生成绩DataSet
        /// </summary>
        public DataSet GetStudentScoreList(string university, int teacher, int course, string learningCenter, DateTime beginDate, DateTime endDate)
        {
            // Returns the data access result unchanged, with no filtering or validation here.
            return tb_r_StudentJobRecordDal.GetStudentScoreList(university, teacher, course, learningCenter, beginDate, endDate);
        }

        public DataSet GetExcellentJob(int JobType, string lcenterCode)
        {
            return tb_r_StudentJobRecordDal.GetExcellentJob(JobType, lcenterCode);
        }
        public DataTable GetExcellentJobList(int JobType, int SpecialityID)
        {
            return tb_r_StudentJobRecordDal.GetExcellentJobList(JobType, SpecialityID);
        }
        public DataTable GetNewJob(int JobType, int SpecialityID)
        {
            return tb_r_StudentJobRecordDal.GetNewJob(JobType, SpecialityID);
        }
        public DataTable GetNewJobList(int JobType, int SpecialityID)
        {
            return tb_r_StudentJobRecordDal.GetNewJob(JobType, SpecialityID);
        }


    }
}
