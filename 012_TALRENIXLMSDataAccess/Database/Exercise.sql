-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Exercise: the teachers' and learning
-- centres' statistics and searches of the online homework (the tables of OnlineJob.sql: the
-- course exercises and the students' homework on them).

DELIMITER ;;

-- 学生在线作业情况：教师任教课程（CourseID为0时全部）的课程作业与学生；SubmitState 1已提交、0未提交、-1全部；
-- 课程作业开始时间在beginTime与EndTime之间（最小日期为不限）；学习中心名称包含LcenterName
CREATE PROCEDURE pr_Exercist_StudentHomework(IN UniversityCode VARCHAR(5), IN CourseID INT, IN SubmitState INT,
  IN beginTime DATETIME, IN EndTime DATETIME, IN TeacherID INT, IN LcenterName VARCHAR(100))
BEGIN
  SELECT T.UniversityCode, V.CourseID, V.CourseExerciseID, V.ExerciseName, V.StudentCode, S.UniversityStuNo, U.LoginName,
    U.RealName, S.LcenterCode, V.MaxScore, V.MarkTime, V.SubmitTime AS CreateTime, B.OpenStudentCardNo, S.RecruitBatchID,
    S.SpecialityID, S.LevelID, V.StatusCode AS CourseStatus, '' AS StudyCourseModeName, V.ChooseDate, U.MobilePhone,
    '' AS BookingExamNo
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_Course T ON T.CourseID = V.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_StudentBaseInfo B ON B.StudentID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE V.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseID, 0) <= 0 OR V.CourseID = CourseID)
    AND (IFNULL(SubmitState, -1) = -1 OR (SubmitState = 1 AND V.SubmitTimes > 0) OR (SubmitState = 0 AND V.SubmitTimes = 0))
    AND (beginTime IS NULL OR YEAR(beginTime) <= 1900 OR V.StartDate >= beginTime)
    AND (EndTime IS NULL OR YEAR(EndTime) <= 1900 OR V.StartDate <= EndTime)
    AND (IFNULL(LcenterName, '') = '' OR L.LcenterName LIKE CONCAT('%', LcenterName, '%'))
  ORDER BY V.CourseID, V.CourseExerciseID, V.StudentCode;
END;;

-- 各学习中心的在线作业提交情况：每个课程作业在每个学习中心已提交与未提交的学生数
CREATE PROCEDURE pr_Exercist_StudentHomeworkByLcenter(IN UniversityCode VARCHAR(5), IN CourseID INT, IN beginTime DATETIME,
  IN EndTime DATETIME, IN LcenterName VARCHAR(100), IN TeacherID INT)
BEGIN
  SELECT T.UniversityCode, V.CourseID, V.CourseExerciseID, V.ExerciseID, V.ExerciseName, S.LcenterCode,
    CAST(SUM(V.SubmitTimes > 0) AS INT) AS SubmittedNum, CAST(SUM(V.SubmitTimes = 0) AS INT) AS UnsubmitNum
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_Course T ON T.CourseID = V.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE V.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseID, 0) <= 0 OR V.CourseID = CourseID)
    AND (beginTime IS NULL OR YEAR(beginTime) <= 1900 OR V.StartDate >= beginTime)
    AND (EndTime IS NULL OR YEAR(EndTime) <= 1900 OR V.StartDate <= EndTime)
    AND (IFNULL(LcenterName, '') = '' OR L.LcenterName LIKE CONCAT('%', LcenterName, '%'))
  GROUP BY T.UniversityCode, V.CourseID, V.CourseExerciseID, V.ExerciseID, V.ExerciseName, S.LcenterCode
  ORDER BY V.CourseID, V.CourseExerciseID, S.LcenterCode;
END;;

-- 课程作业统计：教师任教课程中的课程作业，已提交与未提交的学生数；ExerciseStatus 1已发布（启用）、0未发布、
-- -1全部；PaperBuildMode为-1时不限；作业开始时间在区间内（最小日期为不限）
CREATE PROCEDURE Pr_Exercise_CourseStat(IN UniversityCode VARCHAR(5), IN TeacherId INT, IN CourseId INT,
  IN ExerciseStatus INT, IN ExerciseDateBegin DATETIME, IN ExerciseDateEnd DATETIME, IN PaperBuildMode INT)
