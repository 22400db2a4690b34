/*
 * Carries the per-student view of a distributed exercise: exercise id and name, course, student
 * code, try limit and tries used, time limit, open window, maximum score and paper-building mode.
 * Most setters write only when the new value differs from the stored one. Since nothing is raised
 * or counted, that behaves exactly like a plain assignment. CourseID, MaxScore and
 * PaperBuildingMode assign unconditionally.
 */
using System;

namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise
{
    /// <summary>
    /// 学生所属已分发的练习的那份作业
    /// </summary>
    public class StudentHomework
    {
        /// <summary>
        /// 练习ID
        /// </summary>
        private Guid exerciseId;
        public Guid ExerciseId
        {
            get
            {
                return this.exerciseId;
            }
            set
            {
                // Guid compares by value, so an equal Guid is skipped, with the same result as
                // assigning it.
                if ((this.exerciseId != value))
                {
                    this.exerciseId = value;
                }
            }
        }

        /// <summary>
        /// 课程ID
        /// </summary>
        private int courseId;
        public int CourseID
        {
            get
            {
                return this.courseId;
            }
            set
            {
                this.courseId = value;
            }
        }

        /// <summary>
        /// 练习名称
        /// </summary>
        private string exerciseName;
        public string ExerciseName
        {
            get
            {
                return this.exerciseName;
            }
            set
            {
                // String != compares contents, so only changed text is stored; null replaced by
                // null is skipped too.
                if ((this.exerciseName != value))
                {
                    this.exerciseName = value;
                }
            }
        }

        /// <summary>
        /// 学生学号
        /// </summary>
        private string studentCode;
        public string StudentCode
        {
            get
            {
                return this.studentCode;
            }
            set
            {
                if ((this.studentCode != value))
                {
                    this.studentCode = value;
                }
            }
        }

        /// <summary>
        /// 最大可提交次数
        /// </summary>
        private int maxTimesOfTrying;
        /// <summary>
        /// Held as given, with no lower bound; together with SubmitCount it shows the remaining
        /// tries, e.g. 3 allowed and 1 used leaves 2, though no difference is computed here.
        /// </summary>
        public int MaxTimesOfTrying
        {
            get
            {
                return this.maxTimesOfTrying;
            }
            set
            {
                if ((this.maxTimesOfTrying != value))
                {
                    this.maxTimesOfTrying = value;
                }
            }
        }

        /// <summary>
        /// 已作答次数
        /// </summary>
        private int submitCount;
        public int SubmitCount
        {
            get
            {
                return this.submitCount;
            }
            set
            {
                // No check keeps the count at or below MaxTimesOfTrying; whatever value is
                // assigned is stored.
                if ((this.submitCount != value))
                {
                    this.submitCount = value;
                }
            }
        }

        /// <summary>
        /// 持续时间（分钟）
        /// </summary>
        private int paperLimitingTime;
        public int PaperLimitingTime
        {
            get
            {
                return this.paperLimitingTime;
            }
            set
            {
                if ((this.paperLimitingTime != value))
                {
                    this.paperLimitingTime = value;
                }
            }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        private DateTime startDate;
        /// <summary>
        /// StartDate and EndDate are kept as given. Nothing checks that the start precedes the end,
        /// and both default to DateTime.MinValue.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                if ((this.startDate != value))
                {
                    this.startDate = value;
                }
            }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        private DateTime endDate;
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
            set
            {
                if ((this.endDate != value))
                {
                    this.endDate = value;
                }
            }
        }

        /// <summary>
        /// 该练习的最大分数
        /// </summary>
        private float maxScore;
        /// <summary>
        /// Plain assignment with no change check, unlike most setters in this class.
        /// </summary>
        public float MaxScore
        {
            get
            {
                return this.maxScore;
            }
            set
            {
                this.maxScore = value;
            }
        }

        /// <summary>
        /// 组卷方式
        /// </summary>
        private int paperBuildingMode;
        public int PaperBuildingMode
        {
            get
            {
                return this.paperBuildingMode;
            }
            set
            {
                this.paperBuildingMode = value;
            }
        }

        /// <summary>
        /// The only constructor; every property starts at its type default (Guid.Empty, null, 0,
        /// DateTime.MinValue).
        /// </summary>
        public StudentHomework() { }
    }
}
