/*
 * Holds seven values for one record: its WorksID, the UserID and CourseID it belongs to, a title,
 * a content string, an int status and a creation time. It is built empty or with all seven values,
 * then read and changed through paired properties with no checks.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.UserWork
{
    /// <summary>
    /// 我的作品实体类
    /// </summary>
    [Serializable]
    public class Jallanor_UserWorks
    {
        private int worksIDField;
        private int userIDField;
        private int courseIDField;
        private string worksTitleField;
        private string worksContentField;
        /// <summary>
        /// An int here, unlike the byte status in Friends; this class gives the numbers no meaning.
        /// </summary>
        private int statusField;
        /// <summary>
        /// Left at DateTime.MinValue by the empty constructor until set. The property is spelled
        /// Createtime, unlike CreateTime in the other records, which matters to anything that
        /// matches by name.
        /// </summary>
        private DateTime createtimeField;

        /// <summary>
        /// Jallanor_UserWorks
        /// </summary>
        public Jallanor_UserWorks()
        { }
        #region Model
        /// <summary>
        /// Title comes before content; both are strings, so swapping them still compiles.
        /// </summary>
        public Jallanor_UserWorks(
            int worksID,
            int userID,
            int courseID,
            string worksTitle,
            string worksContent,
            int status,
            DateTime createtime
        )
        {
            this.worksIDField = worksID;
            this.userIDField = userID;
            this.courseIDField = courseID;
            this.worksTitleField = worksTitle;
            this.worksContentField = worksContent;
            this.statusField = status;
            this.createtimeField = createtime;
        }
        public int WorksID
        {
            set { this.worksIDField = value; }
            get { return this.worksIDField; }
        }
        public int UserID
        {
            set { this.userIDField = value; }
            get { return this.userIDField; }
        }
        public int CourseID
        {
            set { this.courseIDField = value; }
            get { return this.courseIDField; }
        }
        public string WorksTitle
        {
            set { this.worksTitleField = value; }
            get { return this.worksTitleField; }
        }
        public string WorksContent
        {
            set { this.worksContentField = value; }
            get { return this.worksContentField; }
        }
        public int Status
        {
            set { this.statusField = value; }
            get { return this.statusField; }
        }
        public DateTime Createtime
        {
            set { this.createtimeField = value; }
            get { return this.createtimeField; }
        }
        #endregion Model
    }
}
