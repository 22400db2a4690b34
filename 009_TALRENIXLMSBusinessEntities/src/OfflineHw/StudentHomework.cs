/*
 * Holds one student's submission record for an offline assignment. It covers where the student
 * studies (learning center, university, batch, level and specialty) and who the student is. It
 * also records when the work was downloaded, uploaded and marked, how often it was marked, its
 * score and status, and the related file names, comments and remarks. There is no logic: every
 * property reads and writes a single field. The only constructor leaves everything at default
 * values, so callers fill the record through the setters.
 */
namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    using System;

    /// <summary>
    /// 离线作业学员提交情况
    /// </summary>
    [Serializable]
    public class StudentHomework
    {
        #region Properties

        /// <summary>
        /// Fields with no access modifier are private. Under [Serializable], a field-based
        /// serializer writes these fields by name, so renaming one changes the serialized form.
        /// </summary>
        string lcenterCodeField;
        string universityCodeField;
        string batchCodeField;
        string levelNameField;
        string specialityNameField;
        string studentCodeField;
        string loginNameField;
        string realNameField;
        /// <summary>
        /// The three DateTime fields are not nullable, so a step that has not happened shows as
        /// DateTime.MinValue unless the caller sets some other value.
        /// </summary>
        DateTime studentDownloadTimeField;
        DateTime uploadTimeField;
        /// <summary>
        /// EvaluationTimes is a count of markings, while EvaluationTime below is a timestamp; the
        /// two names differ by a single letter.
        /// </summary>
        int evaluationTimesField;
        DateTime evaluationTimeField;
        /// <summary>
        /// This is a decimal that defaults to 0, so an unset score and a score of zero hold the
        /// same value.
        /// </summary>
        decimal scoreField;
        /// <summary>
        /// Status is a free string, like Tb_b_JobStatus.Status, not a number or enum, so equality
        /// comparisons on it are by exact text, including case.
        /// </summary>
        string statusField;
        /// <summary>
        /// StudentJobID is the only integer identifier in the record; the student is otherwise
        /// identified by the string codes and names above.
        /// </summary>
        int studentJobIDField;
        /// <summary>
        /// The last five fields drop the Field suffix and differ from their properties only by the
        /// case of the first letter, so universityStuNo and UniversityStuNo are separate members
        /// that are easy to confuse inside the class.
        /// </summary>
        string universityStuNo;
        string uploadFileName;
        string recordsName;
        string evaluation;
        string remark;

        /// <summary>
        /// 学习中心
        /// </summary>
        public string LcenterCode
        {
            get { return this.lcenterCodeField; }
            set
            {
                this.lcenterCodeField = value;
            }
        }
        /// <summary>
        /// 院校
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set
            {
                this.universityCodeField = value;
            }
        }
        /// <summary>
        /// 批次
        /// </summary>
        public string BatchCode
        {
            get { return this.batchCodeField; }
            set
            {
                this.batchCodeField = value;
            }
        }
        /// <summary>
        /// 层次
        /// </summary>
        public string LevelName
        {
            get { return this.levelNameField; }
            set
            {
                this.levelNameField = value;
            }
        }
        /// <summary>
        /// 专业
        /// </summary>
        public string SpecialityName
        {
            get { return this.specialityNameField; }
            set
            {
                this.specialityNameField = value;
            }
        }
        /// <summary>
        /// 学号
        /// </summary>
        public string StudentCode
        {
            get { return this.studentCodeField; }
            set
            {
                this.studentCodeField = value;
            }
        }
        /// <summary>
        /// 登录名
        /// </summary>
        public string LoginName
        {
            get { return this.loginNameField; }
            set
            {
                this.loginNameField = value;
            }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName
        {
            get { return this.realNameField; }
            set
            {
                this.realNameField = value;
            }
        }
        /// <summary>
        /// 下载时间
        /// </summary>
        public DateTime StudentDownloadTime
        {
            get { return this.studentDownloadTimeField; }
            set
            {
                this.studentDownloadTimeField = value;
            }
        }
        /// <summary>
        /// 上传时间
        /// </summary>
        public DateTime UploadTime
        {
            get { return this.uploadTimeField; }
            set
            {
                this.uploadTimeField = value;
            }
        }
        /// <summary>
        /// 批阅次数
        /// </summary>
        public int EvaluationTimes
        {
            get { return this.evaluationTimesField; }
            set
            {
                this.evaluationTimesField = value;
            }
        }
        /// <summary>
        /// 批阅时间
        /// </summary>
        public DateTime EvaluationTime
        {
            get { return this.evaluationTimeField; }
            set
            {
                this.evaluationTimeField = value;
            }
        }
        /// <summary>
        /// 作业分数
        /// </summary>
        public decimal Score
        {
            get { return this.scoreField; }
            set
            {
                this.scoreField = value;
            }
        }
        /// <summary>
        /// 作业状态
        /// </summary>
        public string Status
        {
            get { return this.statusField; }
            set
            {
                this.statusField = value;
            }
        }
        /// <summary>
        /// 作业ID
        /// </summary>
        public int StudentJobID
        {
            get { return this.studentJobIDField; }
            set
            {
                this.studentJobIDField = value;
            }
        }
        /// <summary>
        /// 院校学号
        /// </summary>
        public string UniversityStuNo
        {
            get { return this.universityStuNo; }
            set
            {
                this.universityStuNo = value;
            }
        }
        /// <summary>
        /// 上传文件
        /// </summary>
        public string UploadFileName
        {
            get { return this.uploadFileName; }
            set
            {
                this.uploadFileName = value;
            }
        }
        /// <summary>
        /// 批阅文件
        /// </summary>
        public string RecordsName
        {
            get { return this.recordsName; }
            set
            {
                this.recordsName = value;
            }
        }
        /// <summary>
        /// 点评
        /// </summary>
        public string Evaluation
        {
            get { return this.evaluation; }
            set
            {
                this.evaluation = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return this.remark; }
            set
            {
                this.remark = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// 构造函数
        /// </summary>
        public StudentHomework()
        {
        }	

        #endregion
    }
}
