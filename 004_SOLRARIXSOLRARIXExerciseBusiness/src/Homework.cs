/*
 * Serializable record of one student's attempt at an exercise. It links the exercise, the homework
 * itself and the test paper, and holds the answers as an XML string, a typed HomeworkState,
 * objective and subjective scores, timing and marking data, and counters for timeouts, submissions
 * and the maximum score. Nothing here computes or validates anything; the state changes only when
 * a caller assigns it.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise
{
    using System;

    [System.SerializableAttribute()]
    public class Homework
    {
        private string studentCodeField;
        private System.Guid exerciseIdField;
        private System.Guid homeworkIdField;
        private string resultXMLField;
        private System.Guid testPaperIdField;
        private SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.HomeworkState stateField;
        private float objectiveScoreField;
        private float subjectiveScoreField;
        private System.DateTime beginTimeField;
        private System.DateTime submitTimeField;
        private System.DateTime markTimeField;
        private string markerIdField;
        private string creatorIdField;
        private string creatorNameField;
        private System.DateTime createTimeField;
        /// <summary>
        /// Not set by the full constructor; this, submitCount and maxScore stay zero unless
        /// assigned through their properties.
        /// </summary>
        private int timeouts;

        /// <summary>
        /// 已提交次数
        /// </summary>
        private int submitCount;

        /// <summary>
        /// 练习分数
        /// </summary>
        private float maxScore;

        /// <summary>
        /// State starts at 0, which is none of the HomeworkState members (they run from 1 to 4), so
        /// a default-built record has no named state until one is assigned.
        /// </summary>
        public Homework()
        {
        }

        /// <summary>
        /// Copies 15 arguments into their fields one for one. Timeouts, SubmitCount and MaxScore
        /// are not parameters and stay zero.
        /// </summary>
        public Homework(string studentCode, System.Guid exerciseId, System.Guid homeworkId, string resultXML, System.Guid testPaperId, SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.HomeworkState state, float objectiveScore, float subjectiveScore, System.DateTime beginTime, System.DateTime submitTime, System.DateTime markTime, string markerId, string creatorId, string creatorName, System.DateTime createTime)
        {
            this.studentCodeField = studentCode;
            this.exerciseIdField = exerciseId;
            this.homeworkIdField = homeworkId;
            this.resultXMLField = resultXML;
            this.testPaperIdField = testPaperId;
            this.stateField = state;
            this.objectiveScoreField = objectiveScore;
            this.subjectiveScoreField = subjectiveScore;
            this.beginTimeField = beginTime;
            this.submitTimeField = submitTime;
            this.markTimeField = markTime;
            this.markerIdField = markerId;
            this.creatorIdField = creatorId;
            this.creatorNameField = creatorName;
            this.createTimeField = createTime;
        }

        public string StudentCode
        {
            get
            {
                return this.studentCodeField;
            }
            set
            {
                this.studentCodeField = value;
            }
        }

        public System.Guid ExerciseId
        {
            get
            {
                return this.exerciseIdField;
            }
            set
            {
                this.exerciseIdField = value;
            }
        }

        public System.Guid HomeworkId
        {
            get
            {
                return this.homeworkIdField;
            }
            set
            {
                this.homeworkIdField = value;
            }
        }

        /// <summary>
        /// Answers kept as raw XML text. This class neither parses nor checks it, so its format is
        /// fixed only by the code that writes and reads it.
        /// </summary>
        public string ResultXML
        {
            get
            {
                return this.resultXMLField;
            }
            set
            {
                this.resultXMLField = value;
            }
        }

        public System.Guid TestPaperId
        {
            get
            {
                return this.testPaperIdField;
            }
            set
            {
                this.testPaperIdField = value;
            }
        }

        /// <summary>
        /// Typed as HomeworkState, whose alias names share values with the four base states. For
        /// example, Marked, MarkFinished and Judged all equal TeacherSubmited and compare equal
        /// here.
        /// </summary>
        public SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.HomeworkState State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        /// <summary>
        /// Kept apart from SubjectiveScore; no total is derived in this class.
        /// </summary>
        public float ObjectiveScore
        {
            get
            {
                return this.objectiveScoreField;
            }
            set
            {
                this.objectiveScoreField = value;
            }
        }

        public float SubjectiveScore
        {
            get
            {
                return this.subjectiveScoreField;
            }
            set
            {
                this.subjectiveScoreField = value;
            }
        }

        public System.DateTime BeginTime
        {
            get
            {
                return this.beginTimeField;
            }
            set
            {
                this.beginTimeField = value;
            }
        }

        public System.DateTime SubmitTime
        {
            get
            {
                return this.submitTimeField;
            }
            set
            {
                this.submitTimeField = value;
            }
        }

        /// <summary>
        /// Like the other DateTime fields, this remains DateTime.MinValue until assigned, because
        /// DateTime cannot be null.
        /// </summary>
        public System.DateTime MarkTime
        {
            get
            {
                return this.markTimeField;
            }
            set
            {
                this.markTimeField = value;
            }
        }

        public string MarkerId
        {
            get
            {
                return this.markerIdField;
            }
            set
            {
                this.markerIdField = value;
            }
        }

        public string CreatorId
        {
            get
            {
                return this.creatorIdField;
            }
            set
            {
                this.creatorIdField = value;
            }
        }

        public string CreatorName
        {
            get
            {
                return this.creatorNameField;
            }
            set
            {
                this.creatorNameField = value;
            }
        }

        public System.DateTime CreateTime
        {
            get
            {
                return this.createTimeField;
            }
            set
            {
                this.createTimeField = value;
            }
        }

        /// <summary>
        /// Plain counter with no bounds check; nothing in this class increments it.
        /// </summary>
        public int Timeouts
        {
            get
            {
                return this.timeouts;
            }
            set
            {
                this.timeouts = value;
            }
        }

        /// <summary>
        /// 已提交次数
        /// </summary>
        public int SubmitCount
        {
            get
            {
                return this.submitCount;
            }
            set
            {
                this.submitCount = value;
            }
        }

        /// <summary>
        /// 练习分数
        /// </summary>
        public float MaxScore
        {
            // Stored as given; nothing here compares ObjectiveScore or SubjectiveScore against it.
            get
            {
                return this.maxScore;
            }
            set
            {
                this.maxScore = value;
            }
        }
    }
}
