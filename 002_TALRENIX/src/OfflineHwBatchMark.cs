/*
 * Saves the scores filled into a grading GridView for one offline assignment. Mark walks every row
 * and reads the score text and the chosen operation record. Rows with blank scores are skipped,
 * unparsable scores go into an error table of student code and text, and the parsed scores are
 * saved in one batch call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 离线作业批量评分（MarkByLCenter、MarkBySpeciality 共用）
/// </summary>
public static class OfflineHwBatchMark
{
    /// <summary>
    /// 保存列表中填写了成绩的作业，返回成绩不是数字的学生与成绩
    /// </summary>
    public static DataTable Mark(GridView gridView, int jobID)
    {
        List<Tb_r_StudentJobRecord> records = new List<Tb_r_StudentJobRecord>();
        DataTable errors = new DataTable();
        errors.Columns.Add("StudentCode");
        errors.Columns.Add("Score");
        foreach (GridViewRow row in gridView.Rows)
        {
            string recordsCode = ((DropDownList)row.FindControl("DropDownListOpRecords")).SelectedValue;
            string text = ((TextBox)row.FindControl("TextBoxScore")).Text.Trim();
            // A blank score means the row was not graded, so it gives neither a record nor an
            // error.
            if (text == "")
            {
                continue;
            }
            // The grid's DataKeyNames must include StudentCode, StudentJobID and EvaluationTimes,
            // and the two counters must box as int for the casts below.
            DataKey key = gridView.DataKeys[row.RowIndex];
            decimal score;
            // For example, scores "85", "" and "abc" give one record and one error row holding
            // that student's code and "abc".
            if (!decimal.TryParse(text, out score))
            {
                errors.Rows.Add(key["StudentCode"], text);
                continue;
            }
            Tb_r_StudentJobRecord record = new Tb_r_StudentJobRecord();
            record.StudentJobID = (int)key["StudentJobID"];
            record.Score = score;
            record.Status = "03"; // 已评阅
            record.TeacherName = WebSession.Teacher.LoginName;
            // Each save counts as one evaluation more than the value bound into the grid.
            record.EvaluationTimes = (int)key["EvaluationTimes"] + 1;
            record.EvaluationTime = DateTime.Now;
            record.OperatingRecords = recordsCode;
            records.Add(record);
        }
        // With no parsed scores the logic layer is not called at all, and only the errors are
        // returned.
        if (records.Count > 0)
        {
            new Tb_r_StudentJobRecordLogic().BatchMark(jobID, records);
        }
        return errors;
    }
}
