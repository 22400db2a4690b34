/*
 * Describes one grade-point computation request: its task ID, task type, status, batch ID, course
 * ID, requester ID and request date. Values enter through the seven-argument constructor or
 * through the setters. Each property reads or writes one private field without checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
    /// <summary>
    /// [Serializable] makes runtime serialization write these seven private fields by name, so
    /// renaming or retyping one changes the serialized form.
    /// </summary>
    [Serializable]
    public class Tb_e_PtsComputeTask
    {
        private int ptsComputeTaskIdField;
        private int taskTypeField;
        private int statusField;
        private int batchIdField;
        private int courseIdField;
        private int requesterIdField;
        private DateTime requestDateField;

        /// <summary>
        /// Leaves every int at 0 and RequestDate at DateTime.MinValue, so a default task has task
        /// type 0 and status 0.
        /// </summary>
        public Tb_e_PtsComputeTask() { }
        /// <summary>
        /// 构造函数实例
        /// </summary>
        /// <param name="ptsComputeTaskId">绩点计算任务ID</param>
        /// <param name="taskType">任务类型</param>
        /// <param name="status">状态</param>
        /// <param name="batchId">批次ID</param>
        /// <param name="courseId">课程ID</param>
        /// <param name="requesterId">请求操作人</param>
        /// <param name="requestDate">请求日期</param>
        public Tb_e_PtsComputeTask(int ptsComputeTaskId,
            int taskType,
            int status,
            int batchId,
            int courseId,
            int requesterId,
            DateTime requestDate)
        {
            // Six of the seven arguments are ints, so passing courseId where batchId is expected
            // compiles and stores each value in the other's field.
            this.ptsComputeTaskIdField = ptsComputeTaskId;
            this.taskTypeField = taskType;
            this.statusField = status;
            this.batchIdField = batchId;
            this.courseIdField = courseId;
            this.requesterIdField = requesterId;
            this.requestDateField = requestDate;
        }

        /// <summary>
        /// 绩点计算任务ID
        /// </summary>
        public int PtsComputeTaskId
        {
            get
            {
                return this.ptsComputeTaskIdField;
            }
            set
            {
                this.ptsComputeTaskIdField = value;
            }
        }

        /// <summary>
        /// 任务类型
        /// </summary>
        public int TaskType
        {
            get
            {
                return this.taskTypeField;
            }
            set
            {
                this.taskTypeField = value;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            // Status and TaskType are plain ints here; this class attaches no named values to them
            // and does not restrict their range.
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        /// <summary>
        /// 批次ID
        /// </summary>
        public int BatchId
        {
            get
            {
                return this.batchIdField;
            }
            set
            {
                this.batchIdField = value;
            }
        }

        /// <summary>
        /// 课程ID
        /// </summary>
        public int CourseId
        {
            get
            {
                return this.courseIdField;
            }
            set
            {
                this.courseIdField = value;
            }
        }

        /// <summary>
        /// 请求操作人
        /// </summary>
        public int RequesterId
        {
            // RequesterId is an int ID, not a name, and nothing here resolves it to one.
            get
            {
                return this.requesterIdField;
            }
            set
            {
                this.requesterIdField = value;
            }
        }

        /// <summary>
        /// 请求日期
        /// </summary>
        public DateTime RequestDate
        {
            // RequestDate stores whatever DateTime it is given, including its Kind, with no
            // conversion to local or UTC time.
            get
            {
                return this.requestDateField;
            }
            set
            {
                this.requestDateField = value;
            }
        }
    }
}