BEGIN
  SELECT C.CourseID, C.CourseExerciseID, C.ExerciseID, C.ExerciseName, C.ExerciseType, C.IsShowAnswer, C.ShowAnswerCondition,
    C.StartDate, C.EndDate, C.State, E.PaperBuildingMode,
    CAST((SELECT COUNT(*) FROM vw_online_CourseExerciseStudent V WHERE V.CourseExerciseID = C.CourseExerciseID
      AND V.SubmitTimes > 0) AS INT) AS SubmittedNum,
    CAST((SELECT COUNT(*) FROM vw_online_CourseExerciseStudent V WHERE V.CourseExerciseID = C.CourseExerciseID
      AND V.SubmitTimes = 0) AS INT) AS UnsubmitNum
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
    INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
  WHERE C.IsDeleted = 0
    AND (IFNULL(TeacherId, 0) = 0 OR C.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherId))
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseId, 0) <= 0 OR C.CourseID = CourseId)
    AND (IFNULL(ExerciseStatus, -1) = -1 OR C.State = ExerciseStatus)
    AND (IFNULL(PaperBuildMode, -1) = -1 OR E.PaperBuildingMode = PaperBuildMode)
    AND (ExerciseDateBegin IS NULL OR YEAR(ExerciseDateBegin) <= 1900 OR C.StartDate >= ExerciseDateBegin)
    AND (ExerciseDateEnd IS NULL OR YEAR(ExerciseDateEnd) <= 1900 OR C.StartDate <= ExerciseDateEnd)
  ORDER BY C.CourseID, C.StartDate;
END;;

-- 一个课程作业的概况：学生数、已提交人数、已批改人数
CREATE PROCEDURE Pr_Exercise_CourseStatAnalyse(IN CourseID INT, IN CourseExerciseID INT)
BEGIN
  SELECT C.CourseID, C.CourseExerciseID, C.ExerciseName,
    CAST((SELECT COUNT(*) FROM StudentCourse SC WHERE SC.CourseID = C.CourseID) AS INT) AS StuNum,
    CAST((SELECT COUNT(DISTINCT H.StudentCode) FROM online_r_Homework H WHERE H.CourseExerciseID = C.CourseExerciseID
      AND H.State IN (2, 3, 4)) AS INT) AS SubmitStuNum,
    CAST((SELECT COUNT(DISTINCT H.StudentCode) FROM online_r_Homework H WHERE H.CourseExerciseID = C.CourseExerciseID
      AND H.State = 4) AS INT) AS MarkedNum
  FROM online_r_CourseExercise C
  WHERE C.CourseExerciseID = CourseExerciseID AND (IFNULL(CourseID, 0) <= 0 OR C.CourseID = CourseID);
END;;

-- 在线作业查询：教师任教课程（CourseID为0时全部）的课程作业；State 1已发布、0未发布、-1全部；ExerciseType、
-- PaperBuildMode为-1时不限；作业名称、创建人包含所给文字；作业开始时间在区间内
CREATE PROCEDURE pr_Exercist_GetExerciseList(IN UniversityCode VARCHAR(5), IN CourseID INT, IN State INT,
  IN ExerciseType INT, IN beginTime DATETIME, IN EndTime DATETIME, IN ExerciseName VARCHAR(100), IN Creator VARCHAR(100),
  IN TeacherID INT, IN PaperBuildMode INT)
BEGIN
  SELECT C.CourseExerciseID, C.CourseID, C.ExerciseID, C.ExerciseName, C.ExerciseType, C.CreateName AS Creator,
    C.IsShowAnswer, C.ShowAnswerCondition, E.PaperBuildingMode AS PaperBuildMode, C.StartDate, C.EndDate, C.State,
    C.MaxTimesOfTrying, C.PassScore
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
    INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
  WHERE C.IsDeleted = 0
    AND C.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseID, 0) <= 0 OR C.CourseID = CourseID)
    AND (IFNULL(State, -1) = -1 OR C.State = State)
    AND (IFNULL(ExerciseType, -1) = -1 OR C.ExerciseType = ExerciseType)
    AND (IFNULL(PaperBuildMode, -1) = -1 OR E.PaperBuildingMode = PaperBuildMode)
    AND (IFNULL(ExerciseName, '') = '' OR C.ExerciseName LIKE CONCAT('%', ExerciseName, '%'))
    AND (IFNULL(Creator, '') = '' OR C.CreateName LIKE CONCAT('%', Creator, '%'))
    AND (beginTime IS NULL OR YEAR(beginTime) <= 1900 OR C.StartDate >= beginTime)
    AND (EndTime IS NULL OR YEAR(EndTime) <= 1900 OR C.StartDate <= EndTime)
  ORDER BY C.CourseID, C.StartDate DESC;
