/*
 * Lists teacher role codes as two-character string constants inside a class rather than as an
 * enum.
 */
namespace TALRENIX.LMS.BusinessEntities.User
{
    /// <summary>
    /// 教师角色枚举类型
    /// </summary>
    public class TeacherRoleEnum
    {
        /// <summary>
        /// The codes are strings, so compare them as text such as "01", not as numbers. Because
        /// they are const, their values are built into every caller at compile time.
        /// </summary>
        public const string TeacherAdmin = "01";
        public const string SpecialityTutor = "02";
        public const string Tutor = "03";
        public const string LCenterTeacher = "04";
        public const string PaperMarker = "05";
        public const string Other = "06";
        public const string CourseAdmin = "07";
        public const string CourseUniversityAdmin = "08";
        public const string SuperAdmin = "99";

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeacherRoleEnum()
        { }
    }
}
