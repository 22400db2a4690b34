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
        StudentOrElhStudentRequired = 4
    }

}
