-- Tables, functions and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/OnlineJob: the online
-- homework that a teacher sets for a course (its rules and its test papers, drawn from the item
-- bank), the homework published to courses, recruit batches and exam batches, and the students'
-- answers with the scores of the automatic and the teacher's marking.

-- 在线作业（作业模板）：ExerciseType为ExerciseType枚举，PaperBuildingMode 1随机、2固定；
-- ShowAnswerCondition为"及格后,做够次数后,日期"（各为1/0与日期）；IsDeleted 1为已删除
CREATE TABLE online_e_Exercise (
  ExerciseId UUID NOT NULL PRIMARY KEY,
  ExerciseName VARCHAR(200) NULL,
  ExerciseDesc VARCHAR(500) NULL,
  ExerciseType INT NOT NULL DEFAULT 2,
  PaperBuildingMode INT NOT NULL DEFAULT 2,
  IsShowAnswer INT NOT NULL DEFAULT 0,
  ShowAnswerCondition VARCHAR(50) NULL,
  MaxTimesOfTrying INT NOT NULL DEFAULT 0,
  PaperLimitingTime INT NOT NULL DEFAULT 0,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  Chapters TEXT NULL,
  QuestionSource INT NOT NULL DEFAULT 0,
  QuestionType VARCHAR(20) NULL,
  QuestionCreateTimeFrom DATETIME NULL,
  QuestionCreateTimeTo DATETIME NULL,
  CourseID INT NOT NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateName VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  PaperNum INT NOT NULL DEFAULT 1,
  PassScore DOUBLE NOT NULL DEFAULT 0,
  IsDeleted INT NOT NULL DEFAULT 0,
  RuleID UUID NULL,
  KEY IX_online_e_Exercise_Course (CourseID)
);

-- 试卷（IMS QTI的试卷XML）
CREATE TABLE online_e_TestPaper (
  TestPaperId UUID NOT NULL PRIMARY KEY,
  TestPaperName VARCHAR(200) NULL,
  Mode INT NOT NULL DEFAULT 0,
  TestPaperContent LONGTEXT NULL,
  DisplayCount INT NOT NULL DEFAULT 0,
  DisplayTime DATETIME NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  Creator VARCHAR(20) NULL
);

-- 作业的试卷
CREATE TABLE online_r_ExerciseTestPaper (
  ExerciseTestPaperID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ExerciseID UUID NOT NULL,
  TestPaperID UUID NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  CreatorID INT NULL,
  CreateTime DATETIME NULL,
  KEY IX_online_r_ExerciseTestPaper_Exercise (ExerciseID)
);

-- 发布到课程的作业（作业的设置复制一份，可按课程修改）：State 1启用、0关闭；IsDeleted 1为已删除
CREATE TABLE online_r_CourseExercise (
  CourseExerciseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL,
  ExerciseID UUID NOT NULL,
  ExerciseName VARCHAR(200) NULL,
  ExerciseDesc VARCHAR(500) NULL,
  ExerciseType INT NOT NULL DEFAULT 2,
  IsShowAnswer INT NOT NULL DEFAULT 0,
  ShowAnswerCondition VARCHAR(50) NULL,
  MaxTimesOfTrying INT NOT NULL DEFAULT 0,
  PaperLimitingTime INT NOT NULL DEFAULT 0,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateName VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  PassScore DOUBLE NOT NULL DEFAULT 0,
  State INT NOT NULL DEFAULT 0,
  IsDeleted INT NOT NULL DEFAULT 0,
  KEY IX_online_r_CourseExercise_Course (CourseID),
  KEY IX_online_r_CourseExercise_Exercise (ExerciseID)
);

-- 课程作业发布到的招生批次（没有时发布给课程的全部学生）
CREATE TABLE online_r_BatchCourseExercise (
  BatchCourseExerciseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RecruitBatchID INT NOT NULL,
  CourseExerciseID INT NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  CreatorId INT NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_online_r_BatchCourseExercise (CourseExerciseID, RecruitBatchID)
);

-- 课程作业发布到的考试预约批次
CREATE TABLE online_r_ExamBatchCourseExercise (
  ExamBatchCourseExerciseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BatchID INT NOT NULL,
  CourseExerciseID INT NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  CreatorId INT NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_online_r_ExamBatchCourseExercise (CourseExerciseID, BatchID)
);

-- 学生的作业（每做一次一行）：State为HomeworkState（1作答中、2已提交待批改、3批改中、4已批改）；
-- ResultXML为答卷与判分结果；CreatorId为学生的登录名，MarkerId为评阅教师
CREATE TABLE online_r_Homework (
  HomeworkId UUID NOT NULL PRIMARY KEY,
  CourseExerciseID INT NOT NULL,
  ExerciseTestpaperID INT NOT NULL,
  StudentCode VARCHAR(30) NOT NULL,
  ResultXML LONGTEXT NULL,
  State INT NOT NULL DEFAULT 1,
  ObjectiveScore DOUBLE NOT NULL DEFAULT 0,
  SubjectiveScore DOUBLE NOT NULL DEFAULT 0,
  BeginTime DATETIME NULL,
  SubmitTime DATETIME NULL,
  MarkTime DATETIME NULL,
  MarkerId VARCHAR(20) NULL,
  CreatorId VARCHAR(20) NULL,
  CreatorName VARCHAR(20) NULL,
  Createtime DATETIME NULL,
  Timeouts INT NOT NULL DEFAULT 0,
  KEY IX_online_r_Homework_Student (StudentCode, CourseExerciseID),
  KEY IX_online_r_Homework_CourseExercise (CourseExerciseID, State)
);

-- 学生在每个课程作业上的已提交次数、最高分（已批改的）、最近提交与批改时间
CREATE VIEW vw_online_StudentScore AS
  SELECT H.CourseExerciseID, H.StudentCode, COUNT(*) AS SubmitTimes,
    MAX(IF(H.State = 4, H.ObjectiveScore + H.SubjectiveScore, NULL)) AS MaxScore, MAX(H.SubmitTime) AS SubmitTime,
    MAX(IF(H.State = 4, H.MarkTime, NULL)) AS MarkTime
  FROM online_r_Homework H WHERE H.State IN (2, 3, 4)
  GROUP BY H.CourseExerciseID, H.StudentCode;

DELIMITER ;;

-- ---------------------------------------------------------------------------------------------
-- 函数（代码的SQL文本调用）
-- ---------------------------------------------------------------------------------------------

-- 课程作业可否删除：还没有学生做过时为1
CREATE FUNCTION Fn_online_IsDeleteCourseExercise(CourseExerciseID INT) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IF(EXISTS (SELECT 1 FROM online_r_Homework H WHERE H.CourseExerciseID = CourseExerciseID), 0, 1);
END;;

-- 作业可否删除（及修改规则、重新生成试卷）：发布到的课程都还没有学生做过时为1
CREATE FUNCTION Fn_online_IsDeleteExercise(ExerciseId UUID) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IF(EXISTS (SELECT 1 FROM online_r_Homework H INNER JOIN online_r_CourseExercise C
    ON C.CourseExerciseID = H.CourseExerciseID WHERE C.ExerciseID = ExerciseId), 0, 1);
