/*
 * Tracks one student's work on one job: status code, uploaded file, teacher evaluation,
 * cancellation, counters, score and timestamps, plus a free-text log of operations. The full
 * constructor takes twenty-one values and copies each into its field. MarkFileName is not among
 * them, so it stays null until set through its property. Status is a two-character string, and the
 * four STATUS_ constants define the codes this class knows, rising from not downloaded through
 * downloaded and submitted to marked.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// Tb_r_StudentJobRecord(学生作业记录)实例类。
    /// Version 1.0
    /// </summary>
    [Serializable()]
    public class Tb_r_StudentJobRecord
    {
        public Tb_r_StudentJobRecord()
        {
        }

        public Tb_r_StudentJobRecord(
            int studentJobID, string studentCode, int jobID, string status, string uploadFileName,
            string evaluation, string teacherName, DateTime canceledTime, string cancleMan, int evaluationTimes,
            DateTime evaluationTime, DateTime uploadTime, string uploadIP, int uploadTimes, decimal score,
            string scoreTypeCode, string remark, DateTime createTime,
             DateTime studentDownloadTime, DateTime studentDownloadTime2, string operatingRecords
            )
        {
            // Assignments follow the parameter order. The last one writes operatingRecords, whose
            // field name lacks the Field suffix, so this.operatingRecords is the field and the
            // bare name is the parameter. Without this., the assignment would write the parameter
            // to itself and the field would stay null.
            this.studentJobIDField = studentJobID;
            this.studentCodeField = studentCode;
            this.jobIDField = jobID;
            // Comparisons against the STATUS_ strings below only match if status is one of them;
            // nothing here checks it.
            this.statusField = status;
            this.uploadFileNameField = uploadFileName;
            this.evaluationField = evaluation;
            this.teacherNameField = teacherName;
            // Each DateTime here is non-nullable, so a time that never happened, such as a
            // cancellation that never took place, has to be passed as some concrete value; the
            // empty constructor leaves all of them at DateTime.MinValue.
            this.canceledTimeField = canceledTime;
            this.cancleManField = cancleMan;
            this.evaluationTimesField = evaluationTimes;
            this.evaluationTimeField = evaluationTime;
            this.uploadTimeField = uploadTime;
            this.uploadIPField = uploadIP;
            this.uploadTimesField = uploadTimes;
            // Score is a decimal, so fractional scores such as 87.5 are kept exactly;
            // ScoreTypeCode is stored beside it as text.
            this.scoreField = score;
            this.scoreTypeCodeField = scoreTypeCode;
            this.remarkField = remark;
            this.createTimeField = createTime;
            this.studentDownloadTimeField = studentDownloadTime;
            this.studentDownloadTime2Field = studentDownloadTime2;
            this.operatingRecords = operatingRecords;
        }

        #region 属性设置
        /// <summary>
        /// 学生作业关系记录。
        /// </summary>
        public int StudentJobID
        {
            get { return this.studentJobIDField; }
            set { this.studentJobIDField = value; }
        }
        /// <summary>
        /// 学生学号。
        /// </summary>
        public string StudentCode
        {
            get { return this.studentCodeField; }
            set { this.studentCodeField = value; }
        }
        /// <summary>
        /// 作业ID。
        /// </summary>
        public int JobID
        {
            get { return this.jobIDField; }
            set { this.jobIDField = value; }
        }
        /// <summary>
        /// 状态。
        /// </summary>
        public string Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        /// <summary>
        /// 提交作业。
        /// </summary>
        public string UploadFileName
        {
            get { return this.uploadFileNameField; }
            set { this.uploadFileNameField = value; }
        }

        /// <summary>
        /// MarkFileName has no constructor parameter; set it through this property after
        /// constructing the object.
        /// </summary>
        public string MarkFileName
        {
            get { return this.markFileNameField; }
            set { this.markFileNameField = value; }
        }
        /// <summary>
        /// 教师评语
        /// </summary>
        public string Evaluation
        {
            get { return this.evaluationField; }
            set { this.evaluationField = value; }
        }
        /// <summary>
        /// 评阅教师
        /// </summary>
        public string TeacherName
        {
            get { return this.teacherNameField; }
            set { this.teacherNameField = value; }
        }
        /// <summary>
        /// 撤消时间（教师撤消时记录）
        /// </summary>
        public DateTime CanceledTime
        {
            get { return this.canceledTimeField; }
            set { this.canceledTimeField = value; }
        }
        /// <summary>
        /// 撤消人
        /// </summary>
        public string CancleMan
        {
            get { return this.cancleManField; }
            set { this.cancleManField = value; }
        }
        /// <summary>
        /// 评阅重新提交次数
        /// </summary>
        public int EvaluationTimes
        {
            // EvaluationTimes and UploadTimes are plain stored counts; nothing in this class
            // increments them, so code that records a new upload or evaluation must set them
            // itself.
            get { return this.evaluationTimesField; }
            set { this.evaluationTimesField = value; }
        }
        /// <summary>
        /// 评阅时间
        /// </summary>
        public DateTime EvaluationTime
        {
            get { return this.evaluationTimeField; }
            set { this.evaluationTimeField = value; }
        }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadTime
        {
            get { return this.uploadTimeField; }
            set { this.uploadTimeField = value; }
        }
        /// <summary>
        /// 上传IP
        /// </summary>
        public string UploadIP
        {
            get { return this.uploadIPField; }
            set { this.uploadIPField = value; }
        }
        /// <summary>
        /// 上传次数
        /// </summary>
        public int UploadTimes
        {
            get { return this.uploadTimesField; }
            set { this.uploadTimesField = value; }
        }
        /// <summary>
        /// 分数
        /// </summary>
        public decimal Score
        {
            get { return this.scoreField; }
            set { this.scoreField = value; }
        }
        /// <summary>
        /// 分数类型编码
        /// </summary>
        public string ScoreTypeCode
        {
            get { return this.scoreTypeCodeField; }
            set { this.scoreTypeCodeField = value; }
        }
        /// <summary>
        /// 报错信息
        /// </summary>
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        public DateTime StudentDownloadTime
        {
            get { return this.studentDownloadTimeField; }
            set { this.studentDownloadTimeField = value; }
        }

        /// <summary>
        /// This second download time is kept beside StudentDownloadTime; the two are independent
        /// fields, and neither is derived from the other.
        /// </summary>
        public DateTime StudentDownloadTime2
        {
            get { return this.studentDownloadTime2Field; }
            set { this.studentDownloadTime2Field = value; }
        }
        /// <summary>
        /// 用于存储学生或教师对于本次作业信息的所有操作记录
        /// 老师撤消作业时追加记录。
        /// 关于老师评分，只在表中存储最后一次评分记录。
        /// </summary>
        public string OperatingRecords
        {
            // The whole log is a single string. Appending a record means reading this value,
            // concatenating and assigning the result back, because the property can only replace
            // the value.
            get { return this.operatingRecords; }
            set { this.operatingRecords = value; }
        }

        #endregion 属性设置

        #region 私有变量
        private int studentJobIDField;
        private string studentCodeField;
        private int jobIDField;
        private string statusField;
        private string uploadFileNameField;
        private string markFileNameField;
        private string evaluationField;
        private string teacherNameField;
        private DateTime canceledTimeField;
        private string cancleManField;
        private int evaluationTimesField;
        private DateTime evaluationTimeField;
        private DateTime uploadTimeField;
        private string uploadIPField;
        private int uploadTimesField;
        private decimal scoreField;
        private string scoreTypeCodeField;
        private string remarkField;
        private DateTime createTimeField;
        private DateTime studentDownloadTimeField;
        private DateTime studentDownloadTime2Field;
        private string operatingRecords;
        #endregion

        #region defines

        /// <summary>
        /// Status codes compare as strings: "00" is not equal to "0", so stored values must keep
        /// both characters.
        /// </summary>
        public const string STATUS_UNDOWNLOADED = "00";
        public const string STATUS_DOWNLOADED = "01";
        public const string STATUS_SUBMITTED = "02";
        /// <summary>
        /// The codes rise with progress, so ordinal string comparison also orders the states from
        /// not downloaded to marked.
        /// </summary>
        public const string STATUS_MARKED = "03";
        #endregion defines
    } // end Tb_r_StudentJobRecord 
}
