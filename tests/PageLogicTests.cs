/*
 * Checks page-level business logic that needs no site. It covers the headers of inquiry matrix
 * scopes, the text saying when an exercise shows its answers, and the name of an exercise type. It
 * also covers whether a query area admits a student's university and learning centre, and the
 * reading of data-export functions from a JobTask configuration section. The configuration test
 * writes a config file, opens it through ConfigurationManager with an ExeConfigurationFileMap, and
 * deletes it in a finally block.
 */
using System.Configuration;
using System.IO;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessLogic.StaDataExport;
using Xunit;

namespace TALRENIX.Tests
{
    public class PageLogicTests
    {
        [Fact]
        public void MatrixScope_GivesTheHeadersOfAScopeInOrderAndNoneForAnUnknownOne()
        {
            MatrixScopeLogic logic = MatrixScopeLogic.GetInstance();
            // Every scope that GetScopeList gives must have headers; scope 1 is then checked for
            // its five headers in order, and ID 0 gives an empty list rather than null.
            foreach (var scope in logic.GetScopeList())
            {
                Assert.NotEmpty(logic.GetScopeValues(scope.ID));
            }
            Assert.Equal(new[] { "非常满意", "满意", "一般", "不满意", "非常不满意" }, logic.GetScopeValues(1));
            Assert.Empty(logic.GetScopeValues(0));
        }

        /// <summary>
        /// The condition is a comma-separated list read together with isShowAnswer; under mode 1
        /// the second flag alone gives one clause, both flags with a third date entry give a longer
        /// text that names the date, and both flags at 0 give an empty text.
        /// </summary>
        [Theory]
        [InlineData("0", "1,1", "不显示答案")]
        [InlineData("1", "1,1,2009-01-01", "及格、且做够最大次数、且在日期 2009-01-01 后显示答案")]
        [InlineData("1", "0,1", "做够最大次数后显示答案")]
        [InlineData("1", "0,0", "")]
        [InlineData("2", "", "显示答案")]
        public void ExerciseStat_ShowsTheAnswerConditionAsText(string isShowAnswer, string condition, string text)
        {
            Assert.Equal(text, ExerciseLogic.IsShowAnswerCondition(isShowAnswer, condition));
        }

        [Fact]
        public void ExerciseStat_NamesTheExerciseType()
        {
            Assert.Equal("在线作业", ExerciseLogic.GetExerciseTypeName(2));
            // An undefined type such as 9 gives a fallback text rather than an exception.
            Assert.Equal("未定义该作业类型", ExerciseLogic.GetExerciseTypeName(9));
        }

        /// <summary>
        /// The student is in university 10001 and learning centre L01: All admits with code *,
        /// University and Lcenter compare the code with one of the two, and University_Lcenter
        /// needs both halves of its comma-separated pair to match.
        /// </summary>
        [Theory]
        [InlineData("All", "*", true)]
        [InlineData("University", "10001", true)]
        [InlineData("University", "10002", false)]
        [InlineData("Lcenter", "L01", true)]
        [InlineData("University_Lcenter", "10001,L01", true)]
        [InlineData("University_Lcenter", "10001,L02", false)]
        public void QueryArea_OpensAQueryToTheStudentsOfItsArea(string areaType, string areaCode, bool open)
        {
            var area = new Tb_r_QueryArea(1, areaType, areaCode, 5);
            Assert.Equal(open, Tb_r_QueryAreaLogic.IsInArea(area, "10001", "L01"));
        }

        [Fact]
        public void DataExport_ReadsAFunctionAndItsConditionControlsFromTheJobTaskSection()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file,
                    "<configuration><configSections>"
                    + "<section name=\"JobTask\" type=\"TALRENIX.LMS.BusinessLogic.StaDataExport.TasksConfig, TALRENIX.LMS.BusinessLogic\" />"
                    + "</configSections><JobTask><JobTasks>"
                    + "<Function ID=\"7\" Title=\"课程成绩\" DataSource=\"LMS\" Script=\"select * from t where u in ([UniversityList])\"><Controls>"
                    + "<Control CtrlID=\"UniversityList\" Name=\"院校\" />"
                    + "<Control CtrlID=\"DatetimeScope\" Name=\"时间\" ShowDatetimeBegin=\"true\" />"
                    + "</Controls></Function></JobTasks></JobTask></configuration>");
                // Mapping the file as the exe configuration lets the TasksConfig handler named in
                // the section declaration parse the JobTask element.
                var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
                var config = (TasksConfig)ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).GetSection("JobTask");

                // Functions are found by their ID attribute given as a string; an ID not in the
                // section gives null.
                FunctionElement function = config.JobTasks.getFunctionElement("7");
                Assert.Equal("课程成绩", function.Title);
                Assert.Equal(2, function.Controls.Count);
                Assert.Equal("DatetimeScope", function.Controls[1].CtrlID);
                Assert.Equal("true", function.Controls[1].ShowDatetimeBegin);
                // ShowDatetimeEnd is absent from the XML, so its default is read as the string
                // false.
                Assert.Equal("false", function.Controls[1].ShowDatetimeEnd);
                Assert.Null(config.JobTasks.getFunctionElement("8"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
