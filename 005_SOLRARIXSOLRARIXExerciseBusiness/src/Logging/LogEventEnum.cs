/*
 * Event codes for business logging; LogHelper writes each value's integer as the log entry's
 * EventId, so the explicit numbers, 0 to 7 and 61 to 66, are what appears in the log.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.Logging
{
    public enum LogEventEnum
    {
        //Exercise
        ExerciseRemove = 0,
        ExerciseAdd = 1,
        ExerciseSave = 2,
        //Homework
        HomeworkRemove = 3,
        HomeworkAdd = 4,
        HomeworkSubmit = 5,
        HomeworkSave = 6,
        HomeworkGetStudentExercise = 7,
        //TestPaper
        TestPaperRemove = 61,
        TestPaperAdd = 62,
        TestPaperSave = 63,
        //HomeworkHistory
        HomeworkHistoryRemove = 64,
        HomeworkHistoryAdd = 65,
        HomeworkHistorySave = 66,
    }
}