END;;

-- 课程作业发布到的考试预约批次，逗号分隔（没有时为空）
CREATE FUNCTION Fn_online_IsValidExamBatch(CourseExerciseID INT) RETURNS VARCHAR(8000)
READS SQL DATA
BEGIN
  RETURN (SELECT IFNULL(GROUP_CONCAT(E.BatchID ORDER BY E.BatchID SEPARATOR ','), '')
    FROM online_r_ExamBatchCourseExercise E WHERE E.CourseExerciseID = CourseExerciseID AND E.Status = 1);
END;;

-- 是否给学生显示成绩：标准考试要到作业截止后才显示，其他作业批改后即显示
CREATE FUNCTION Fn_online_IsShowScore(CourseExerciseID INT, StudentCode VARCHAR(30)) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IF(EXISTS (SELECT 1 FROM online_r_CourseExercise C WHERE C.CourseExerciseID = CourseExerciseID
    AND (C.ExerciseType <> 1 OR C.EndDate < NOW())), 1, 0);
END;;

-- 学生可否查看答案：作业设置为显示答案（IsShowAnswer 2为提交后即显示），且满足所有选中的条件
-- （及格后：最高分达到及格分；做够次数后：提交次数达到可做次数；日期：到了该日期）
CREATE FUNCTION Fn_online_IsShowAnswer(CourseExerciseID INT, StudentCode VARCHAR(30)) RETURNS INT
READS SQL DATA
BEGIN
  DECLARE showAnswer INT;
  DECLARE cond VARCHAR(50);
  DECLARE passScore DOUBLE;
  DECLARE maxTimes INT;
  DECLARE submitCount INT;
  DECLARE maxScore DOUBLE;
  SELECT C.IsShowAnswer, IFNULL(C.ShowAnswerCondition, ''), C.PassScore, C.MaxTimesOfTrying
    INTO showAnswer, cond, passScore, maxTimes
  FROM online_r_CourseExercise C WHERE C.CourseExerciseID = CourseExerciseID;
  IF showAnswer IS NULL OR showAnswer = 0 THEN
    RETURN 0;
  END IF;
  IF showAnswer = 2 THEN
    RETURN 1;
  END IF;
  SELECT COUNT(*), MAX(H.ObjectiveScore + H.SubjectiveScore) INTO submitCount, maxScore
  FROM online_r_Homework H WHERE H.CourseExerciseID = CourseExerciseID AND H.StudentCode = StudentCode AND H.State IN (2, 3, 4);
  IF SUBSTRING_INDEX(cond, ',', 1) = '1' AND IFNULL(maxScore, -1) < passScore THEN
    RETURN 0;
  END IF;
  IF SUBSTRING_INDEX(SUBSTRING_INDEX(cond, ',', 2), ',', -1) = '1' AND submitCount < maxTimes THEN
    RETURN 0;
  END IF;
  IF (LENGTH(cond) - LENGTH(REPLACE(cond, ',', ''))) >= 2 AND SUBSTRING_INDEX(cond, ',', -1) <> ''
    AND NOW() < SUBSTRING_INDEX(cond, ',', -1) THEN
    RETURN 0;
  END IF;
  RETURN 1;
END;;

-- 学生所在的招生批次可否做课程作业：作业没有发布到招生批次，或发布到了该批次
CREATE FUNCTION Fn_online_IsExistBatchID(RecruitBatchID INT, CourseExerciseID INT) RETURNS INT
READS SQL DATA
BEGIN
  RETURN IF(NOT EXISTS (SELECT 1 FROM online_r_BatchCourseExercise B WHERE B.CourseExerciseID = CourseExerciseID)
    OR EXISTS (SELECT 1 FROM online_r_BatchCourseExercise B WHERE B.CourseExerciseID = CourseExerciseID
      AND B.RecruitBatchID = RecruitBatchID), 1, 0);
END;;

-- ---------------------------------------------------------------------------------------------
-- 在线作业
-- ---------------------------------------------------------------------------------------------

-- 新建作业，并发布到作业所属的课程（关闭状态）
CREATE PROCEDURE Pr_online_e_Exercise_Insert(IN ExerciseId UUID, IN ExerciseName VARCHAR(200), IN ExerciseDesc VARCHAR(500),
  IN ExerciseType INT, IN PaperBuildingMode INT, IN IsShowAnswer INT, IN ShowAnswerCondition VARCHAR(50),
  IN MaxTimesOfTrying INT, IN PaperLimitingTime INT, IN StartDate DATETIME, IN EndDate DATETIME, IN Chapters TEXT,
  IN QuestionSource INT, IN QuestionType VARCHAR(20), IN QuestionCreateTimeFrom DATETIME, IN QuestionCreateTimeTo DATETIME,
  IN CourseID INT, IN CreatorId INT, IN CreateName VARCHAR(20), IN CreateTime DATETIME, IN PaperNum INT,
  IN PassScore DOUBLE, IN IsDeleted INT, IN RuleID UUID)
BEGIN
  INSERT INTO online_e_Exercise (ExerciseId, ExerciseName, ExerciseDesc, ExerciseType, PaperBuildingMode, IsShowAnswer,
    ShowAnswerCondition, MaxTimesOfTrying, PaperLimitingTime, StartDate, EndDate, Chapters, QuestionSource, QuestionType,
    QuestionCreateTimeFrom, QuestionCreateTimeTo, CourseID, CreatorId, CreateName, CreateTime, PaperNum, PassScore,
    IsDeleted, RuleID)
  VALUES (ExerciseId, ExerciseName, ExerciseDesc, IFNULL(ExerciseType, 2), IFNULL(PaperBuildingMode, 2),
    IFNULL(IsShowAnswer, 0), ShowAnswerCondition, IFNULL(MaxTimesOfTrying, 0), IFNULL(PaperLimitingTime, 0), StartDate,
    EndDate, Chapters, IFNULL(QuestionSource, 0), QuestionType, QuestionCreateTimeFrom, QuestionCreateTimeTo, CourseID,
    IFNULL(CreatorId, 0), CreateName, IFNULL(CreateTime, NOW()), IFNULL(PaperNum, 1), IFNULL(PassScore, 0),
    IFNULL(IsDeleted, 0), RuleID);
  CALL Pr_online_r_CourseExercise_Insert(CourseID, ExerciseId);
END;;

-- 删除作业：还没有学生做过时连同试卷和课程作业一起删除，否则标为已删除
CREATE PROCEDURE Pr_online_e_Exercise_Delete(IN ExerciseId UUID)
BEGIN
  IF Fn_online_IsDeleteExercise(ExerciseId) = 1 THEN
    CALL Pr_online_e_TestPaper_Delete(ExerciseId);
    DELETE B FROM online_r_BatchCourseExercise B INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = B.CourseExerciseID
      WHERE C.ExerciseID = ExerciseId;
    DELETE B FROM online_r_ExamBatchCourseExercise B INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = B.CourseExerciseID
      WHERE C.ExerciseID = ExerciseId;
    DELETE FROM online_r_CourseExercise WHERE online_r_CourseExercise.ExerciseID = ExerciseId;
    DELETE FROM online_e_Exercise WHERE online_e_Exercise.ExerciseId = ExerciseId;
  ELSE
    UPDATE online_r_CourseExercise C SET C.IsDeleted = 1 WHERE C.ExerciseID = ExerciseId;
    UPDATE online_e_Exercise E SET E.IsDeleted = 1 WHERE E.ExerciseId = ExerciseId;
  END IF;
