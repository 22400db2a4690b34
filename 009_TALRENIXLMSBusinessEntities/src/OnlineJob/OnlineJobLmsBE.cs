/*
 * Defines three serializable data holders for online exercises. The first pairs an exercise Guid
 * with a test paper Guid. The second is a course-level exercise setup with its timing, attempt and
 * scoring limits. The third is a test paper with its content and display counters. Each class has
 * private fields, an empty constructor, a constructor taking every field in declaration order, and
 * a property per field that reads or writes it unchanged, and nothing here links the instances at
 * runtime.
 */
namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// [Serializable] lets serializers that honour the attribute copy the whole object, private
    /// fields included; every field type in this class is itself serializable.
    /// </summary>
    [Serializable]
    public class Online_r_ExerciseTestPaper
    {
        /// <summary>
        /// ExerciseTestPaperID is an int id of its own, separate from the two Guids this record
        /// groups; ExerciseID and TestPaperID share the Guid type of the ExerciseID and TestPaperId
        /// members of the other two classes.
        /// </summary>
        private int exerciseTestPaperIDField;
        private Guid exerciseIDField;
        private Guid testPaperIDField;
        private int statusField;
        private int creatorIDField;
        private DateTime createTimeField;
        /// <summary>
        /// Leaves every field at its type default until the properties are set; CreateTime, for
        /// instance, is DateTime.MinValue.
        /// </summary>
        public Online_r_ExerciseTestPaper()
        {
        }

        /// <summary>
        /// exerciseID and testPaperID are adjacent Guid parameters, so passing them in the wrong
        /// order compiles and silently swaps the pair.
        /// </summary>
        public Online_r_ExerciseTestPaper(int exerciseTestPaperID, Guid exerciseID, Guid testPaperID, int status, int creatorID, DateTime createTime)
        {
            this.exerciseTestPaperIDField = exerciseTestPaperID;
            this.exerciseIDField = exerciseID;
            this.testPaperIDField = testPaperID;
            this.statusField = status;
            this.creatorIDField = creatorID;
            this.createTimeField = createTime;
        }

        public int ExerciseTestPaperID
        {
            get
            {
                return this.exerciseTestPaperIDField;
            }
            set
            {
                this.exerciseTestPaperIDField = value;
            }
        }

        public Guid ExerciseID
        {
            get
            {
                return this.exerciseIDField;
            }
            set
            {
                this.exerciseIDField = value;
            }
        }

        public Guid TestPaperID
        {
            get
            {
                return this.testPaperIDField;
            }
            set
            {
                this.testPaperIDField = value;
            }
        }

        public int Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public int CreatorID
        {
            get
            {
                return this.creatorIDField;
            }
            set
            {
                this.creatorIDField = value;
            }
        }

        public DateTime CreateTime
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
    }

    [Serializable]
    public class Online_r_CourseExercise
    {
        private int courseExerciseIDField;
        private int courseIDField;
        private Guid exerciseIDField;
        private string exerciseNameField;
        private string exerciseDescField;
        private int exerciseTypeField;
        /// <summary>
        /// IsShowAnswer is an int, not a bool, and ShowAnswerCondition is free text; nothing in
        /// this class ties one to the other.
        /// </summary>
        private int isShowAnswerField;
        private string showAnswerConditionField;
        private int maxTimesOfTryingField;
        private int paperLimitingTimeField;
        private DateTime startDateField;
        /// <summary>
        /// StartDate and EndDate are stored as given; no check keeps StartDate before EndDate.
        /// </summary>
        private DateTime endDateField;
        private int creatorIdField;
        private string createNameField;
        private DateTime createTimeField;
        /// <summary>
        /// PassScore is a float, so a mark such as 59.9 is held with single-precision binary
        /// rounding rather than exactly.
        /// </summary>
        private float passScoreField;
        private int stateField;
        /// <summary>
        /// Leaves all fields at their type defaults: ids and limits 0, text null, and dates
        /// DateTime.MinValue.
        /// </summary>
        public Online_r_CourseExercise()
        {
        }

        /// <summary>
        /// Seventeen positional parameters, several of them the same type, so misordered arguments
        /// compile without error. exerciseType, isShowAnswer, maxTimesOfTrying and
        /// paperLimitingTime are ints separated only by the string showAnswerCondition. startDate
        /// and endDate are adjacent DateTimes.
        /// </summary>
        public Online_r_CourseExercise(int courseExerciseID, int courseID, Guid exerciseID, string exerciseName, string exerciseDesc, int exerciseType, int isShowAnswer, string showAnswerCondition, int maxTimesOfTrying, int paperLimitingTime, DateTime startDate, DateTime endDate, int creatorId, string createName, DateTime createTime, float passScore, int state)
        {
            this.courseExerciseIDField = courseExerciseID;
            this.courseIDField = courseID;
            this.exerciseIDField = exerciseID;
            this.exerciseNameField = exerciseName;
            this.exerciseDescField = exerciseDesc;
            this.exerciseTypeField = exerciseType;
            this.isShowAnswerField = isShowAnswer;
            this.showAnswerConditionField = showAnswerCondition;
            this.maxTimesOfTryingField = maxTimesOfTrying;
            this.paperLimitingTimeField = paperLimitingTime;
            this.startDateField = startDate;
            this.endDateField = endDate;
            this.creatorIdField = creatorId;
            this.createNameField = createName;
            this.createTimeField = createTime;
            this.passScoreField = passScore;
            this.stateField = state;
        }

        public int CourseExerciseID
        {
            get
            {
                return this.courseExerciseIDField;
            }
            set
            {
                this.courseExerciseIDField = value;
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

        public Guid ExerciseID
        {
            get
            {
                return this.exerciseIDField;
            }
            set
            {
                this.exerciseIDField = value;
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

        public int IsShowAnswer
        {
            get
            {
                return this.isShowAnswerField;
            }
            set
            {
                this.isShowAnswerField = value;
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
                return this.maxTimesOfTryingField;
            }
            set
            {
                this.maxTimesOfTryingField = value;
            }
        }

        public int PaperLimitingTime
        {
            get
            {
                return this.paperLimitingTimeField;
            }
            set
            {
                this.paperLimitingTimeField = value;
            }
        }

        public DateTime StartDate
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

        public DateTime EndDate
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

        public DateTime CreateTime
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

        public float PassScore
        {
            get
            {
                return this.passScoreField;
            }
            set
            {
                this.passScoreField = value;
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
    }

    [Serializable]
    public class Online_e_TestPaper
    {
        private Guid testPaperIdField;
        private string testPaperNameField;
        private int modeField;
        /// <summary>
        /// TestPaperContent holds the paper body as a single string; this class stores it without
        /// parsing or checking it.
        /// </summary>
        private string testPaperContentField;
        /// <summary>
        /// DisplayCount and DisplayTime are plain fields; nothing here increments the count or
        /// stamps the time, so any update to them comes from outside this class.
        /// </summary>
        private int displayCountField;
        private DateTime displayTimeField;
        private int creatorIdField;
        private DateTime createTimeField;
        /// <summary>
        /// Creator is a name string kept beside the numeric CreatorId; the two are set
        /// independently, so nothing here stops them from disagreeing.
        /// </summary>
        private string creatorField;
        public Online_e_TestPaper()
        {
        }

        /// <summary>
        /// creator comes last, after createTime, not next to creatorId, so callers passing both
        /// must watch the order.
        /// </summary>
        public Online_e_TestPaper(Guid testPaperId, string testPaperName, int mode, string testPaperContent, int displayCount, DateTime displayTime, int creatorId, DateTime createTime, string creator)
        {
            this.testPaperIdField = testPaperId;
            this.testPaperNameField = testPaperName;
            this.modeField = mode;
            this.testPaperContentField = testPaperContent;
            this.displayCountField = displayCount;
            this.displayTimeField = displayTime;
            this.creatorIdField = creatorId;
            this.createTimeField = createTime;
            this.creatorField = creator;
        }

        public Guid TestPaperId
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

        public string TestPaperName
        {
            get
            {
                return this.testPaperNameField;
            }
            set
            {
                this.testPaperNameField = value;
            }
        }

        public int Mode
        {
            get
            {
                return this.modeField;
            }
            set
            {
                this.modeField = value;
            }
        }

        public string TestPaperContent
        {
            get
            {
                return this.testPaperContentField;
            }
            set
            {
                this.testPaperContentField = value;
            }
        }

        public int DisplayCount
        {
            get
            {
                return this.displayCountField;
            }
            set
            {
                this.displayCountField = value;
            }
        }

        public DateTime DisplayTime
        {
            get
            {
                return this.displayTimeField;
            }
            set
            {
                this.displayTimeField = value;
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

        public DateTime CreateTime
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

        public string Creator
        {
            get
            {
                return this.creatorField;
            }
            set
            {
                this.creatorField = value;
            }
        }
    }
}
