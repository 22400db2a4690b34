/*
 * A serializable record of one homework entry. It links to a course exercise and test paper and
 * holds result XML, a HomeworkState, separate objective and subjective scores, begin, submit, mark
 * and create times, marker and creator identifiers, a timeout count and a student code. It can be
 * created empty and filled by setters, or filled in one call by the positional constructor;
 * neither checks anything. Several members match HomeworkTestPaper by name and type, but nothing
 * shown converts between the two, so a change to one is not carried to the other.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
    /// <remarks/>
    [SerializableAttribute()]
    public class Online_r_Homework
    {
        /// <remarks/>
        public Guid HomeworkId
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

        /// <remarks/>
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

        /// <remarks/>
        public int ExerciseTestpaperID
        {
            get
            {
                return this.exerciseTestpaperIDField;
            }
            set
            {
                this.exerciseTestpaperIDField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public HomeworkState State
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

        /// <remarks/>
        public float ObjectiveScore
        {
            // Scores are float, so sums and comparisons of them are subject to binary rounding. No
            // total of ObjectiveScore and SubjectiveScore is computed here; the caller must form
            // it.
            get
            {
                return this.objectiveScoreField;
            }
            set
            {
                this.objectiveScoreField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public System.DateTime MarkTime
        {
            // BeginTime, SubmitTime and MarkTime are independent. Nothing orders them or requires
            // MarkTime to be set only after SubmitTime, and an unset one stays DateTime.MinValue.
            get
            {
                return this.markTimeField;
            }
            set
            {
                this.markTimeField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public System.DateTime Createtime
        {
            // Mapping code that matches property names case-sensitively must use the spelling
            // Createtime exactly.
            get
            {
                return this.createtimeField;
            }
            set
            {
                this.createtimeField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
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


        /// <summary>
        /// Formatters that honour the Serializable attribute store these private fields rather than
        /// the properties, so renaming a field changes the stored shape.
        /// </summary>
        private Guid homeworkIdField;

        private int courseExerciseIDField;

        private int exerciseTestpaperIDField;

        private string resultXMLField;

        private HomeworkState stateField;

        private float objectiveScoreField;

        private float subjectiveScoreField;

        private System.DateTime beginTimeField;

        private System.DateTime submitTimeField;

        private System.DateTime markTimeField;

        /// <summary>
        /// CreatorName is stored separately from CreatorId, as its own copy; nothing here keeps the
        /// two in step.
        /// </summary>
        private string markerIdField;

        private string creatorIdField;

        private string creatorNameField;

        private System.DateTime createtimeField;

        private int timeoutsField;

        private string studentCodeField;

        /// <summary>
        /// Leaves every field at its default: zero scores and counts, null strings,
        /// DateTime.MinValue times and default(HomeworkState).
        /// </summary>
        public Online_r_Homework()
        {
        }
        /// <summary>
        /// Assigns each of the sixteen arguments to its field in order, without validation.
        /// Adjacent parameters share types, such as two ints, two floats, three DateTimes and three
        /// strings, so a swapped pair compiles silently. For example, exchanging objectiveScore and
        /// subjectiveScore stores each score in the other's place.
        /// </summary>
        public Online_r_Homework(System.Guid homeworkId,int courseExerciseID,int exerciseTestpaperID,string resultXML,HomeworkState state,float objectiveScore,float subjectiveScore,
            System.DateTime beginTime,System.DateTime submitTime,System.DateTime markTime,string markerId,string creatorId,string creatorName,System.DateTime createtime,int timeouts,string studentCode)
        {
            this.homeworkIdField = homeworkId;
            this.courseExerciseIDField = courseExerciseID;
            this.exerciseTestpaperIDField = exerciseTestpaperID;
            this.resultXMLField = resultXML;
            // State is stored as given; the constructor does not derive it from which times or
            // scores are filled in.
            this.stateField = state;
            this.objectiveScoreField = objectiveScore;
            this.subjectiveScoreField = subjectiveScore;
            this.beginTimeField = beginTime;
            this.submitTimeField = submitTime;
            this.markTimeField = markTime;
            this.markerIdField = markerId;
            this.creatorIdField = creatorId;
            this.creatorNameField = creatorName;
            this.createtimeField = createtime;
            this.timeoutsField = timeouts;
            this.studentCodeField = studentCode;
        }
    }
}
