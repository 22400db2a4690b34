public partial class TeacherCenter_OnLineJob_CourseExercise_CourseExerciseEdit
{
    protected global::TeacherCenter_OnLineJob_Controls_CourseExerciseEdit CourseExerciseEdit1;
}
