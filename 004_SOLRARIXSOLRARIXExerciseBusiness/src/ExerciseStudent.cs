/*
 * Carries one student's row in a per-exercise listing: login and student code, name, learning
 * centre, homework state, the two partial scores, submit and mark times, and the homework id. It
 * is a plain property bag with only the implicit default constructor, so every value starts at
 * null, zero, Guid.Empty or DateTime.MinValue until it is set.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise
{
    using System;

    /// <summary>
    /// 组成练习的学生
    /// </summary>
    public class ExerciseStudent
    {

        /// <summary>
        /// 登录名
        /// </summary>
        private string loginName;
        public string LoginName
        {
            get
            {
                return this.loginName;
            }
            set
            {
                this.loginName = value;
            }
        }

        /// <summary>
        /// 学号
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
                this.studentCode = value;
            }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        private string realName;
        public string RealName
        {
            get
            {
                return this.realName;
            }
            set
            {
                this.realName = value;
            }
        }

        /// <summary>
        /// 学习中心
        /// </summary>
        private string lcenterName;
        public string LcenterName
        {
            get
            {
                return this.lcenterName;
            }
            set
            {
                this.lcenterName = value;
            }
        }

        /// <summary>
        /// A plain int rather than HomeworkState, so it must be cast to compare with the enum. The
        /// enum's members run from 1 to 4, and 0, the default, matches no named member.
        /// </summary>
        private int state;
        /// <summary>
        /// 作业状态
        /// </summary>
        public int State
        {
            get
            {
                return state;
            }
            set
            {
                this.state = value;
            }
        }

        /// <summary>
        /// 客观题分数
        /// </summary>
        private float objectiveScore;
        /// <summary>
        /// Objective and subjective scores are stored separately; no total is computed here, so
        /// callers that need one add them.
        /// </summary>
        public float ObjectiveScore
        {
            get
            {
                return this.objectiveScore;
            }
            set
            {
                this.objectiveScore = value;
            }
        }

        /// <summary>
        /// 主观题分数
        /// </summary>
        private float subjectiveScore;
        public float SubjectiveScore
        {
            get
            {
                return this.subjectiveScore;
            }
            set
            {
                this.subjectiveScore = value;
            }
        }

        /// <summary>
        /// 提交时间
        /// </summary>
        private DateTime submitTime;
        /// <summary>
        /// SubmitTime and MarkTime stay at DateTime.MinValue until assigned. Test for that value
        /// rather than null, because DateTime is a value type.
        /// </summary>
        public DateTime SubmitTime
        {
            get
            {
                return this.submitTime;
            }
            set
            {
                this.submitTime = value;
            }
        }

        /// <summary>
        /// 最后批改日期
        /// </summary>
        private DateTime markTime;
        public DateTime MarkTime
        {
            get
            {
                return this.markTime;
            }
            set
            {
                this.markTime = value;
            }
        }

        /// <summary>
        /// 作业ID
        /// </summary>
        private Guid homeworkId;
        /// <summary>
        /// Guid.Empty until assigned; no check ties it to an existing homework.
        /// </summary>
        public Guid HomeworkId
        {
            get
            {
                return this.homeworkId;
            }
            set
            {
                this.homeworkId = value;
            }
        }

    }

}
