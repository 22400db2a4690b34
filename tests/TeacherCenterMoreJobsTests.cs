using System.Data;
using Xunit;

namespace TALRENIX.Tests
{
    public class TeacherCenterMoreJobsTests
    {
        // A thesis tutor reviews a stage: the history shows the stage mark as the batch's grade
        // (levels listed from the highest percent mark down), or as the plain mark without levels.
        [Fact]
        public void ThesisStageMarkShowsAsGradeLevel()
        {
            DataTable levels = new DataTable();
            levels.Columns.Add("name");
            levels.Columns.Add("percentmark");
            levels.Rows.Add("优", "90");
            levels.Rows.Add("良", "80");
            levels.Rows.Add("及格", "60");
            levels.Rows.Add("不及格", "0");

            Assert.Equal("良", TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(levels, "85"));
            Assert.Equal("不及格", TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(levels, "59"));
            Assert.Equal("72", TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(new DataTable(), "72"));
            Assert.Equal("", TeacherCenter_Thesis_ThesisTacheGradeAdd.GetMark(levels, "&nbsp;"));
        }
    }
}
