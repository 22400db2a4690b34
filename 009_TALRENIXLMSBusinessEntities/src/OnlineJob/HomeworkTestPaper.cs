/*
 * Groups identifiers for a homework record, a course exercise and a test paper with the paper's
 * name and content, result XML, a time limit, a timeout count, an answer-visibility value, a
 * student code and a HomeworkState. Every member is a plain property over a private field, with no
 * checks or derived values. It only carries data between whatever fills it and whatever reads it.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
    /// <remarks/>
    public class HomeworkTestPaper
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
            // CourseExerciseID and ExerciseTestpaperID are independent ints; nothing here checks
            // that the paper belongs to the exercise.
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public int IsCanLookAnswer
        {
            // The backing field isCanLookAnswer lacks the Field suffix the other fields use. The
            // value is an int, so callers give it meaning by number, and nothing limits it to 0 or
            // 1.
            get
            {
                return this.isCanLookAnswer;
            }
            set
            {
                this.isCanLookAnswer = value;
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


        /// <summary>
        /// Unset members keep their defaults: the strings stay null, the integers 0 and State
        /// default(HomeworkState). Nothing here checks that ResultXML or TestPaperContent hold
        /// well-formed XML or any content at all.
        /// </summary>
        private Guid homeworkIdField;

        private int courseExerciseIDField;

        private int exerciseTestpaperIDField;

        private string resultXMLField;

        private int timeoutsField;

        private string exerciseNameField;

        private string testPaperContentField;

        private int paperLimitingTimeField;

        private int isCanLookAnswer;

        private string studentCodeField;

        private HomeworkState stateField;
    }
}
