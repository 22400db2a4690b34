/*
 * Links an article ID to a course ID under its own sequence ID; the constructor and the setters
 * store the values as given, with no checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
    /// <summary>
    /// Because the type is [Serializable], runtime serialization writes the three private fields by
    /// name, so renaming or retyping one changes the serialized form.
    /// </summary>
    [Serializable]
   public class Tb_r_SendObject
    {
        private int sentObjectIDField;
        private int articleIDField;
        private int courseIDField;

        /// <summary>
        /// Leaves all three IDs at 0.
        /// </summary>
        public Tb_r_SendObject()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sentObjectID">序号PK</param>
        /// <param name="articleID">文章编号</param>
        /// <param name="courseID">发送的班级编号</param>
        public Tb_r_SendObject(int sentObjectID,
            int articleID,
            int courseID)
        {
            this.sentObjectIDField = sentObjectID;
            this.articleIDField = articleID;
            this.courseIDField = courseID;
        }
		#region 属性
        /// <summary>
        /// 序号PK
        /// </summary>
		public int SentObjectID
		{
		   get { return this.sentObjectIDField; }
			set { this.sentObjectIDField = value; }
		}
        /// <summary>
        /// 文章在发布章时添加的编号PK
        /// </summary>
		public int ArticleID
		{
		   get { return this.articleIDField; }
			set { this.articleIDField = value; }
		}
        /// <summary>
        /// 发送的班级编号，对应 customerdata
        /// </summary>
		public int CourseID
		{
		   get { return this.courseIDField; }
			set { this.courseIDField = value; }
		}
		#endregion
    }
}
