namespace TALRENIX.LMS.WebBase
{
    //用户角色 
    public enum UserRoleCheckEnum
    {
        /// <summary>
        /// Values are fixed explicitly, so keep existing numbers unchanged when adding members;
        /// callers may compare or store them as integers.
        /// </summary>
        TeacherRequired = 0,
        AdminRequired = 1
    }

    //用户类型
    public enum UserTypeCheckEnum
    {
        //已登录用户
        AnyLoggedInUser = 0,
        //教师
        TeacherRequired = 1,
        //学生
        StudentRequired = 2,
        //学生 ( 点拨 )
        ElhStudentRequired = 3,
        //学生 ( 包括点拨学生 )
        StudentOrElhStudentRequired = 4,
        //教师 ( 同TeacherRequired )
        Teacher = 5,
        //学生 ( 各类学生用户 )
        Student = 6,
        //有学历信息的学生
        StudentOnly = 7,
        //已登录用户 ( 同AnyLoggedInUser )
        All = 8,
        //学生或教师
        AllStudentAndTeacher = 9,
        //开放平台用户 ( 各类学生用户 )
        OpenUser = 10
    }

}
