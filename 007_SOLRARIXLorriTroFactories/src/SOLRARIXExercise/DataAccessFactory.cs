/*
 * Exposes one static creator per exercise-related data-access interface; each passes the fixed
 * path "SQLServer.SOLRARIXExercise" and an entity name to DataAccessFactoryBase.CreateObject, then
 * casts the reflected instance to that interface. Nothing is cached, so every call yields a new
 * object.
 */
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.LorriTroFactories.SOLRARIXExercise
{
    public class DataAccessFactory
    {
        public static IHomeworkDataAccess CreateHomework()
        {
            // Resolves SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.HomeworkDataAccess; a
            // null result casts to null without error.
            // Throws InvalidCastException if the loaded class does not implement the interface.
            return (IHomeworkDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "Homework");
        }
        /// <summary>
        /// For example, this resolves
        /// SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.ExerciseStudentDataAccess, with the same
        /// null and cast behaviour as CreateHomework.
        /// </summary>
        public static IExerciseStudentDataAccess CreateExerciseStudent()
        {
            return (IExerciseStudentDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "ExerciseStudent");
        }
        public static ITestPaperDataAccess CreateTestPaper()
        {
            return (ITestPaperDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "TestPaper");
        }
        public static IStudentHomeworkDataAccess CreateStudentHomework()
        {
            return (IStudentHomeworkDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "StudentHomework");
        }
        public static IHomeworkHistoryDataAccess CreateHomeworkHistory()
        {
            return (IHomeworkHistoryDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "HomeworkHistory");
        }
        /// <summary>
        /// The name "Exercise" must match the class prefix exactly, since the type lookup is
        /// case-sensitive.
        /// </summary>
        public static IExerciseDataAccess CreateExercise()
        {
            return (IExerciseDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "Exercise");
        }
        /// <summary>
        /// Because the type name is built from strings, renaming an implementing class fails only
        /// at run time, never at compile time.
        /// </summary>
        public static ITeacherExerciseDataAccess CreateTeacherExercise()
        {
            return (ITeacherExerciseDataAccess)DataAccessFactoryBase.CreateObject("SQLServer.SOLRARIXExercise", "TeacherExercise");
        }
    }
}