END;;

CREATE PROCEDURE Pr_online_e_Exercise_Update(IN ExerciseId UUID, IN ExerciseName VARCHAR(200), IN ExerciseDesc VARCHAR(500),
  IN ExerciseType INT, IN PaperBuildingMode INT, IN IsShowAnswer INT, IN ShowAnswerCondition VARCHAR(50),
  IN MaxTimesOfTrying INT, IN PaperLimitingTime INT, IN StartDate DATETIME, IN EndDate DATETIME, IN Chapters TEXT,
  IN QuestionSource INT, IN QuestionType VARCHAR(20), IN QuestionCreateTimeFrom DATETIME, IN QuestionCreateTimeTo DATETIME,
  IN CourseID INT, IN CreatorId INT, IN CreateName VARCHAR(20), IN CreateTime DATETIME, IN PaperNum INT,
  IN PassScore DOUBLE, IN IsDeleted INT, IN RuleId UUID)
BEGIN
  UPDATE online_e_Exercise E SET E.ExerciseName = ExerciseName, E.ExerciseDesc = ExerciseDesc,
    E.ExerciseType = IFNULL(ExerciseType, E.ExerciseType), E.PaperBuildingMode = IFNULL(PaperBuildingMode, E.PaperBuildingMode),
    E.IsShowAnswer = IFNULL(IsShowAnswer, E.IsShowAnswer), E.ShowAnswerCondition = ShowAnswerCondition,
    E.MaxTimesOfTrying = IFNULL(MaxTimesOfTrying, E.MaxTimesOfTrying),
    E.PaperLimitingTime = IFNULL(PaperLimitingTime, E.PaperLimitingTime), E.StartDate = StartDate, E.EndDate = EndDate,
    E.Chapters = Chapters, E.QuestionSource = IFNULL(QuestionSource, E.QuestionSource), E.QuestionType = QuestionType,
    E.QuestionCreateTimeFrom = QuestionCreateTimeFrom, E.QuestionCreateTimeTo = QuestionCreateTimeTo,
    E.CourseID = IFNULL(CourseID, E.CourseID), E.CreatorId = IFNULL(CreatorId, E.CreatorId), E.CreateName = CreateName,
    E.CreateTime = IFNULL(CreateTime, E.CreateTime), E.PaperNum = IFNULL(PaperNum, E.PaperNum),
    E.PassScore = IFNULL(PassScore, E.PassScore), E.IsDeleted = IFNULL(IsDeleted, E.IsDeleted),
    E.RuleID = IFNULL(RuleId, E.RuleID)
  WHERE E.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_online_e_Exercise_GetByPk(IN ExerciseId UUID)
BEGIN
  SELECT E.* FROM online_e_Exercise E WHERE E.ExerciseId = ExerciseId;
END;;

-- 一门课程的作业（发布到该课程的、没有删除的）：ExerciseType、PaperBuildingMode为-1时不限
CREATE PROCEDURE Pr_online_e_Exercise_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN CourseID INT,
  IN ExerciseType INT, IN PaperBuildingMode INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue
  FROM online_r_CourseExercise C INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
  WHERE C.CourseID = CourseID AND C.IsDeleted = 0 AND E.IsDeleted = 0
    AND (IFNULL(ExerciseType, -1) = -1 OR C.ExerciseType = ExerciseType)
    AND (IFNULL(PaperBuildingMode, -1) = -1 OR E.PaperBuildingMode = PaperBuildingMode);
  SELECT C.CourseExerciseID, C.ExerciseID, C.CourseID, C.ExerciseName, C.ExerciseType, E.PaperBuildingMode, C.StartDate,
    C.EndDate, C.MaxTimesOfTrying, C.PaperLimitingTime, C.PassScore, C.State, E.CreateName, E.CreateTime,
    E.CourseID AS RuleCourseID
  FROM online_r_CourseExercise C INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
  WHERE C.CourseID = CourseID AND C.IsDeleted = 0 AND E.IsDeleted = 0
    AND (IFNULL(ExerciseType, -1) = -1 OR C.ExerciseType = ExerciseType)
    AND (IFNULL(PaperBuildingMode, -1) = -1 OR E.PaperBuildingMode = PaperBuildingMode)
  ORDER BY C.CreateTime DESC, C.CourseExerciseID DESC
  LIMIT StartRowIndex, MaximumRows;
END;;

-- ---------------------------------------------------------------------------------------------
-- 试卷
-- ---------------------------------------------------------------------------------------------

-- 保存一份试卷，并作为作业的试卷
CREATE PROCEDURE Pr_online_e_TestPaper_Insert(IN TestPaperId UUID, IN TestPaperName VARCHAR(200), IN Mode INT,
  IN TestPaperContent LONGTEXT, IN DisplayCount INT, IN DisplayTime DATETIME, IN CreatorId INT, IN Creator VARCHAR(20),
  IN ExerciseId UUID)
BEGIN
  INSERT INTO online_e_TestPaper (TestPaperId, TestPaperName, Mode, TestPaperContent, DisplayCount, DisplayTime, CreatorId,
    CreateTime, Creator)
  VALUES (TestPaperId, TestPaperName, IFNULL(Mode, 0), TestPaperContent, IFNULL(DisplayCount, 0), DisplayTime,
    IFNULL(CreatorId, 0), NOW(), Creator);
  INSERT INTO online_r_ExerciseTestPaper (ExerciseID, TestPaperID, Status, CreatorID, CreateTime)
  VALUES (ExerciseId, TestPaperId, 1, CreatorId, NOW());
END;;

-- 删除作业的全部试卷（学生作业引用的试卷关联保留为停用）
CREATE PROCEDURE Pr_online_e_TestPaper_Delete(IN ExerciseID UUID)
BEGIN
  DELETE P FROM online_e_TestPaper P INNER JOIN online_r_ExerciseTestPaper R ON R.TestPaperID = P.TestPaperId
  WHERE R.ExerciseID = ExerciseID
    AND NOT EXISTS (SELECT 1 FROM online_r_Homework H WHERE H.ExerciseTestpaperID = R.ExerciseTestPaperID);
  UPDATE online_r_ExerciseTestPaper R SET R.Status = 0 WHERE R.ExerciseID = ExerciseID;
  DELETE FROM online_r_ExerciseTestPaper WHERE online_r_ExerciseTestPaper.ExerciseID = ExerciseID
    AND NOT EXISTS (SELECT 1 FROM online_r_Homework H WHERE H.ExerciseTestpaperID = online_r_ExerciseTestPaper.ExerciseTestPaperID);
END;;

