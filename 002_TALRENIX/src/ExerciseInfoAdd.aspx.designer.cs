public partial class TeacherCenter_OnLineJob_ExerciseInfoAdd
{
    protected global::TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit ExerciseInfoEdit1;
}