END;;

-- 提交了课程作业的学生与其最高分
CREATE PROCEDURE Pr_Exercise_CourseStatSubmittedStudent(IN CourseExerciseId INT)
BEGIN
  SELECT V.StudentCode, U.RealName, IFNULL(V.MaxScore, 0) AS Score, S.LcenterCode AS LearningCenterCode, S.LevelID,
    S.RecruitBatchID, S.SpecialityID, S.UniversityCode
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE V.CourseExerciseID = CourseExerciseId AND V.SubmitTimes > 0
  ORDER BY V.StudentCode;
END;;

-- 学习课程而没有提交发布到该课程的作业的学生
CREATE PROCEDURE Pr_Exercise_CourseStatUnsubmitStudent(IN CourseId INT, IN ExerciseId UUID)
BEGIN
  SELECT V.StudentCode, U.RealName, S.LcenterCode AS LearningCenterCode, S.LevelID, S.RecruitBatchID, S.SpecialityID,
    S.UniversityCode
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE V.CourseID = CourseId AND V.ExerciseID = ExerciseId AND V.SubmitTimes = 0
  ORDER BY V.StudentCode;
END;;

-- 课程作业的成绩分析：（一）学生数、参加人数、提交人次、批改人次；（二）最高、最低、平均分；
-- （三）各分数段的人数（每个学生取已批改作业的最高分）
CREATE PROCEDURE Pr_Exercise_ScoreGenericAnalyse(IN CourseExerciseId INT)
BEGIN
  SELECT CAST(COUNT(*) AS INT) AS CourseStudentCount, CAST(IFNULL(SUM(V.SubmitTimes > 0), 0) AS INT) AS AttendCount,
    CAST((SELECT COUNT(*) FROM online_r_Homework H WHERE H.CourseExerciseID = CourseExerciseId AND H.State IN (2, 3, 4)) AS INT)
      AS SubmitCount,
    CAST((SELECT COUNT(*) FROM online_r_Homework H WHERE H.CourseExerciseID = CourseExerciseId AND H.State = 4) AS INT)
      AS MarkCount
  FROM vw_online_CourseExerciseStudent V WHERE V.CourseExerciseID = CourseExerciseId;
  SELECT MAX(V.MaxScore) AS MaxScore, MIN(V.MaxScore) AS MinScore, ROUND(AVG(V.MaxScore), 1) AS AvgScore
  FROM vw_online_CourseExerciseStudent V WHERE V.CourseExerciseID = CourseExerciseId AND V.MaxScore IS NOT NULL;
  SELECT CAST(IFNULL(SUM(V.MaxScore < 20), 0) AS INT) AS ScoreCount0_20,
    CAST(IFNULL(SUM(V.MaxScore >= 20 AND V.MaxScore < 40), 0) AS INT) AS ScoreCount20_40,
    CAST(IFNULL(SUM(V.MaxScore >= 40 AND V.MaxScore < 60), 0) AS INT) AS ScoreCount40_60,
    CAST(IFNULL(SUM(V.MaxScore >= 60 AND V.MaxScore < 80), 0) AS INT) AS ScoreCount60_80,
    CAST(IFNULL(SUM(V.MaxScore >= 80), 0) AS INT) AS ScoreCount80_100,
    CAST(IFNULL(SUM(V.MaxScore >= 85), 0) AS INT) AS ScoreCount85_100
  FROM vw_online_CourseExerciseStudent V WHERE V.CourseExerciseID = CourseExerciseId AND V.MaxScore IS NOT NULL;
END;;

-- 一个学习中心各课程作业的提交情况（学习中心代码、院校、课程为空或0时不限；作业开始时间在区间内）
CREATE PROCEDURE Pr_Exercise_GetCourseHomeworkStatByLearningCenter(IN LearningCenterCode VARCHAR(10),
  IN UniversityCode VARCHAR(5), IN CourseID INT, IN BeginDate DATETIME, IN EndDate DATETIME)