CREATE PROCEDURE Pr_online_e_TestPaper_GetByPk(IN TestPaperId UUID)
BEGIN
  SELECT P.TestPaperId, P.TestPaperName, P.Mode, P.TestPaperContent, P.DisplayCount, P.DisplayTime, P.CreatorId,
    P.CreateTime, P.Creator
  FROM online_e_TestPaper P WHERE P.TestPaperId = TestPaperId;
END;;

-- 作业的试卷，分页
CREATE PROCEDURE Pr_online_e_TestPaper_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN ExerciseID UUID,
  OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM online_r_ExerciseTestPaper R WHERE R.ExerciseID = ExerciseID AND R.Status = 1;
  SELECT P.TestPaperId, P.TestPaperName, P.Mode, P.TestPaperContent, P.DisplayCount, P.DisplayTime, P.CreatorId,
    P.CreateTime, P.Creator
  FROM online_e_TestPaper P INNER JOIN online_r_ExerciseTestPaper R ON R.TestPaperID = P.TestPaperId
  WHERE R.ExerciseID = ExerciseID AND R.Status = 1
  ORDER BY P.TestPaperName, R.ExerciseTestPaperID
  LIMIT StartRowIndex, MaximumRows;
END;;

-- 作业的试卷列表
CREATE PROCEDURE Pr_online_TestPaper_GetPaperListByExerciseID(IN ExerciseID UUID)
BEGIN
  SELECT P.TestPaperId, R.ExerciseID AS ExerciseId, P.TestPaperName, P.Mode, P.DisplayCount, P.DisplayTime, P.CreatorId,
    P.CreateTime, P.Creator, R.ExerciseTestPaperID AS ExerciseTestpaperID
  FROM online_e_TestPaper P INNER JOIN online_r_ExerciseTestPaper R ON R.TestPaperID = P.TestPaperId
  WHERE R.ExerciseID = ExerciseID AND R.Status = 1
  ORDER BY P.TestPaperName, R.ExerciseTestPaperID;
END;;

-- ---------------------------------------------------------------------------------------------
-- 课程作业
-- ---------------------------------------------------------------------------------------------

-- 把作业发布到一门课程：复制作业的设置，关闭状态；已发布过（没有删除）时不重复发布
CREATE PROCEDURE Pr_online_r_CourseExercise_Insert(IN CourseID INT, IN ExerciseID UUID)
BEGIN
  INSERT INTO online_r_CourseExercise (CourseID, ExerciseID, ExerciseName, ExerciseDesc, ExerciseType, IsShowAnswer,
    ShowAnswerCondition, MaxTimesOfTrying, PaperLimitingTime, StartDate, EndDate, CreatorId, CreateName, CreateTime,
    PassScore, State, IsDeleted)
  SELECT CourseID, E.ExerciseId, E.ExerciseName, E.ExerciseDesc, E.ExerciseType, E.IsShowAnswer, E.ShowAnswerCondition,
    E.MaxTimesOfTrying, E.PaperLimitingTime, E.StartDate, E.EndDate, E.CreatorId, E.CreateName, NOW(), E.PassScore, 0, 0
  FROM online_e_Exercise E
  WHERE E.ExerciseId = ExerciseID
    AND NOT EXISTS (SELECT 1 FROM online_r_CourseExercise C WHERE C.CourseID = CourseID AND C.ExerciseID = ExerciseID
      AND C.IsDeleted = 0);
END;;

-- 取消课程作业：还没有学生做过时删除，否则标为已删除
CREATE PROCEDURE Pr_online_r_CourseExercise_Delete(IN CourseExerciseID INT)
BEGIN
  IF Fn_online_IsDeleteCourseExercise(CourseExerciseID) = 1 THEN
    DELETE FROM online_r_BatchCourseExercise WHERE online_r_BatchCourseExercise.CourseExerciseID = CourseExerciseID;
    DELETE FROM online_r_ExamBatchCourseExercise WHERE online_r_ExamBatchCourseExercise.CourseExerciseID = CourseExerciseID;
    DELETE FROM online_r_CourseExercise WHERE online_r_CourseExercise.CourseExerciseID = CourseExerciseID;
  ELSE
    UPDATE online_r_CourseExercise C SET C.IsDeleted = 1 WHERE C.CourseExerciseID = CourseExerciseID;
  END IF;
END;;

CREATE PROCEDURE Pr_online_r_CourseExercise_Update(IN CourseExerciseID INT, IN CourseID INT, IN ExerciseID UUID,
  IN ExerciseName VARCHAR(200), IN ExerciseDesc VARCHAR(500), IN ExerciseType INT, IN IsShowAnswer INT,
  IN ShowAnswerCondition VARCHAR(50), IN MaxTimesOfTrying INT, IN PaperLimitingTime INT, IN StartDate DATETIME,
  IN EndDate DATETIME, IN CreatorId INT, IN CreateName VARCHAR(50), IN CreateTime DATETIME, IN PassScore DOUBLE,
  IN State INT)
BEGIN
  UPDATE online_r_CourseExercise C SET C.ExerciseName = ExerciseName, C.ExerciseDesc = ExerciseDesc,
    C.ExerciseType = IFNULL(ExerciseType, C.ExerciseType), C.IsShowAnswer = IFNULL(IsShowAnswer, C.IsShowAnswer),
    C.ShowAnswerCondition = ShowAnswerCondition, C.MaxTimesOfTrying = IFNULL(MaxTimesOfTrying, C.MaxTimesOfTrying),
    C.PaperLimitingTime = IFNULL(PaperLimitingTime, C.PaperLimitingTime), C.StartDate = StartDate, C.EndDate = EndDate,
    C.CreatorId = IFNULL(CreatorId, C.CreatorId), C.CreateName = CreateName, C.CreateTime = IFNULL(CreateTime, C.CreateTime),
    C.PassScore = IFNULL(PassScore, C.PassScore), C.State = IFNULL(State, C.State)
  WHERE C.CourseExerciseID = CourseExerciseID;
END;;

CREATE PROCEDURE Pr_online_r_CourseExercise_GetByPk(IN CourseExerciseID INT)
BEGIN
  SELECT C.* FROM online_r_CourseExercise C WHERE C.CourseExerciseID = CourseExerciseID;
END;;

-- 一份作业发布到的课程，State为-1时不限
CREATE PROCEDURE Pr_online_r_CourseExercise_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN ExerciseID UUID,
  IN State INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM online_r_CourseExercise C
  WHERE C.ExerciseID = ExerciseID AND C.IsDeleted = 0 AND (IFNULL(State, -1) = -1 OR C.State = State);
  SELECT C.*, T.CourseName
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
  WHERE C.ExerciseID = ExerciseID AND C.IsDeleted = 0 AND (IFNULL(State, -1) = -1 OR C.State = State)
  ORDER BY T.CourseName
  LIMIT StartRowIndex, MaximumRows;
END;;

-- 作业发布到的、教师任教的课程
CREATE PROCEDURE Pr_online_r_CourseExercise_GetTeacherCourseListChoose(IN TeacherID INT, IN ExerciseID UUID)
BEGIN
  SELECT C.CourseExerciseID, C.CourseID, T.CourseName, C.ExerciseName, C.StartDate, C.EndDate, C.State
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
  WHERE C.ExerciseID = ExerciseID AND C.IsDeleted = 0
    AND C.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
  ORDER BY T.CourseName;
