-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/StudentQuery: a student's usual-performance
-- score of a course, from the score batches of Pts.sql.

DELIMITER ;;

-- 学员（学籍）一门课程在学期（TermBeginDate~TermEndDate）里的平时成绩批次的各项比例与成绩：
-- 在线作业、离线作业、上网积分（论坛、课件学习时间、答疑、调查）和实践或其他成绩
CREATE PROCEDURE Pr_tb_r_PtScoreDetail_GetByStuCourse(IN CourseID INT, IN StudentCode VARCHAR(30), IN TermBeginDate DATETIME, IN TermEndDate DATETIME)
BEGIN
  SELECT B.BatchID, B.BatchName, R.TotalScore, R.PassScore,
    R.RelRateOlHw, IFNULL(D.ScoreOlHw, 0) AS ScoreOlHw,
    R.RelRateOffHw, IFNULL(D.ScoreOffHw, 0) AS ScoreOffHw,
    R.RelRatePointScore, IFNULL(D.ScoreForum, 0) + IFNULL(D.ScoreCourseTime, 0) + IFNULL(D.ScoreChat, 0) + IFNULL(D.ScoreQuery, 0) AS ScorePoints,
    R.RelRateOther, IFNULL(O.Score, 0) AS ScoreOther,
    IFNULL(D.Score, 0) AS Score, IFNULL(D.PassFlag, 0) AS PassFlag
  FROM tb_r_PtScoreDetailRate R
    INNER JOIN tb_e_PtScoreBatch B ON B.BatchID = R.BatchID
    LEFT JOIN tb_r_PtStudentScoreDetail D ON D.BatchID = R.BatchID AND D.CourseID = R.CourseID AND D.StudentCode = StudentCode
    LEFT JOIN tb_r_PtStudentScoreOther O ON O.BatchID = R.BatchID AND O.CourseID = R.CourseID AND O.StudentCode = StudentCode
  WHERE R.CourseID = CourseID
    AND (B.BeginDate IS NULL OR B.BeginDate <= IFNULL(TermEndDate, B.BeginDate))
    AND (B.EndDate IS NULL OR B.EndDate >= IFNULL(TermBeginDate, B.EndDate))
  ORDER BY B.BeginDate DESC, B.BatchID DESC;
END;;

DELIMITER ;
