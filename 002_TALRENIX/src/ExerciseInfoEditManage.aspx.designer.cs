public partial class TeacherCenter_OnLineJob_Exercise_ExerciseInfoEditManage
{
    protected global::TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit ExerciseInfoEdit1;
}