END;;

-- 作业发布到的、不是该教师任教的课程
CREATE PROCEDURE Pr_online_r_CourseExercise_GetTeacherCourseListChooseOthers(IN TeacherID INT, IN ExerciseID UUID)
BEGIN
  SELECT C.CourseExerciseID, C.CourseID, T.CourseName, C.ExerciseName, C.StartDate, C.EndDate, C.State
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
  WHERE C.ExerciseID = ExerciseID AND C.IsDeleted = 0
    AND C.CourseID NOT IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
  ORDER BY T.CourseName;
END;;

-- 教师任教而作业还没有发布到的课程：院校（空为全部）、课程名称包含CourseName
CREATE PROCEDURE Pr_online_r_CourseExercise_GetTeacherCourseListAll(IN TeacherID INT, IN UniversityCode VARCHAR(5),
  IN CourseName VARCHAR(100), IN ExerciseID UUID)
BEGIN
  SELECT T.CourseID, T.CourseName, T.CourseCode, T.UniversityCode
  FROM TeacherCourse TC INNER JOIN tb_e_Course T ON T.CourseID = TC.CourseID
  WHERE TC.TeacherID = TeacherID
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND (IFNULL(CourseName, '') = '' OR T.CourseName LIKE CONCAT('%', CourseName, '%'))
    AND T.CourseID NOT IN (SELECT C.CourseID FROM online_r_CourseExercise C WHERE C.ExerciseID = ExerciseID AND C.IsDeleted = 0)
  ORDER BY T.CourseName;
END;;

