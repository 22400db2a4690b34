public partial class TeacherCenter_OnLineJob_ExerciseInfoEdit
{
    protected global::TeacherCenter_OnLineJob_Controls_ExerciseInfoEdit ExerciseInfoEdit1;
}
