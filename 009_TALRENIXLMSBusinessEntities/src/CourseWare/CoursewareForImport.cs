/*
 * Carries one courseware row as read for bulk import, keeping almost every column as raw text.
 * Duration, location type, category, type, format, state and source are all strings here, so
 * nothing in this class converts them to numbers or codes. ImportID is a string key for the row,
 * and Guid is the only numeric member. The class is serializable and only stores values, with no
 * validation and no defaults beyond null and zero.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    /// <summary>
    /// 供批量导入的课件实例
    /// </summary>
    [Serializable()]
    public class CoursewareForImport
    {
        private string importID;
        private string courseName;
        private string coursewareName;
        /// <summary>
        /// Duration is kept as text, unlike the nullable int Duration on Rs_e_Courseware, so
        /// nothing here checks that the value is numeric.
        /// </summary>
        private string duration;
        private string cwUniversity;
        private string location;
        private string locationType;
        private string category;
        private string cwType;
        private string format;
        private string state;
        /// <summary>
        /// 'from' is an ordinary identifier here; it is only a contextual keyword inside LINQ query
        /// expressions.
        /// </summary>
        private string from;
        /// <summary>
        /// Despite the property name Guid, this is an int and not a System.Guid, so it reads as 0
        /// when unset.
        /// </summary>
        private int guid;
       

        /// <summary>
        /// 用于批量导入的唯一ID
        /// </summary>
        public string ImportID
        {
            get { return importID; }
            set { importID = value; }
        }

        /// <summary>
        /// 课程名
        /// </summary>
        public string CourseName
        {
            get { return courseName; }
            set { courseName = value; }
        }

        /// <summary>
        /// 课件名
        /// </summary>
        public string CoursewareName
        {
            get { return coursewareName; }
            set { coursewareName = value; }
        }

        /// <summary>
        /// 课件时长
        /// </summary>
        public string Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        /// <summary>
        /// 课件所属大学
        /// </summary>
        public string CwUniversity
        {
            get { return cwUniversity; }
            set { cwUniversity = value; }
        }

        /// <summary>
        /// 课件引用地址
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// 课件地址类型
        /// </summary>
        public string LocationType
        {
            get { return locationType; }
            set { locationType = value; }
        }

        /// <summary>
        /// 课件大类
        /// </summary>
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        /// <summary>
        /// 课件小类
        /// </summary>
        public string CwType
        {
            get { return cwType; }
            set { cwType = value; }
        }

        /// <summary>
        /// 课件格式
        /// </summary>
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// 课件状态
        /// </summary>
        public string State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// 课件来源
        /// </summary>
        public string From
        {
            get { return from; }
            set { from = value; }
        }

        /// <summary>
        /// 课件GUID
        /// </summary>
        public int Guid
        {
            get { return guid; }
            set { guid = value; }
        }
    }
}