-- 一门课程的课程作业，分页
CREATE PROCEDURE Pr_online_CourseExercise_GetCourseExerciseList(IN StartRowIndex INT, IN MaximumRows INT, IN CourseID INT,
  OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM online_r_CourseExercise C WHERE C.CourseID = CourseID AND C.IsDeleted = 0;
  SELECT C.CourseExerciseID, C.CourseID, C.ExerciseID, C.ExerciseName, C.ExerciseType, E.PaperBuildingMode, C.StartDate,
    C.EndDate, C.MaxTimesOfTrying, C.PaperLimitingTime, C.PassScore, C.State, C.CreateName, C.CreateTime,
    (SELECT COUNT(*) FROM online_r_Homework H WHERE H.CourseExerciseID = C.CourseExerciseID AND H.State IN (2, 3, 4)) AS SubmitNum,
    (SELECT COUNT(*) FROM online_r_Homework H WHERE H.CourseExerciseID = C.CourseExerciseID AND H.State = 4) AS MarkNum
  FROM online_r_CourseExercise C INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
  WHERE C.CourseID = CourseID AND C.IsDeleted = 0
  ORDER BY C.CreateTime DESC, C.CourseExerciseID DESC
  LIMIT StartRowIndex, MaximumRows;
END;;

CREATE PROCEDURE Pr_online_CourseExercise_UpdateState(IN CourseExerciseID INT, IN State INT)
BEGIN
  UPDATE online_r_CourseExercise C SET C.State = State WHERE C.CourseExerciseID = CourseExerciseID;
END;;

-- 课程作业提交与已批阅的人次
CREATE PROCEDURE Pr_online_CourseExercise_StudentNumbyState(IN courseExerciseID INT)
BEGIN
  SELECT CAST(IFNULL(SUM(H.State IN (2, 3, 4)), 0) AS INT) AS SubmitNum, CAST(IFNULL(SUM(H.State = 4), 0) AS INT) AS MarkNum
  FROM online_r_Homework H WHERE H.CourseExerciseID = courseExerciseID;
END;;

-- 教师任教课程中、开始时间在StartDate与EndDate之间、状态为State的课程作业（批量启用/关闭与改时间）；
-- UniversityCode为"-1"时不限院校；StartDate一列为"开始 / 截止"
CREATE PROCEDURE Pr_online_r_CourseExercise_ChangeStateList(IN TeacherID INT, IN State INT, IN UniversityCode VARCHAR(50),
  IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
  SELECT C.CourseExerciseID, T.CourseName, C.ExerciseName,
    CONCAT(DATE_FORMAT(C.StartDate, '%Y-%m-%d %H:%i:%s'), ' / ', DATE_FORMAT(C.EndDate, '%Y-%m-%d %H:%i:%s')) AS StartDate
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
  WHERE C.State = State AND C.IsDeleted = 0
    AND C.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR T.UniversityCode = UniversityCode)
    AND C.StartDate BETWEEN StartDate AND EndDate
  ORDER BY T.CourseName;
END;;

-- 批量改变课程作业状态：OptionString为逗号分隔的课程作业编号
CREATE PROCEDURE Pr_online_r_CourseExercise_ChangeState(IN State INT, IN OptionString TEXT)
BEGIN
  UPDATE online_r_CourseExercise C SET C.State = State
  WHERE FIND_IN_SET(C.CourseExerciseID, REPLACE(OptionString, ' ', '')) > 0;
END;;

-- 批量修改开始时间：只改截止时间晚于新开始时间的课程作业
CREATE PROCEDURE Pr_online_r_CourseExercise_ModBeginTimeBatch(IN OptionString TEXT, IN ModBeginTime DATETIME,
  IN CreatorId INT, IN CreateName VARCHAR(50))
BEGIN
  UPDATE online_r_CourseExercise C SET C.StartDate = ModBeginTime, C.CreatorId = CreatorId, C.CreateName = CreateName
  WHERE FIND_IN_SET(C.CourseExerciseID, REPLACE(OptionString, ' ', '')) > 0 AND ModBeginTime < C.EndDate;
END;;

-- 批量修改开始时间时改不了的课程作业：截止时间不晚于新开始时间
CREATE PROCEDURE Pr_online_r_CourseExercise_ModBeginTimeBatchMistake(IN OptionString TEXT, IN ModBeginTime DATETIME)
BEGIN
  SELECT C.CourseExerciseID, T.CourseName, C.ExerciseName,
    CONCAT(DATE_FORMAT(C.StartDate, '%Y-%m-%d %H:%i:%s'), ' / ', DATE_FORMAT(C.EndDate, '%Y-%m-%d %H:%i:%s')) AS StartDate
  FROM online_r_CourseExercise C INNER JOIN tb_e_Course T ON T.CourseID = C.CourseID
  WHERE FIND_IN_SET(C.CourseExerciseID, REPLACE(OptionString, ' ', '')) > 0 AND C.EndDate <= ModBeginTime
  ORDER BY T.CourseName;
END;;

-- 批量修改截止时间
CREATE PROCEDURE Pr_online_r_CourseExercise_ModEndTimeBatch(IN OptionString TEXT, IN ModEndTime DATETIME,
  IN CreatorId INT, IN CreateName VARCHAR(50))
BEGIN
  UPDATE online_r_CourseExercise C SET C.EndDate = ModEndTime, C.CreatorId = CreatorId, C.CreateName = CreateName,
    C.CreateTime = NOW()
  WHERE FIND_IN_SET(C.CourseExerciseID, REPLACE(OptionString, ' ', '')) > 0;
END;;

-- ---------------------------------------------------------------------------------------------
-- 课程作业的招生批次与考试预约批次
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_online_r_BatchCourseExercise_Insert(OUT BatchCourseExerciseID INT, IN RecruitBatchID INT,
  IN CourseExerciseID INT, IN Status INT, IN CreatorId INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO online_r_BatchCourseExercise (RecruitBatchID, CourseExerciseID, Status, CreatorId, CreateTime)
  VALUES (RecruitBatchID, CourseExerciseID, IFNULL(Status, 1), CreatorId, IFNULL(CreateTime, NOW()));
  SET BatchCourseExerciseID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_online_r_BatchCourseExercise_Delete(IN BatchCourseExerciseID INT)
BEGIN
  DELETE FROM online_r_BatchCourseExercise WHERE online_r_BatchCourseExercise.BatchCourseExerciseID = BatchCourseExerciseID;
END;;

CREATE PROCEDURE Pr_online_r_BatchCourseExercise_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT,
  IN CourseExerciseID INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM online_r_BatchCourseExercise B WHERE B.CourseExerciseID = CourseExerciseID;
  SELECT B.* FROM online_r_BatchCourseExercise B WHERE B.CourseExerciseID = CourseExerciseID
  ORDER BY B.RecruitBatchID LIMIT StartRowIndex, MaximumRows;
END;;

-- 还没有选给课程作业的招生批次：院校（空为全部）、批次代码或名称包含BatchCode
CREATE PROCEDURE Pr_e_RecruitBatch_GetBatchListAll(IN UniversityCode VARCHAR(200), IN BatchCode VARCHAR(200),
  IN CourseExerciseID INT)
BEGIN
  SELECT R.RecruitBatchID, R.BatchCode, R.BatchName, R.UniversityCode, U.UniversityName
  FROM tb_e_RecruitBatch R LEFT JOIN tb_e_University U ON U.UniversityCode = R.UniversityCode
  WHERE (IFNULL(UniversityCode, '') IN ('', '-1') OR R.UniversityCode = UniversityCode)
    AND (IFNULL(BatchCode, '') = '' OR R.BatchCode LIKE CONCAT('%', BatchCode, '%') OR R.BatchName LIKE CONCAT('%', BatchCode, '%'))
    AND NOT EXISTS (SELECT 1 FROM online_r_BatchCourseExercise B WHERE B.CourseExerciseID = CourseExerciseID
      AND B.RecruitBatchID = R.RecruitBatchID)
  ORDER BY R.BatchCode;
END;;

-- 已选给课程作业的招生批次
CREATE PROCEDURE Pr_online_BatchCourseExercise_ChoosedList(IN CourseExerciseID INT)
BEGIN
  SELECT R.RecruitBatchID, R.BatchCode, R.BatchName, U.UniversityName
  FROM online_r_BatchCourseExercise B INNER JOIN tb_e_RecruitBatch R ON R.RecruitBatchID = B.RecruitBatchID
    LEFT JOIN tb_e_University U ON U.UniversityCode = R.UniversityCode
  WHERE B.CourseExerciseID = CourseExerciseID
  ORDER BY R.BatchCode;
END;;

CREATE PROCEDURE Pr_online_BatchCourseExercise_Insert(IN RecruitBatchID INT, IN CourseExerciseID INT, IN CreatorId INT)
BEGIN
  INSERT IGNORE INTO online_r_BatchCourseExercise (RecruitBatchID, CourseExerciseID, Status, CreatorId, CreateTime)
  VALUES (RecruitBatchID, CourseExerciseID, 1, CreatorId, NOW());
END;;

CREATE PROCEDURE Pr_online_BatchCourseExercise_Delete(IN RecruitBatchID INT, IN CourseExerciseID INT)
BEGIN
  DELETE FROM online_r_BatchCourseExercise
  WHERE online_r_BatchCourseExercise.RecruitBatchID = RecruitBatchID
    AND online_r_BatchCourseExercise.CourseExerciseID = CourseExerciseID;
END;;

-- 已选给课程作业的考试预约批次
CREATE PROCEDURE Pr_online_ExamBatchCourseExercise_ChoosedList(IN CourseExerciseID INT)
BEGIN
  SELECT E.BatchID, E.Status, E.CreatorId, E.CreateTime
  FROM online_r_ExamBatchCourseExercise E WHERE E.CourseExerciseID = CourseExerciseID ORDER BY E.BatchID;
END;;

CREATE PROCEDURE Pr_online_ExamBatchCourseExercise_Insert(IN BatchID INT, IN CourseExerciseID INT, IN CreatorId INT)
BEGIN
  INSERT IGNORE INTO online_r_ExamBatchCourseExercise (BatchID, CourseExerciseID, Status, CreatorId, CreateTime)
  VALUES (BatchID, CourseExerciseID, 1, CreatorId, NOW());
END;;

CREATE PROCEDURE Pr_online_ExamBatchCourseExercise_Delete(IN BatchID INT, IN CourseExerciseID INT)
BEGIN
  DELETE FROM online_r_ExamBatchCourseExercise
  WHERE online_r_ExamBatchCourseExercise.BatchID = BatchID
    AND online_r_ExamBatchCourseExercise.CourseExerciseID = CourseExerciseID;
END;;

-- ---------------------------------------------------------------------------------------------
-- 学生的作业
-- ---------------------------------------------------------------------------------------------

-- 保存学生的作业：答卷、状态、成绩；学生保存或提交时（没有评阅教师）记下提交时间
CREATE PROCEDURE Pr_online_r_Homework_Update(IN HomeworkId UUID, IN ResultXML LONGTEXT, IN State INT,
  IN ObjectiveScore DOUBLE, IN SubjectiveScore DOUBLE, IN CreatorId VARCHAR(20), IN CreatorName VARCHAR(20),
  IN Timeouts INT, IN MarkTime DATETIME, IN MarkerId VARCHAR(20))
BEGIN
  UPDATE online_r_Homework H SET H.ResultXML = IFNULL(ResultXML, H.ResultXML), H.State = IFNULL(State, H.State),
    H.ObjectiveScore = IFNULL(ObjectiveScore, 0), H.SubjectiveScore = IFNULL(SubjectiveScore, 0),
    H.SubmitTime = IF(MarkerId IS NULL, NOW(), H.SubmitTime),
    H.CreatorId = IFNULL(CreatorId, H.CreatorId), H.CreatorName = IFNULL(CreatorName, H.CreatorName),
    H.Timeouts = IFNULL(Timeouts, 0), H.MarkTime = MarkTime, H.MarkerId = IFNULL(MarkerId, H.MarkerId)
  WHERE H.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_online_r_Homework_Delete(IN HomeworkId UUID)
BEGIN
  DELETE FROM online_r_Homework WHERE online_r_Homework.HomeworkId = HomeworkId;
END;;

-- 把作业改回保存（作答中）状态，学生可以接着做
CREATE PROCEDURE Pr_online_r_Homework_UpdateState(IN HomeworkId UUID)
BEGIN
  UPDATE online_r_Homework H SET H.State = 1, H.MarkTime = NULL, H.MarkerId = NULL WHERE H.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_online_r_Homework_GetByPK(IN HomeworkId UUID)
BEGIN
  SELECT H.* FROM online_r_Homework H WHERE H.HomeworkId = HomeworkId;
END;;

-- 学生在一门课程上可做的作业（启用、没有删除、发布给其招生批次的），带已做次数与最高分（没有时为-1）
CREATE PROCEDURE Pr_online_r_Homework_GetStudentExerciseList(IN StudentCode VARCHAR(30), IN CourseID INT,
  IN RecruitBatchID INT)
BEGIN
  SELECT C.CourseExerciseID, C.CourseID, C.ExerciseID, C.MaxTimesOfTrying, C.PaperLimitingTime, C.StartDate, C.EndDate,
    C.ExerciseName, E.PaperBuildingMode, CAST(COUNT(H.HomeworkId) AS INT) AS SubmitCount,
    IFNULL(MAX(H.ObjectiveScore + H.SubjectiveScore), -1) AS MaxScore,
    CAST(IF(NOW() BETWEEN C.StartDate AND C.EndDate
      AND (C.MaxTimesOfTrying <= 0 OR COUNT(H.HomeworkId) < C.MaxTimesOfTrying), 1, 0) AS INT) AS IsCanDoHomework
  FROM online_r_CourseExercise C INNER JOIN online_e_Exercise E ON E.ExerciseId = C.ExerciseID
    LEFT JOIN online_r_Homework H ON H.CourseExerciseID = C.CourseExerciseID AND H.StudentCode = StudentCode
      AND H.State IN (2, 3, 4)
  WHERE C.CourseID = CourseID AND C.State = 1 AND C.IsDeleted = 0
    AND Fn_online_IsExistBatchID(RecruitBatchID, C.CourseExerciseID) = 1
  GROUP BY C.CourseExerciseID, C.CourseID, C.ExerciseID, C.MaxTimesOfTrying, C.PaperLimitingTime, C.StartDate, C.EndDate,
    C.ExerciseName, E.PaperBuildingMode
  ORDER BY C.EndDate, C.CourseExerciseID;
END;;

-- 学生所学课程中还没有做过的作业
CREATE PROCEDURE Pr_online_r_Homework_GetStudentNotVisited(IN StudentCode VARCHAR(30), IN RecruitBatchID INT)
BEGIN
  SELECT C.CourseExerciseID, C.CourseID, C.StartDate, C.EndDate, C.MaxTimesOfTrying, C.PaperLimitingTime, C.ExerciseName,
    CAST(IF(NOW() BETWEEN C.StartDate AND C.EndDate, 1, 0) AS INT) AS IsCanDoHomework
  FROM online_r_CourseExercise C
    INNER JOIN StudentCourse SC ON SC.CourseID = C.CourseID AND SC.StudentCode = StudentCode AND SC.StatusCode = 1
  WHERE C.State = 1 AND C.IsDeleted = 0
    AND NOT EXISTS (SELECT 1 FROM online_r_Homework H WHERE H.StudentCode = StudentCode
      AND H.CourseExerciseID = C.CourseExerciseID)
    AND Fn_online_IsExistBatchID(RecruitBatchID, C.CourseExerciseID) = 1
  ORDER BY C.EndDate;
END;;

-- 学生要做的试卷：接着做还没有提交的那次作业，否则从作业的试卷中随机抽一份开始新的一次。
-- 不能做时（作业没有启用、不在作业时间内、不是该生的课程或批次、次数已用完、没有试卷）不返回行，原因在ErrMessage
CREATE PROCEDURE Pr_online_r_Homework_GetStudentTestPaperInfo(IN StudentCode VARCHAR(30), IN CourseExerciseID INT,
  IN RecruitBatchID INT, OUT ErrMessage VARCHAR(200))
main: BEGIN
  DECLARE id UUID;
  DECLARE paper INT;
  DECLARE state INT;
  DECLARE startDate DATETIME;
  DECLARE endDate DATETIME;
  DECLARE maxTimes INT;
  DECLARE deleted INT;
  DECLARE courseID INT;
  DECLARE exerciseID UUID;
  SET ErrMessage = '';
  SELECT C.State, C.StartDate, C.EndDate, C.MaxTimesOfTrying, C.IsDeleted, C.CourseID, C.ExerciseID
    INTO state, startDate, endDate, maxTimes, deleted, courseID, exerciseID
  FROM online_r_CourseExercise C WHERE C.CourseExerciseID = CourseExerciseID;
  IF state IS NULL OR deleted = 1 THEN
    SET ErrMessage = '没有找到这份作业！';
    LEAVE main;
  END IF;
  IF state <> 1 THEN
    SET ErrMessage = '这份作业还没有启用！';
    LEAVE main;
  END IF;
  IF NOW() < startDate OR NOW() > endDate THEN
    SET ErrMessage = '现在不在作业时间内！';
    LEAVE main;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM StudentCourse SC WHERE SC.StudentCode = StudentCode AND SC.CourseID = courseID) THEN
    SET ErrMessage = '你没有学习这门课程！';
    LEAVE main;
  END IF;
  IF Fn_online_IsExistBatchID(RecruitBatchID, CourseExerciseID) = 0 THEN
    SET ErrMessage = '这份作业没有发布给你所在的批次！';
    LEAVE main;
  END IF;
  SELECT H.HomeworkId INTO id FROM online_r_Homework H
  WHERE H.StudentCode = StudentCode AND H.CourseExerciseID = CourseExerciseID AND H.State = 1
  ORDER BY H.Createtime DESC LIMIT 1;
  IF id IS NULL THEN
    IF maxTimes > 0 AND (SELECT COUNT(*) FROM online_r_Homework H WHERE H.StudentCode = StudentCode
        AND H.CourseExerciseID = CourseExerciseID AND H.State IN (2, 3, 4)) >= maxTimes THEN
      SET ErrMessage = '你已经用完了这份作业的作答次数！';
      LEAVE main;
    END IF;
    SELECT R.ExerciseTestPaperID INTO paper FROM online_r_ExerciseTestPaper R
    WHERE R.ExerciseID = exerciseID AND R.Status = 1 ORDER BY RAND() LIMIT 1;
    IF paper IS NULL THEN
      SET ErrMessage = '这份作业还没有试卷！';
      LEAVE main;
    END IF;
    SET id = UUID();
    INSERT INTO online_r_Homework (HomeworkId, CourseExerciseID, ExerciseTestpaperID, StudentCode, State, ObjectiveScore,
      SubjectiveScore, BeginTime, Createtime, Timeouts)
    VALUES (id, CourseExerciseID, paper, StudentCode, 1, 0, 0, NOW(), NOW(), 0);
    UPDATE online_e_TestPaper P INNER JOIN online_r_ExerciseTestPaper R ON R.TestPaperID = P.TestPaperId
      SET P.DisplayCount = P.DisplayCount + 1, P.DisplayTime = NOW()
    WHERE R.ExerciseTestPaperID = paper;
  END IF;
  SELECT H.HomeworkId, C.ExerciseName, H.ExerciseTestpaperID, C.PaperLimitingTime, H.ResultXML, P.TestPaperContent,
    H.Timeouts
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
    INNER JOIN online_r_ExerciseTestPaper R ON R.ExerciseTestPaperID = H.ExerciseTestpaperID
    INNER JOIN online_e_TestPaper P ON P.TestPaperId = R.TestPaperID
  WHERE H.HomeworkId = id;
END;;

-- 一次作业的答卷与试卷（查看作业），IsCanLookAnswer为学生可否看答案
CREATE PROCEDURE Pr_online_r_Homework_GetHomeworkInfo(IN HomeworkId UUID)
BEGIN
  SELECT H.StudentCode, H.ResultXML, P.TestPaperContent, H.Timeouts,
    Fn_online_IsShowAnswer(H.CourseExerciseID, H.StudentCode) AS IsCanLookAnswer, H.State, C.ExerciseName,
    H.CourseExerciseID, C.PaperLimitingTime
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
    INNER JOIN online_r_ExerciseTestPaper R ON R.ExerciseTestPaperID = H.ExerciseTestpaperID
    INNER JOIN online_e_TestPaper P ON P.TestPaperId = R.TestPaperID
  WHERE H.HomeworkId = HomeworkId;
END;;

-- 学生一份课程作业的作答记录（已提交的），Score为客观题与主观题得分之和
CREATE PROCEDURE Pr_online_r_Homework_StudentGetList(IN StudentCode VARCHAR(30), IN CourseExerciseID INT)
BEGIN
  SELECT H.HomeworkId, H.State, H.ObjectiveScore, H.SubjectiveScore, H.ObjectiveScore + H.SubjectiveScore AS Score,
    H.BeginTime, H.SubmitTime, H.MarkTime
  FROM online_r_Homework H
  WHERE H.StudentCode = StudentCode AND H.CourseExerciseID = CourseExerciseID AND H.State IN (2, 3, 4)
  ORDER BY H.SubmitTime;
END;;

-- 评阅用的学生作业列表：课程作业的作业（HomeworkState为0时2~4全部），学习中心按名称包含、按代码相等，
-- StudentInfoType 1按登录名、2按姓名包含StudentInfo；分页，总数为返回值
CREATE PROCEDURE Pr_online_r_Homework_GetCourseExerciseStudentList(IN CourseExerciseID INT, IN LCenterName VARCHAR(200),
  IN LcenterCode VARCHAR(10), IN StudentInfoType INT, IN StudentInfo VARCHAR(1000), IN HomeworkState INT,
  IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN TeacherID INT, OUT ReturnValue INT)
BEGIN
  DECLARE w TEXT DEFAULT ' FROM online_r_Homework H
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = H.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    WHERE H.CourseExerciseID = ? AND ((? = 0 AND H.State IN (2, 3, 4)) OR H.State = ?)
      AND (? = '''' OR L.LcenterName LIKE CONCAT(''%'', ?, ''%'')) AND (? = '''' OR S.LcenterCode = ?)
      AND (? = '''' OR (? = 1 AND U.LoginName LIKE CONCAT(''%'', ?, ''%'')) OR (? = 2 AND U.RealName LIKE CONCAT(''%'', ?, ''%'')))';
  DECLARE st INT DEFAULT IFNULL(HomeworkState, 0);
  DECLARE ln VARCHAR(200) DEFAULT IFNULL(LCenterName, '');
  DECLARE lc VARCHAR(10) DEFAULT IFNULL(LcenterCode, '');
  DECLARE it INT DEFAULT IFNULL(StudentInfoType, 0);
  DECLARE si VARCHAR(1000) DEFAULT IFNULL(StudentInfo, '');
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total', w);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING CourseExerciseID, st, st, ln, ln, lc, lc, si, it, si, it, si;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT H.HomeworkId, H.StudentCode, U.LoginName, U.RealName, S.LcenterCode, L.LcenterName, H.State,
      H.ObjectiveScore, H.SubjectiveScore, H.ObjectiveScore + H.SubjectiveScore AS Score, H.SubmitTime, H.MarkTime, H.MarkerId',
    w, ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'H.StudentCode, H.SubmitTime', SortExpression), ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING CourseExerciseID, st, st, ln, ln, lc, lc, si, it, si, it, si, StartRowIndex, MaximumRows;
  DEALLOCATE PREPARE s;
END;;

-- 教师要评阅的作业：已完成评阅的、不是该教师任教课程的、学生还没有提交的不返回行，原因在ErrMessage
CREATE PROCEDURE Pr_online_r_Homework_GetHomeworkForMark(IN HomeworkID UUID, IN TeacherID INT, OUT ErrMessage VARCHAR(200))
main: BEGIN
  DECLARE state INT;
  DECLARE courseID INT;
  SET ErrMessage = '';
  SELECT H.State, C.CourseID INTO state, courseID
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
  WHERE H.HomeworkId = HomeworkID;
  IF state IS NULL THEN
    SET ErrMessage = '未找到此学生的作业！';
    LEAVE main;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID AND TC.CourseID = courseID) THEN
    SET ErrMessage = '你没有评阅这份作业的权限！';
    LEAVE main;
  END IF;
  IF state = 1 THEN
    SET ErrMessage = '学生还未提交，不能判分！';
    LEAVE main;
  END IF;
  IF state = 4 THEN
    SET ErrMessage = '此学生的作业已被评阅！';
    LEAVE main;
  END IF;
  SELECT H.HomeworkId, C.ExerciseName, H.ExerciseTestpaperID, C.PaperLimitingTime, H.ResultXML, P.TestPaperContent,
    H.Timeouts, H.CourseExerciseID
  FROM online_r_Homework H INNER JOIN online_r_CourseExercise C ON C.CourseExerciseID = H.CourseExerciseID
    INNER JOIN online_r_ExerciseTestPaper R ON R.ExerciseTestPaperID = H.ExerciseTestpaperID
    INNER JOIN online_e_TestPaper P ON P.TestPaperId = R.TestPaperID
  WHERE H.HomeworkId = HomeworkID;
END;;

-- 各学习中心的作业情况：学生数与已提交待批改、批改中、已批改的人次
CREATE PROCEDURE Pr_online_r_Homework_GetLCenterExerciseStat(IN CourseExerciseID INT, IN TeacherID INT)
BEGIN
  SELECT S.LcenterCode, L.LcenterName, CAST(COUNT(DISTINCT SC.StudentCode) AS INT) AS StudentCount,
    CAST(IFNULL(SUM(H.State = 2), 0) AS INT) AS SubmitCount, CAST(IFNULL(SUM(H.State = 3), 0) AS INT) AS MarkingCount,
    CAST(IFNULL(SUM(H.State = 4), 0) AS INT) AS MarkedCount
  FROM online_r_CourseExercise C
    INNER JOIN StudentCourse SC ON SC.CourseID = C.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    LEFT JOIN online_r_Homework H ON H.CourseExerciseID = C.CourseExerciseID AND H.StudentCode = SC.StudentCode
  WHERE C.CourseExerciseID = CourseExerciseID
  GROUP BY S.LcenterCode, L.LcenterName
  ORDER BY S.LcenterCode;
END;;

DELIMITER ;
