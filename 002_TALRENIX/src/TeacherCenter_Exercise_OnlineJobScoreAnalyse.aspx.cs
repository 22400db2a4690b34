/*
 * Shows attendance and score statistics for one course exercise. Counts, percentages and bar
 * widths are filled into labels and images. BinData runs only on the first request. It reads the
 * course exercise ID from the query string and gets one DataSet from ExerciseLogic. It reads three
 * tables in order: enrolment counts, the score summary and the counts per score band. The first
 * table's MarkCount is the divisor for every score-band rate, so that table is read first. Each
 * rate is guarded against a zero divisor and falls back to "0.00%" and a zero-width bar.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Exercise;
using System.Data;
using TALRENIX.LMS.BusinessLogic.Course;

public class TeacherCenter_Exercise_OnlineJobScoreAnalyse : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected ObjectDataSource odsExercise;
    protected FormView FormViewExercise;
    protected ObjectDataSource odsGenericAnalyse;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected AjaxControlToolkit.TabPanel TabPanel1;
    protected Label LabelCourseStudentCount;
    protected Label LabelAttendCount;
    protected Label LabelAttendCountRate;
    protected Image ImageAttendCount;
    protected Label LabelSubmitCount;
    protected Label LabelSubmitCountRate;
    protected Image ImageSubmitCount;
    protected Label LabelMarkCount;
    protected Label LabelMarkCountRate;
    protected Image ImageMarkCount;
    protected Label LabelFailed;
    protected Label LabelFailedRate;
    protected Image ImageFailed;
    protected Label LabelPassed;
    protected Label LabelPassedRate;
    protected Image ImagePassed;
    protected Label LabelExcellent;
    protected Label LabelExcellentRate;
    protected Image ImageExcellent;
    protected Label LabelMaxScore;
    protected Label LabelMinScore;
    protected Label LabelAvgScore;
    protected AjaxControlToolkit.TabPanel TabPanel3;
    protected Label LabelMarkCount2;
    protected Label Label0_20;
    protected Label Label0_20Rate;
    protected Image Image0_20;
    protected Label Label20_40;
    protected Label Label20_40Rate;
    protected Image Image20_40;
    protected Label Label40_60;
    protected Label Label40_60Rate;
    protected Image Image40_60;
    protected Label Label60_80;
    protected Label Label60_80Rate;
    protected Image Image60_80;
    protected Label Label80_100;
    protected Label Label80_100Rate;
    protected Image Image80_100;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BinData();
        }
    }

    protected void BinData()
    {
        // int.Parse throws ArgumentNullException when the CourseExerciseId key is missing and
        // FormatException when its value is not numeric.
        int courseExerciseId = int.Parse(Request.QueryString["CourseExerciseId"]);

        ExerciseLogic logic = new ExerciseLogic();
        DataSet ds = logic.GetScoreGenericAnalyse(courseExerciseId);

        if (ds.Tables.Count > 0)
        {
            DataTable dtExerciseCount = ds.Tables[0];
            // MarkCount keeps -1 unless the first table has a row. MaxImageWidth is the bar length
            // in pixels for 100%.
            int MarkCount = -1;
            int MaxImageWidth = 100;
            #region 统计考试人数相关信息
            if (dtExerciseCount.Rows.Count > 0)
            {
                // The casts unbox the cells directly, so each column must hold an Int32; a DBNull
                // or any other type throws InvalidCastException.
                int CourseStudentCount = (int)dtExerciseCount.Rows[0]["CourseStudentCount"];
                int AttendCount = (int)dtExerciseCount.Rows[0]["AttendCount"];
                int SubmitCount = (int)dtExerciseCount.Rows[0]["SubmitCount"];
                MarkCount = (int)dtExerciseCount.Rows[0]["MarkCount"];

                LabelCourseStudentCount.Text = CourseStudentCount.ToString();
                LabelAttendCount.Text = AttendCount.ToString();
                LabelSubmitCount.Text = SubmitCount.ToString();
                LabelMarkCount.Text = MarkCount.ToString();
                LabelMarkCount2.Text = MarkCount.ToString();

                // The "0.00%" format multiplies by 100 and keeps two decimals. For example, 45
                // attending out of 60 enrolled gives 0.75, shown as "75.00%". The zero check
                // prevents a division by zero, which in double arithmetic would give Infinity or
                // NaN rather than throw.
                LabelAttendCountRate.Text = CourseStudentCount == 0 ? "0.00%" : ((double)AttendCount / CourseStudentCount).ToString("0.00%");
                LabelSubmitCountRate.Text = CourseStudentCount == 0 ? "0.00%" : ((double)SubmitCount / CourseStudentCount).ToString("0.00%");
                LabelMarkCountRate.Text = CourseStudentCount == 0 ? "0.00%" : ((double)MarkCount / CourseStudentCount).ToString("0.00%");

                // The bar width scales the same ratio to MaxImageWidth and truncates toward zero.
                // With 45 of 60, (int)(100 × 0.75) = 75 pixels; the int converts implicitly to a
                // pixel Unit.
                ImageAttendCount.Width = CourseStudentCount == 0 ? 0 : (int)(MaxImageWidth * (double)AttendCount / CourseStudentCount);
                ImageSubmitCount.Width = CourseStudentCount == 0 ? 0 : (int)(MaxImageWidth * (double)SubmitCount / CourseStudentCount);
                ImageMarkCount.Width = CourseStudentCount == 0 ? 0 : (int)(MaxImageWidth * (double)MarkCount / CourseStudentCount);
            }
            #endregion

            DataTable dtScore = ds.Tables[1];
            #region 统计人数最高分、最低分、平均分
            if (dtScore.Rows.Count > 0)
            {
                // The cells are shown through ToString as stored, with no rounding; a DBNull cell
                // becomes an empty label.
                LabelMaxScore.Text = dtScore.Rows[0]["MaxScore"].ToString();
                LabelMinScore.Text = dtScore.Rows[0]["MinScore"].ToString();
                LabelAvgScore.Text = dtScore.Rows[0]["AvgScore"].ToString();
            }
            #endregion

            DataTable dtScore4 = ds.Tables[2];
            #region 统计不及格、及格、优秀
            if (dtScore4.Rows.Count > 0)
            {
                int ScoreCount0_20 = (int)dtScore4.Rows[0]["ScoreCount0_20"];
                int ScoreCount20_40 = (int)dtScore4.Rows[0]["ScoreCount20_40"];
                int ScoreCount40_60 = (int)dtScore4.Rows[0]["ScoreCount40_60"];
                int ScoreCount60_80 = (int)dtScore4.Rows[0]["ScoreCount60_80"];
                int ScoreCount80_100 = (int)dtScore4.Rows[0]["ScoreCount80_100"];

                // Failed adds the three bands below 60, and Passed adds the two bands from 60
                // upward.
                int Failed = ScoreCount0_20 + ScoreCount20_40 + ScoreCount40_60;
                int Passed = ScoreCount60_80 + ScoreCount80_100;
                // Excellent comes from its own 85–100 column and overlaps Passed, so the failed,
                // passed and excellent rates need not add up to 100%.
                int Excellent = (int)dtScore4.Rows[0]["ScoreCount85_100"];

                LabelFailed.Text = Failed.ToString();
                LabelPassed.Text = Passed.ToString();
                LabelExcellent.Text = Excellent.ToString();

                // These rates are shares of the marked count, not of enrolment. For example, 6
                // failed out of 30 marked gives "20.00%" and a 20-pixel bar.
                LabelFailedRate.Text = MarkCount == 0 ? "0.00%" : ((double)Failed / MarkCount).ToString("0.00%");
                LabelPassedRate.Text = MarkCount == 0 ? "0.00%" : ((double)Passed / MarkCount).ToString("0.00%");
                LabelExcellentRate.Text = MarkCount == 0 ? "0.00%" : ((double)Excellent / MarkCount).ToString("0.00%");

                ImageFailed.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)Failed / MarkCount);
                ImagePassed.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)Passed / MarkCount);
                ImageExcellent.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)Excellent / MarkCount);


                // The five band labels and bars use the same marked-count divisor, so with no
                // missing scores the five rates together make 100%, apart from rounding.
                Label0_20.Text = ScoreCount0_20.ToString();
                Label20_40.Text = ScoreCount20_40.ToString();
                Label40_60.Text = ScoreCount40_60.ToString();
                Label60_80.Text = ScoreCount60_80.ToString();
                Label80_100.Text = ScoreCount80_100.ToString();

                Label0_20Rate.Text = MarkCount == 0 ? "0.00%" : ((double)ScoreCount0_20 / MarkCount).ToString("0.00%");
                Label20_40Rate.Text = MarkCount == 0 ? "0.00%" : ((double)ScoreCount20_40 / MarkCount).ToString("0.00%");
                Label40_60Rate.Text = MarkCount == 0 ? "0.00%" : ((double)ScoreCount40_60 / MarkCount).ToString("0.00%");
                Label60_80Rate.Text = MarkCount == 0 ? "0.00%" : ((double)ScoreCount60_80 / MarkCount).ToString("0.00%");
                Label80_100Rate.Text = MarkCount == 0 ? "0.00%" : ((double)ScoreCount80_100 / MarkCount).ToString("0.00%");

                Image0_20.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)ScoreCount0_20 / MarkCount);
                Image20_40.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)ScoreCount20_40 / MarkCount);
                Image40_60.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)ScoreCount40_60 / MarkCount);
                Image60_80.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)ScoreCount60_80 / MarkCount);
                Image80_100.Width = MarkCount == 0 ? 0 : (int)(MaxImageWidth * (double)ScoreCount80_100 / MarkCount);
                
            }
            #endregion
        }
    }

    protected string GetCourseName(int courseId)
    {
        // Creates a new Tb_e_CourseLogic on each call to turn a course ID into its name.
        return new Tb_e_CourseLogic().GetCourseNameByCourseID(courseId);
    }
}
