/*
 * Describes one course record, which callers can build empty and fill through setters or fill at
 * once through the five-argument constructor; both routes write the same private fields.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Course
{
    /// <summary>
    /// Tb_e_Course的实体定义(课程表)
    /// </summary>
    [Serializable]
    public class Tb_e_Course
    {
        #region
            //CourseID
            private int courseIDField;
            //CourseName
            private string courseNameField;
            //Status
            private string statusField;
            //UniversityCode
            private string universityCodeField;
            //CourseCode
            private string courseCodeField;
        #endregion

        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Tb_e_Course()
        {
        }

        /// <summary>
        /// 有参构造体
        /// </summary>
        public Tb_e_Course(int courseID, string courseName, string status, string universityCode, string courseCode)
        {
            // Arguments are copied into the fields without checks, so null strings are kept; e.g.
            // new Tb_e_Course(7, "Algebra", null, null, "C1") gives CourseID 7 and a null Status.
            this.courseIDField = courseID;
            this.courseNameField = courseName;
            // Status is a string here, whereas Course_r_Evaluation in the same namespace keeps an
            // int Status, so the two cannot be compared directly.
            this.statusField = status;
            this.universityCodeField = universityCode;
            this.courseCodeField = courseCode;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 课程ID
        /// </summary>
        public int CourseID
        {
            // Getter and setter read and write the same field the constructor fills, so a later
            // set overwrites the constructor's value.
            get { return this.courseIDField; }
            set { this.courseIDField = value; }
        }

        /// <summary>
        /// 课程名称
        /// </summary>
        public string CourseName
        {
            get { return this.courseNameField; }
            set { this.courseNameField = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 学校代码
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }

        /// <summary>
        /// 课程代码
        /// </summary>
        public string CourseCode
        {
            get { return this.courseCodeField; }
            set { this.courseCodeField = value; }
        }
        #endregion
    }
}
