/*
 * Carries one student's score breakdown for a course within a batch: an overall Score, a PassFlag,
 * and six part scores. The ids and the flag are ints and the scores are decimals. Values are
 * stored exactly as given through the full constructor or the properties, and nothing computes
 * Score from the parts or PassFlag from Score.
 */
namespace TALRENIX.LMS.BusinessEntities.Pts
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class Tb_r_PtStudentScoreDetail
    {
        private int batchIDField;
        private int courseIDField;
        /// <summary>
        /// The student identifier lives in openStudentCardNoField but is passed in as studentCode
        /// and exposed as StudentCode; all three names refer to this one string.
        /// </summary>
        private string openStudentCardNoField;
        /// <summary>
        /// decimal keeps scores such as 85.5 exact, so sums and comparisons against a pass mark
        /// pick up no binary rounding.
        /// </summary>
        private decimal scoreField;
        /// <summary>
        /// PassFlag is an int, not a bool; any value is accepted and none is checked against Score.
        /// </summary>
        private int passFlagField;
        private decimal scoreOlHwField;
        private decimal scoreOffHwField;
        private decimal scoreForumField;
        private decimal scoreCourseTimeField;
        private decimal scoreChatField;
        private decimal scoreQueryField;
        /// <summary>
        /// Leaves ids, flag and scores at 0 and StudentCode null until set.
        /// </summary>
        public Tb_r_PtStudentScoreDetail()
        {
        }

        /// <summary>
        /// After score and passFlag come six decimal part scores in a fixed order: scoreOlHw,
        /// scoreOffHw, scoreForum, scoreCourseTime, scoreChat and scoreQuery. Because they share a
        /// type, swapping any two compiles silently and stores each value under the wrong property.
        /// </summary>
        public Tb_r_PtStudentScoreDetail(int batchID, int courseID, string studentCode, decimal score, int passFlag, decimal scoreOlHw, decimal scoreOffHw, decimal scoreForum, decimal scoreCourseTime, decimal scoreChat, decimal scoreQuery)
        {
            this.batchIDField = batchID;
            this.courseIDField = courseID;
            this.openStudentCardNoField = studentCode;
            this.scoreField = score;
            this.passFlagField = passFlag;
            this.scoreOlHwField = scoreOlHw;
            this.scoreOffHwField = scoreOffHw;
            this.scoreForumField = scoreForum;
            this.scoreCourseTimeField = scoreCourseTime;
            this.scoreChatField = scoreChat;
            this.scoreQueryField = scoreQuery;
        }

        public int BatchID
        {
            get
            {
                return this.batchIDField;
            }
            set
            {
                this.batchIDField = value;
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

        public string StudentCode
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

        public decimal Score
        {
            get
            {
                return this.scoreField;
            }
            set
            {
                this.scoreField = value;
            }
        }

        public int PassFlag
        {
            get
            {
                return this.passFlagField;
            }
            set
            {
                this.passFlagField = value;
            }
        }

        public decimal ScoreOlHw
        {
            get
            {
                return this.scoreOlHwField;
            }
            set
            {
                this.scoreOlHwField = value;
            }
        }

        public decimal ScoreOffHw
        {
            get
            {
                return this.scoreOffHwField;
            }
            set
            {
                this.scoreOffHwField = value;
            }
        }

        public decimal ScoreForum
        {
            get
            {
                return this.scoreForumField;
            }
            set
            {
                this.scoreForumField = value;
            }
        }

        public decimal ScoreCourseTime
        {
            get
            {
                return this.scoreCourseTimeField;
            }
            set
            {
                this.scoreCourseTimeField = value;
            }
        }

        public decimal ScoreChat
        {
            get
            {
                return this.scoreChatField;
            }
            set
            {
                this.scoreChatField = value;
            }
        }

        public decimal ScoreQuery
        {
            get
            {
                return this.scoreQueryField;
            }
            set
            {
                this.scoreQueryField = value;
            }
        }
    }
}
