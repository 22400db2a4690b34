namespace TALRENIX.LMS.BusinessEntities.User
{
    /// <summary>
    /// 用户类型：1：教师 2：学生 3：机构用户，4：非机构的普通注册用户。
    /// 数据库中以名称或数字保存，读出时用Enum.Parse转换。
    /// </summary>
    public enum UserTypeEnum
    {
        /// <summary>
        /// 匿名用户（未登录）
        /// </summary>
        Anonym = 0,
        /// <summary>
        /// 教师
        /// </summary>
        Teacher = 1,
        /// <summary>
        /// 学生（有学历信息）
        /// </summary>
        Student = 2,
        /// <summary>
        /// 机构用户
        /// </summary>
        Partner = 3,
        /// <summary>
        /// 非机构的普通注册用户
        /// </summary>
        TempUser = 4,
        /// <summary>
        /// 无学历信息的学生（E-Learning Hub用户）
        /// </summary>
        Elh = 5,
        /// <summary>
        /// 旁听学生
        /// </summary>
        Audit = 6,
        /// <summary>
        /// 咨询人员
        /// </summary>
        Consultant = 7,
        /// <summary>
        /// 培训学生
        /// </summary>
        TraningStudent = 8,
        /// <summary>
        /// 有学历信息的学生，同Student
        /// </summary>
        StudentKey = Student,
        /// <summary>
        /// 无学历信息的学生，同Elh
        /// </summary>
        StudentNoKey = Elh
    }
}
