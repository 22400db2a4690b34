/*
 * Tests the exercise logic without a database by reaching into each logic class's non-public
 * static data-access field with reflection. DalField finds that field as the single non-public
 * static field of interface type. The factory tests check that it holds the SQL Server class of
 * matching name. WithDataAccess swaps in a stub that returns null or empty results for the length
 * of a job, then restores the factory's object. The logging test calls LogHelper by reflection and
 * finds its lines in the log files named in the app settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using SOLRARIX.LorriTroFactories.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXTeacherExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using Xunit;

namespace TALRENIX.Tests
{
    public class ExerciseTests
    {
        [Fact]
        public void Factory_HandsEachLogicClassItsSqlServerDataAccess()
        {
            // The class name is the field's interface name without its leading I, so
            // ITestPaperDataAccess expects
            // SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.TestPaperDataAccess.
            Type[] logics = { typeof(ExerciseStudentLogic), typeof(StudentHomeworkLogic), typeof(TeacherExerciseLogic), typeof(TestPaperLogic) };
            foreach (Type logic in logics)
            {
                FieldInfo field = DalField(logic);
                // The field is static, so it is read with a null target.
                object dal = field.GetValue(null);
                Assert.Equal("SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise." + field.FieldType.Name.Substring(1), dal.GetType().FullName);
            }
            // the history class is internal to its assembly, and still made by its name
            Assert.Equal("HomeworkHistoryDataAccess", DataAccessFactory.CreateHomeworkHistory().GetType().Name);
        }

        [Fact]
        public void MissingTestPaper_RaisesItsOwnExceptionWithItsMessage()
        {
            Guid paper = Guid.NewGuid(), exercise = Guid.NewGuid();
            // The assertions run inside the job, while the stub is in place.
            WithDataAccess(typeof(TestPaperLogic), new NoTestPaper(), () =>
            {
                TestPaperLogic logic = new TestPaperLogic();
                TestPaperNotFoundException e = Assert.Throws<TestPaperNotFoundException>(() => logic.GetById(paper, exercise));
                // The format takes the exercise as {1} and the paper as {0}.
                Assert.Equal(string.Format("没有找到作业{1}中编号为{0}的试卷。", paper, exercise), e.Message);
                RandomTestPaperNotFoundException r = Assert.Throws<RandomTestPaperNotFoundException>(() => logic.GetRandomTestpaperByExerciseId(exercise, "p1"));
                Assert.Contains(exercise.ToString(), r.Message);
                // GetTestPaperById answers a miss with null instead of throwing.
                Assert.Null(logic.GetTestPaperById(paper, exercise));
            });
        }

        [Fact]
        public void LogHelper_WritesBusinessEntriesToTheGeneralLogAndErrorsToTheErrorLog()
        {
            // The helper is looked up by full name in the logic assembly, and its static methods
            // are invoked with a null target.
            Type helper = typeof(TestPaperLogic).Assembly.GetType("SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging.LogHelper");
            // A fresh GUID marks both entries, so Single finds exactly one line of each in logs
            // that may hold many.
            string mark = Guid.NewGuid().ToString();
            helper.GetMethod("WriteBusinessLog").Invoke(null, new object[] { LogEventEnum.HomeworkAdd, "增加", "作业: " + mark });
            helper.GetMethod("WriteErrorLog").Invoke(null, new object[] { LogEventEnum.HomeworkSave, "修改", "failed " + mark });

            string general = File.ReadAllLines(LogFile("General")).Single(l => l.Contains(mark));
            // Each line holds its category, severity, event ID, priority, and then the title and
            // message.
            Assert.Contains("[General] Information EventId=4 Priority=0 增加: 作业: " + mark, general);
            string error = File.ReadAllLines(LogFile("Error")).Single(l => l.Contains(mark));
            Assert.Contains("[Error] Error EventId=6 Priority=0 修改: failed " + mark, error);
        }

        [Fact]
        public void MissingExerciseOrHomework_RaisesItsOwnExceptionWithItsMessage()
        {
            Guid id = Guid.NewGuid();
            // The factory-made types are confirmed before the stubs replace them.
            Assert.Equal("SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.HomeworkDataAccess", DalField(typeof(HomeworkLogic)).GetValue(null).GetType().FullName);
            Assert.Equal("SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise.ExerciseDataAccess", DalField(typeof(ExerciseLogic)).GetValue(null).GetType().FullName);
            WithDataAccess(typeof(ExerciseLogic), new NoExercise(), () =>
            {
                ExerciseNotFoundException e = Assert.Throws<ExerciseNotFoundException>(() => new ExerciseLogic().GetById(id));
                Assert.Equal("没有找到编号为" + id + "的作业。", e.Message);
                Assert.Null(new ExerciseLogic().GetExerciseById(id));
            });
            WithDataAccess(typeof(HomeworkLogic), new NoHomework(), () =>
            {
                HomeworkNotFoundException e = Assert.Throws<HomeworkNotFoundException>(() => new HomeworkLogic().GetById(id));
                Assert.Equal("没有找到编号为" + id + "的学生作业。", e.Message);
            });
        }

        /// <summary>
        /// The stubs return null from lookups, empty lists and a total of 0, and ignore writes.
        /// </summary>
        class NoExercise : IExerciseDataAccess
        {
            public void Add(Exercise exercise) { }
            public void Remove(Guid exerciseId) { }
            public void RemoveLogic(Guid exerciseId) { }
            public void Save(Exercise exercise) { }
            public Exercise GetById(Guid exerciseId) { return null; }
            public List<Exercise> GetStudentNotVisitedList(string studentCode) { return new List<Exercise>(); }
        }

        class NoHomework : IHomeworkDataAccess
        {
            public void Add(Homework homework) { }
            public void Submit(HomeworkOperationEnum homeworkOperation, Homework homework) { }
            public void Remove(Guid homeworkId) { }
            public void Save(Homework homework) { }
            public void UpdateTimeOut(Guid homeworkID, int timeOuts) { }
            public Homework GetById(Guid homeworkId) { return null; }
            public Homework GetByHomeworkIdAndTeacherId(Guid homeworkId, int teacherId) { return null; }
            public Homework GetLastHomeworkByStudentCodeAndExerciseId(string studentCode, Guid exerciseId) { return null; }
            public List<Homework> GetHomeworkListOfTheExercise(Guid exerciseID) { return new List<Homework>(); }
            public List<Homework> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords) { totalRecords = 0; return new List<Homework>(); }
        }

        class NoTestPaper : ITestPaperDataAccess
        {
            public void Add(List<TestPaper> list_TestPaper) { }
            public void Remove(Guid testPaperId, Guid exerciseId) { }
            public void Remove(Guid exerciseId) { }
            public TestPaper GetById(Guid testPaperId, Guid exerciseId) { return null; }
            public TestPaper GetRandomTestpaperByExerciseId(Guid exerciseId, string exceptTestPaperIds) { return null; }
            public List<TestPaper> GetPaperListByExerciseID(Guid exerciseID, out int totalRecords) { totalRecords = 0; return new List<TestPaper>(); }
        }

        // The data access that a logic class took from the factory: its static field of an interface type.
        static FieldInfo DalField(Type logic)
        {
            // Single throws if a logic class has no interface-typed static field, or more than
            // one.
            return logic.GetFields(BindingFlags.NonPublic | BindingFlags.Static).Single(f => f.FieldType.IsInterface);
        }

        // Runs the job with the logic class holding the given data access (no database here).
        static void WithDataAccess(Type logic, object dataAccess, Action job)
        {
            // The field is static and shared by everything in the process, so the factory's object
            // is put back in finally even when the job fails.
            FieldInfo field = DalField(logic);
            object factoryMade = field.GetValue(null);
            field.SetValue(null, dataAccess);
            try
            {
                job();
            }
            finally
            {
                field.SetValue(null, factoryMade);
            }
        }

        static string LogFile(string category)
        {
            // The log path is relative to the test run's base directory and is read from the
            // "Logging.General" or "Logging.Error" setting.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Logging." + category]);
        }
    }
}
