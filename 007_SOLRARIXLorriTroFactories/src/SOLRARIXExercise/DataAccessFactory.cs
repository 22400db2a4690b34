using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.LorriTroFactories.SOLRARIXExercise
{
    /// <summary>
    /// Binds callers to interfaces only; implementations are found by naming convention, so
    /// renaming a class breaks the factory silently.
    /// </summary>
    public class DataAccessFactory
    {
        public static IHomeworkDataAccess CreateHomework()
        {
            // Resolves SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.HomeworkDataAccess; a
            // null result casts to null without error.
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "Homework");
            // Throws InvalidCastException if the loaded class does not implement the interface.
            return (IHomeworkDataAccess)result;
        }
        public static IExerciseStudentDataAccess CreateExerciseStudent()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "ExerciseStudent");
            return (IExerciseStudentDataAccess)result;
        }
        public static ITestPaperDataAccess CreateTestPaper()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "TestPaper");
            return (ITestPaperDataAccess)result;
        }
        public static IStudentHomeworkDataAccess CreateStudentHomework()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "StudentHomework");
            return (IStudentHomeworkDataAccess)result;
        }
        public static IHomeworkHistoryDataAccess CreateHomeworkHistory()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "HomeworkHistory");
            return (IHomeworkHistoryDataAccess)result;
        }
        public static IExerciseDataAccess CreateExercise()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "Exercise");
            return (IExerciseDataAccess)result;
        }
        /// <summary>
        /// Each call builds a new instance; nothing is cached or shared.
        /// </summary>
        public static ITeacherExerciseDataAccess CreateTeacherExercise()
        {
            object result = DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "TeacherExercise");
            return (ITeacherExerciseDataAccess)result;
        }
    }
}
