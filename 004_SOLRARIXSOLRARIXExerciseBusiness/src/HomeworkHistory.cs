/*
 * Serializable snapshot of a homework record with the same fields as Homework, with three
 * differences. The student is identified by OpenStudentCardNo instead of a student code, there are
 * no submit-count or maximum-score fields, and timeouts is a constructor argument. It has no
 * conversion from Homework, so any copy must map the fields one by one.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise
{
    using System;

    [System.SerializableAttribute()]
    public class HomeworkHistory
    {
        /// <summary>
        /// Takes the place of Homework's StudentCode, so code that copies a Homework must map that
        /// value here explicitly.
        /// </summary>
        private string openStudentCardNoField;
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
        private int timeoutsField;

        /// <summary>
        /// Leaves State at 0, outside the 1-to-4 range of HomeworkState members, and all times at
        /// DateTime.MinValue.
        /// </summary>
        public HomeworkHistory()
        {
        }

        /// <summary>
        /// Assigns all 16 arguments to their fields in declaration order, including timeouts, which
        /// Homework's constructor does not take.
        /// </summary>
        public HomeworkHistory(string openStudentCardNo, System.Guid exerciseId, System.Guid homeworkId, string resultXML, System.Guid testPaperId, SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise.HomeworkState state, float objectiveScore, float subjectiveScore, System.DateTime beginTime, System.DateTime submitTime, System.DateTime markTime, string markerId, string creatorId, string creatorName, System.DateTime createTime, int timeouts)
        {
            this.openStudentCardNoField = openStudentCardNo;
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
            this.timeoutsField = timeouts;
        }

        public string OpenStudentCardNo
        {
            get
            {
                return this.openStudentCardNoField;
            }
            set
            {
                this.openStudentCardNoField = value;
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
        /// Stored verbatim as text; no parsing or validation happens on get or set.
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
        /// Compares by underlying value, so alias names such as Doing and NotSubmit both match
        /// StudentMaking.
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
        /// Defaults to DateTime.MinValue when built by the default constructor, since DateTime
        /// cannot be null.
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
        /// Backed by timeoutsField; unlike in Homework, the full constructor fills it.
        /// </summary>
        public int Timeouts
        {
            get
            {
                return this.timeoutsField;
            }
            set
            {
                this.timeoutsField = value;
            }
        }
    }
}