BEGIN
  SELECT V.CourseID, T.CourseName, V.CourseExerciseID, V.ExerciseID, V.ExerciseName, V.StartDate, V.EndDate,
    CAST(COUNT(*) AS INT) AS StudentNum, CAST(SUM(V.SubmitTimes > 0) AS INT) AS SubmittedNum,
    CAST(SUM(V.SubmitTimes = 0) AS INT) AS UnsubmitNum
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_Course T ON T.CourseID = V.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
  WHERE (IFNULL(LearningCenterCode, '') = '' OR S.LcenterCode = LearningCenterCode)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseID, 0) <= 0 OR V.CourseID = CourseID)
    AND (BeginDate IS NULL OR YEAR(BeginDate) <= 1900 OR V.StartDate >= BeginDate)
    AND (EndDate IS NULL OR YEAR(EndDate) <= 1900 OR V.StartDate <= EndDate)
  GROUP BY V.CourseID, T.CourseName, V.CourseExerciseID, V.ExerciseID, V.ExerciseName, V.StartDate, V.EndDate
  ORDER BY T.CourseName, V.StartDate;
END;;

-- 一个学习中心的学生在各课程作业上的成绩；SubmitState 1已提交、0未提交、-1全部
CREATE PROCEDURE Pr_Exercise_GetCourseHomeworkStudentScoreByLearningCenter(IN LearningCenterCode VARCHAR(10),
  IN UniversityCode VARCHAR(5), IN CourseID INT, IN BeginDate DATETIME, IN EndDate DATETIME, IN SubmitState INT)
BEGIN
  SELECT V.CourseID, T.CourseName, V.CourseExerciseID, V.ExerciseName, V.StudentCode, U.RealName, S.LcenterCode,
    CAST(V.SubmitTimes AS INT) AS SubmitTimes, V.MaxScore, V.SubmitTime, V.MarkTime
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_Course T ON T.CourseID = V.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE (IFNULL(LearningCenterCode, '') = '' OR S.LcenterCode = LearningCenterCode)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseID, 0) <= 0 OR V.CourseID = CourseID)
    AND (BeginDate IS NULL OR YEAR(BeginDate) <= 1900 OR V.StartDate >= BeginDate)
    AND (EndDate IS NULL OR YEAR(EndDate) <= 1900 OR V.StartDate <= EndDate)
    AND (IFNULL(SubmitState, -1) = -1 OR (SubmitState = 1 AND V.SubmitTimes > 0) OR (SubmitState = 0 AND V.SubmitTimes = 0))
  ORDER BY T.CourseName, V.CourseExerciseID, V.StudentCode;
END;;

-- 一个学习中心的学生在一份作业（发布到的各课程）上的成绩
CREATE PROCEDURE Pr_Exercise_GetHomeworkStudentScoreByLearningCenter(IN LearningCenterCode VARCHAR(10), IN ExerciseId UUID,
  IN BeginDate DATETIME, IN EndDate DATETIME, IN SubmitState INT)
BEGIN
  SELECT V.CourseID, V.CourseExerciseID, V.ExerciseName, V.StudentCode, U.RealName, S.LcenterCode,
    CAST(V.SubmitTimes AS INT) AS SubmitTimes, V.MaxScore, V.SubmitTime, V.MarkTime
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE V.ExerciseID = ExerciseId
    AND (IFNULL(LearningCenterCode, '') = '' OR S.LcenterCode = LearningCenterCode)
    AND (BeginDate IS NULL OR YEAR(BeginDate) <= 1900 OR V.StartDate >= BeginDate)
    AND (EndDate IS NULL OR YEAR(EndDate) <= 1900 OR V.StartDate <= EndDate)
    AND (IFNULL(SubmitState, -1) = -1 OR (SubmitState = 1 AND V.SubmitTimes > 0) OR (SubmitState = 0 AND V.SubmitTimes = 0))
  ORDER BY V.CourseID, V.StudentCode;
END;;

-- 学生的在线作业成绩：按学号或登录名找到的学生所学课程的课程作业与其最高分；课程名称、作业名称包含所给文字
CREATE PROCEDURE pr_online_StudentExerciseSearch(IN studentcode VARCHAR(30), IN LoginName VARCHAR(40),
  IN CourseName VARCHAR(20), IN ExerciseName VARCHAR(200))
