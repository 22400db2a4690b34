/*
 * Records one resource exchange: which resource a student code took, under which points rule ID,
 * how many points were deducted, when, and a flag for whether the system added the record. Values
 * come in through the seven-argument constructor or through the setters. Each property reads or
 * writes one private field without checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ExResource
{
    /// <summary>
    /// [Serializable] makes runtime serialization write these seven private fields by name, so
    /// renaming or retyping one changes the serialized form.
    /// </summary>
    [Serializable]
    public class Ex_r_ResourceExchange
    {
        private int resourceExchangeIDField;
        private int resourceIDField;
        private string studentCodeField;
        private int pointsRuleIDField;
        private int exPointsScoreField;
        private DateTime exchangeTimeField;
        private int beAddedField;

        /// <summary>
        /// Leaves the IDs, score and flag at 0, StudentCode at null and ExchangeTime at
        /// DateTime.MinValue.
        /// </summary>
        public Ex_r_ResourceExchange() { }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="resourceExchangeID">资源兑换编号PK</param>
        /// <param name="resourceID">资源ID</param>
        /// <param name="studentCode">学号</param>
        /// <param name="pointsRuleID">原始的积分策略ID</param>
        /// <param name="exPointsScore">动态扣取的积分值</param>
        /// <param name="exchangeTime">兑换时间</param>
        /// <param name="beAdded">是不是被系统加上去的</param>
        public Ex_r_ResourceExchange(int resourceExchangeID,
            int resourceID,
            string studentCode,
            int pointsRuleID,
            int exPointsScore,
            DateTime exchangeTime,
            int beAdded)
        {
            // Arguments are stored in order with no validation. resourceID, pointsRuleID,
            // exPointsScore and beAdded are all ints, so swapping two of them compiles and stores
            // the wrong values.
            this.resourceExchangeIDField = resourceExchangeID;
            this.resourceIDField = resourceID;
            this.studentCodeField = studentCode;
            this.pointsRuleIDField = pointsRuleID;
            this.exPointsScoreField = exPointsScore;
            this.exchangeTimeField = exchangeTime;
            this.beAddedField = beAdded;
        }

        /// <summary>
        /// 资源兑换编号PK
        /// </summary>
        public int ResourceExchangeID
        {
            get
            {
                return this.resourceExchangeIDField;
            }
            set
            {
                this.resourceExchangeIDField = value;
            }
        }

        /// <summary>
        /// 资源ID
        /// </summary>
        public int ResourceID
        {
            get
            {
                return this.resourceIDField;
            }
            set
            {
                this.resourceIDField = value;
            }
        }

        /// <summary>
        /// 学号
        /// </summary>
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
        /// 原始的积分策略ID
        /// </summary>
        public int PointsRuleID
        {
            get
            {
                return this.pointsRuleIDField;
            }
            set
            {
                this.pointsRuleIDField = value;
            }
        }

        /// <summary>
        /// 动态扣取的积分值
        /// </summary>
        public int ExPointsScore
        {
            // ExPointsScore is kept apart from PointsRuleID, and nothing here derives one from the
            // other; the score is whatever value the caller wrote.
            get
            {
                return this.exPointsScoreField;
            }
            set
            {
                this.exPointsScoreField = value;
            }
        }

        /// <summary>
        /// 兑换时间
        /// </summary>
        public DateTime ExchangeTime
        {
            get
            {
                return this.exchangeTimeField;
            }
            set
            {
                this.exchangeTimeField = value;
            }
        }

        /// <summary>
        /// 是不是被系统加上去的
        /// </summary>
        public int BeAdded
        {
            // BeAdded is an int rather than a bool, so any int can be stored; the class does not
            // restrict it to 0 and 1.
            get
            {
                return this.beAddedField;
            }
            set
            {
                this.beAddedField = value;
            }
        }
    }
}
