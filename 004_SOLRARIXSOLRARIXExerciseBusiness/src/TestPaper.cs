/*
 * Serializable record of one test paper, linked to an exercise by ExerciseId. It holds the paper's
 * name, an integer mode, its content as a single string, a display count and time, and creator
 * data. Every member is a plain field-backed property, and the full constructor copies its ten
 * arguments one for one, so nothing here validates or interprets the content or mode.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise {
    using System.Xml.Serialization;

    using System;

    [System.SerializableAttribute()]
    public class TestPaper
    {
        private System.Guid testPaperIdField;
        private System.Guid exerciseIdField;
        private string testPaperNameField;
        private int modeField;
        private string testPaperContentField;
        private int displayCountField;
        private System.DateTime displayTimeField;
        private int creatorIdField;
        private System.DateTime createTimeField;
        /// <summary>
        /// The creator is kept twice, as creatorId (an int) and as this string. They are
        /// independent fields with nothing keeping them in step.
        /// </summary>
        private string creatorField;

        /// <summary>
        /// All fields stay at their defaults: Guid.Empty ids, null strings, zero counts,
        /// DateTime.MinValue times.
        /// </summary>
        public TestPaper()
        {
        }

        public TestPaper(System.Guid testPaperId, System.Guid exerciseId, string testPaperName, int mode, string testPaperContent, int displayCount, System.DateTime displayTime, int creatorId, System.DateTime createTime, string creator)
        {
            this.testPaperIdField = testPaperId;
            this.exerciseIdField = exerciseId;
            this.testPaperNameField = testPaperName;
            this.modeField = mode;
            this.testPaperContentField = testPaperContent;
            this.displayCountField = displayCount;
            this.displayTimeField = displayTime;
            this.creatorIdField = creatorId;
            this.createTimeField = createTime;
            this.creatorField = creator;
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
        /// <summary>
        /// Stored as a bare int with no range check; this class gives its values no meaning.
        /// </summary>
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
        /// <summary>
        /// The whole paper content as one string, returned exactly as set.
        /// </summary>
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
        /// <summary>
        /// No code here changes DisplayCount or DisplayTime; any count or timestamp update must be
        /// assigned by the caller.
        /// </summary>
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
        public System.DateTime DisplayTime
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