BEGIN
  SELECT V.StudentCode, U.LoginName, U.RealName, T.CourseName, V.CourseExerciseID, V.ExerciseName,
    CAST(V.SubmitTimes AS INT) AS SubmitTimes, V.MaxScore AS Score, V.SubmitTime, V.MarkTime
  FROM vw_online_CourseExerciseStudent V INNER JOIN tb_e_Course T ON T.CourseID = V.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = V.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE (IFNULL(studentcode, '') <> '' OR IFNULL(LoginName, '') <> '')
    AND (IFNULL(studentcode, '') = '' OR V.StudentCode = studentcode)
    AND (IFNULL(LoginName, '') = '' OR U.LoginName = LoginName)
    AND (IFNULL(CourseName, '') = '' OR T.CourseName LIKE CONCAT('%', CourseName, '%'))
    AND (IFNULL(ExerciseName, '') = '' OR V.ExerciseName LIKE CONCAT('%', ExerciseName, '%'))
  ORDER BY T.CourseName, V.StartDate;
END;;

-- 学生的每次在线作业（草稿作业管理）：按学号或登录名找到的学生，课程名称、作业名称包含所给文字
CREATE PROCEDURE pr_online_StudentHomeworkSearch(IN studentcode VARCHAR(30), IN LoginName VARCHAR(40),
  IN CourseName VARCHAR(20), IN ExerciseName VARCHAR(200))
BEGIN
  SELECT H.HomeworkId, H.StudentCode, U.LoginName, U.RealName, S.RecruitBatchID, S.LcenterCode, S.LevelID, S.SpecialityID,
    T.CourseName, C.ExerciseName, H.State, H.ObjectiveScore, H.SubjectiveScore, H.BeginTime, H.SubmitTime, H.MarkTime
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
    INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = H.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE (IFNULL(studentcode, '') <> '' OR IFNULL(LoginName, '') <> '')
    AND (IFNULL(studentcode, '') = '' OR H.StudentCode = studentcode)
    AND (IFNULL(LoginName, '') = '' OR U.LoginName = LoginName)
    AND (IFNULL(CourseName, '') = '' OR T.CourseName LIKE CONCAT('%', CourseName, '%'))
    AND (IFNULL(ExerciseName, '') = '' OR C.ExerciseName LIKE CONCAT('%', ExerciseName, '%'))
  ORDER BY T.CourseName, H.BeginTime;
END;;

-- 学生在一个课程作业上的每次作业
CREATE PROCEDURE pr_online_particularHomeWork(IN StudentCode VARCHAR(30), IN CourseExerciseID INT)
BEGIN
  SELECT H.HomeworkId, H.StudentCode, C.ExerciseName, H.State, H.ObjectiveScore, H.SubjectiveScore,
    H.ObjectiveScore + H.SubjectiveScore AS Score, H.BeginTime, H.SubmitTime, H.MarkTime, H.MarkerId
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
  WHERE H.StudentCode = StudentCode AND H.CourseExerciseID = CourseExerciseID
  ORDER BY H.BeginTime;
END;;

-- 教师评阅记录：教师任教课程（CourseId为0时全部）中已批改的作业，批改时间在区间内，评阅教师包含Marker
CREATE PROCEDURE pr_Exercist_TeacherMarkList(IN UniversityCode VARCHAR(5), IN TeacherId INT, IN CourseId INT,
  IN beginTime DATETIME, IN EndTime DATETIME, IN Marker VARCHAR(20))
BEGIN
  SELECT T.UniversityCode, C.CourseID, C.CourseExerciseID, C.ExerciseName, C.ExerciseType, H.StudentCode, U.RealName,
    S.LcenterCode, H.MarkerId AS Marker, H.MarkTime, H.ObjectiveScore + H.SubjectiveScore AS Score
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
    INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = H.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE H.State = 4 AND H.MarkerId IS NOT NULL
    AND C.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherId)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseId, 0) <= 0 OR C.CourseID = CourseId)
    AND (beginTime IS NULL OR YEAR(beginTime) <= 1900 OR H.MarkTime >= beginTime)
    AND (EndTime IS NULL OR YEAR(EndTime) <= 1900 OR H.MarkTime <= EndTime)
    AND (IFNULL(Marker, '') = '' OR H.MarkerId LIKE CONCAT('%', Marker, '%'))
  ORDER BY H.MarkTime DESC;
END;;

DELIMITER ;
