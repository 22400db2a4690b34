/*
 * Serializable summary of an exercise for a teacher's listing. It holds the exercise's settings
 * (type, paper-building mode, reveal switch and conditions, try limit, open window, state, course,
 * name, description). It also holds counts of submissions, marked work and today's submissions,
 * plus creator data, pass score and time limit. It holds data only; unlike Exercise, it has no
 * members that read the reveal conditions.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise {
    using System.Xml.Serialization;

    using System;

    [System.SerializableAttribute()]
    public class TeacherExercise
    {
        private System.Guid exerciseIdField;
        private int exerciseTypeField;
        private int paperBuildingModeField;
        /// <summary>
        /// Reveal switch. The 14-argument constructor does not set it, so it stays 0 unless the
        /// IsShowAnswer property is assigned.
        /// </summary>
        private int isShowAnswer;
        /// <summary>
        /// Receives the constructor's showAnswer argument, which despite that parameter name fills
        /// the condition string, not the on/off switch.
        /// </summary>
        private string showAnswerConditionField;
        /// <summary>
        /// Set from the constructor's numLimit argument.
        /// </summary>
        private int maxTimesOfTrying;
        private System.DateTime startDateField;
        private System.DateTime endDateField;
        private int stateField;
        private int courseIDField;
        private string exerciseNameField;
        private string exerciseDescField;
        /// <summary>
        /// These three counts are stored as given; nothing here keeps the marked count or today's
        /// count at or below the total.
        /// </summary>
        private int submitNumField;
        private int markNumField;
        private int submitNumTodayField;
        private int creatorIdField;
        private string createNameField;
        private System.DateTime createTimeField;
        private float passScoreField;
        private int paperLimitingTimeField;

        public TeacherExercise()
        {
        }

        /// <summary>
        /// Maps 14 arguments to fields, several under different names: paperMode to
        /// paperBuildingModeField, showAnswer to the condition string, numLimit to
        /// maxTimesOfTrying, and closeDate to endDateField. The switch isShowAnswer, the creator
        /// fields, passScoreField and paperLimitingTimeField are not parameters and keep their
        /// defaults.
        /// </summary>
        public TeacherExercise(System.Guid exerciseId, int exerciseType, int paperMode, string showAnswer, int numLimit, System.DateTime startDate, System.DateTime closeDate, int state, int courseID, string exerciseName, string exerciseDesc, int submitNum, int markNum, int submitNumToday)
        {
            this.exerciseIdField = exerciseId;
            this.exerciseTypeField = exerciseType;
            this.paperBuildingModeField = paperMode;
            this.showAnswerConditionField = showAnswer;
            this.maxTimesOfTrying = numLimit;
            this.startDateField = startDate;
            this.endDateField = closeDate;
            this.stateField = state;
            this.courseIDField = courseID;
            this.exerciseNameField = exerciseName;
            this.exerciseDescField = exerciseDesc;
            this.submitNumField = submitNum;
            this.markNumField = markNum;
            this.submitNumTodayField = submitNumToday;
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
        public int ExerciseType
        {
            get
            {
                return this.exerciseTypeField;
            }
            set
            {
                this.exerciseTypeField = value;
            }
        }
        public int PaperBuildingMode
        {
            get
            {
                return this.paperBuildingModeField;
            }
            set
            {
                this.paperBuildingModeField = value;
            }
        }
        public int IsShowAnswer
        {
            get
            {
                return this.isShowAnswer;
            }
            set
            {
                this.isShowAnswer = value;
            }
        }
        public string ShowAnswerCondition
        {
            get
            {
                return this.showAnswerConditionField;
            }
            set
            {
                this.showAnswerConditionField = value;
            }
        }
        public int MaxTimesOfTrying
        {
            get
            {
                return this.maxTimesOfTrying;
            }
            set
            {
                this.maxTimesOfTrying = value;
            }
        }
        public System.DateTime StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }
        public System.DateTime EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }
        public int State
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
        public int CourseID
        {
            get
            {
                return this.courseIDField;
            }
            set
            {
                this.courseIDField = value;
            }
        }
        public string ExerciseName
        {
            get
            {
                return this.exerciseNameField;
            }
            set
            {
                this.exerciseNameField = value;
            }
        }
        public string ExerciseDesc
        {
            get
            {
                return this.exerciseDescField;
            }
            set
            {
                this.exerciseDescField = value;
            }
        }
        /// <summary>
        /// The property is spelled SubmmitNum over submitNumField, so binding or XML serialization
        /// by property name must use this spelling.
        /// </summary>
        public int SubmmitNum
        {
            get
            {
                return this.submitNumField;
            }
            set
            {
                this.submitNumField = value;
            }
        }
        public int MarkNum
        {
            get
            {
                return this.markNumField;
            }
            set
            {
                this.markNumField = value;
            }
        }
        /// <summary>
        /// Same spelling pattern as SubmmitNum; it is backed by submitNumTodayField.
        /// </summary>
        public int SubmmitNumToday
        {
            get
            {
                return this.submitNumTodayField;
            }
            set
            {
                this.submitNumTodayField = value;
            }
        }
        public int CreatorId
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
        public string CreateName
        {
            get
            {
                return this.createNameField;
            }
            set
            {
                this.createNameField = value;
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
        /// 获取或设置及格分
        /// </summary>
        public float PassScore
        {
            // Filled only through this setter, since the full constructor does not take it; it
            // stays 0 otherwise.
            get
            {
                return passScoreField;
            }
            set
            {
                this.passScoreField = value;
            }
        }

        /// <summary>
        /// 限制时长(分钟)
        /// </summary>
        public int PaperLimitingTime
        {
            // Minutes, per the summary; like PassScore, it is not set by the constructor and stays
            // 0 unless assigned.
            get
            {
                return paperLimitingTimeField;
            }
            set
            {
                this.paperLimitingTimeField = value;
            }
        }

    }
}
