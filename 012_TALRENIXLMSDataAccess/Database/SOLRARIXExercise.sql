-- Tables and procedures of part 006's exercise data access (006_SOLRARIXLorriTro/src/SQLServer/
-- SOLRARIXExercise, through the Enterprise Library Database): the exercises a teacher sets for a
-- course, their test papers, and the students' homework on them with its history.

-- 作业：State 1打开、0关闭；PaperBuildingMode 1随机、2固定；IsShowAnswer 0不显示、1满足条件后显示、2提交后即显示，
-- ShowAnswerCondition为"及格后,做够次数后,日期"；IsDeleted 1为已删除
CREATE TABLE Exercise (
  ExerciseId UUID NOT NULL PRIMARY KEY,
  ExerciseName VARCHAR(200) NULL,
  ExerciseDesc VARCHAR(500) NULL,
  ExerciseType INT NOT NULL DEFAULT 2,
  PaperBuildingMode INT NOT NULL DEFAULT 1,
  IsShowAnswer INT NOT NULL DEFAULT 0,
  ShowAnswerCondition VARCHAR(50) NULL,
  MaxTimesOfTrying INT NOT NULL DEFAULT 0,
  PaperLimitingTime INT NOT NULL DEFAULT 0,
  StartDate DATETIME NULL,
  EndDate DATETIME NULL,
  State INT NOT NULL DEFAULT 0,
  Chapters TEXT NULL,
  QuestionSource INT NOT NULL DEFAULT 0,
  QuestionType VARCHAR(20) NULL,
  QuestionCreateTimeFrom DATETIME NULL,
  QuestionCreateTimeTo DATETIME NULL,
  CourseID INT NOT NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateName VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  PaperNum INT NOT NULL DEFAULT 1,
  PassScore FLOAT NOT NULL DEFAULT 0,
  IsDeleted INT NOT NULL DEFAULT 0,
  KEY IX_Exercise_Course (CourseID)
);

-- 作业的试卷（IMS QTI的试卷XML）
CREATE TABLE TestPaper (
  TestPaperId UUID NOT NULL,
  ExerciseId UUID NOT NULL,
  TestPaperName VARCHAR(200) NULL,
  Mode INT NOT NULL DEFAULT 0,
  TestPaperContent LONGTEXT NULL,
  DisplayCount INT NOT NULL DEFAULT 0,
  DisplayTime DATETIME NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  Creator VARCHAR(50) NULL,
  PRIMARY KEY (TestPaperId, ExerciseId),
  KEY IX_TestPaper_Exercise (ExerciseId)
);

-- 学生的作业（每做一次一行）：State为HomeworkState（1作答中、2已提交、3评阅中、4已评阅）；
-- ResultXML为答卷与判分结果；CreatorId为学生的登录名，MarkerId为评阅教师
CREATE TABLE Homework (
  HomeworkId UUID NOT NULL PRIMARY KEY,
  StudentCode VARCHAR(30) NOT NULL,
  ExerciseId UUID NOT NULL,
  TestPaperId UUID NULL,
  ResultXML LONGTEXT NULL,
  State INT NOT NULL DEFAULT 1,
  ObjectiveScore FLOAT NOT NULL DEFAULT 0,
  SubjectiveScore FLOAT NOT NULL DEFAULT 0,
  BeginTime DATETIME NULL,
  SubmitTime DATETIME NULL,
  MarkTime DATETIME NULL,
  MarkerId VARCHAR(20) NULL,
  CreatorId VARCHAR(20) NULL,
  CreatorName VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  Timeouts INT NOT NULL DEFAULT 0,
  KEY IX_Homework_Student (StudentCode, ExerciseId),
  KEY IX_Homework_Exercise (ExerciseId, State)
);

-- 作业的历史记录（与Homework同样的列）
CREATE TABLE HomeworkHistory (
  HomeworkId UUID NOT NULL PRIMARY KEY,
  StudentCode VARCHAR(30) NULL,
  ExerciseId UUID NOT NULL,
  TestPaperId UUID NULL,
  ResultXML LONGTEXT NULL,
  State INT NOT NULL DEFAULT 1,
  ObjectiveScore FLOAT NOT NULL DEFAULT 0,
  SubjectiveScore FLOAT NOT NULL DEFAULT 0,
  BeginTime DATETIME NULL,
  SubmitTime DATETIME NULL,
  MarkTime DATETIME NULL,
  MarkerId VARCHAR(20) NULL,
  CreatorId VARCHAR(20) NULL,
  CreatorName VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  Timeouts INT NOT NULL DEFAULT 0,
  KEY IX_HomeworkHistory_Student (StudentCode, ExerciseId)
);

-- 学生每份作业的提交次数与最高分（已提交的作业）
CREATE VIEW vw_ExerciseStudentScore AS
  SELECT H.StudentCode, H.ExerciseId, CAST(COUNT(*) AS INT) AS SubmitCount,
    MAX(H.ObjectiveScore + H.SubjectiveScore) AS MaxScore
  FROM Homework H WHERE H.State > 1
  GROUP BY H.StudentCode, H.ExerciseId;

DELIMITER ;;

-- ---------------------------------------------------------------------------------------------
-- 作业
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_Exercise_Insert(IN ExerciseId UUID, IN ExerciseName VARCHAR(200), IN ExerciseDesc VARCHAR(500),
  IN ExerciseType INT, IN PaperBuildingMode INT, IN IsShowAnswer INT, IN ShowAnswerCondition VARCHAR(50),
  IN MaxTimesOfTrying INT, IN PaperLimitingTime INT, IN StartDate DATETIME, IN EndDate DATETIME, IN State INT,
  IN Chapters TEXT, IN QuestionSource INT, IN QuestionType VARCHAR(20), IN QuestionCreateTimeFrom DATETIME,
  IN QuestionCreateTimeTo DATETIME, IN CourseID INT, IN CreatorId INT, IN CreateName VARCHAR(50), IN CreateTime DATETIME,
  IN PaperNum INT, IN PassScore FLOAT)
BEGIN
  INSERT INTO Exercise (ExerciseId, ExerciseName, ExerciseDesc, ExerciseType, PaperBuildingMode, IsShowAnswer,
    ShowAnswerCondition, MaxTimesOfTrying, PaperLimitingTime, StartDate, EndDate, State, Chapters, QuestionSource,
    QuestionType, QuestionCreateTimeFrom, QuestionCreateTimeTo, CourseID, CreatorId, CreateName, CreateTime, PaperNum,
    PassScore)
  VALUES (ExerciseId, ExerciseName, ExerciseDesc, IFNULL(ExerciseType, 2), IFNULL(PaperBuildingMode, 1),
    IFNULL(IsShowAnswer, 0), ShowAnswerCondition, IFNULL(MaxTimesOfTrying, 0), IFNULL(PaperLimitingTime, 0), StartDate,
    EndDate, IFNULL(State, 0), Chapters, IFNULL(QuestionSource, 0), QuestionType, QuestionCreateTimeFrom,
    QuestionCreateTimeTo, CourseID, IFNULL(CreatorId, 0), CreateName, IFNULL(CreateTime, NOW()), IFNULL(PaperNum, 1),
    IFNULL(PassScore, 0));
END;;

-- 删除作业及其试卷
CREATE PROCEDURE Pr_Exercise_Delete(IN ExerciseId UUID)
BEGIN
  DELETE FROM TestPaper WHERE TestPaper.ExerciseId = ExerciseId;
  DELETE FROM Exercise WHERE Exercise.ExerciseId = ExerciseId;
END;;

-- 标为已删除（学生的作业保留）
CREATE PROCEDURE Pr_Exercise_DeleteLogic(IN ExerciseId UUID)
BEGIN
  UPDATE Exercise E SET E.IsDeleted = 1, E.State = 0 WHERE E.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_Exercise_Update(IN ExerciseId UUID, IN ExerciseName VARCHAR(200), IN ExerciseDesc VARCHAR(500),
  IN ExerciseType INT, IN PaperBuildingMode INT, IN IsShowAnswer INT, IN ShowAnswerCondition VARCHAR(50),
  IN MaxTimesOfTrying INT, IN PaperLimitingTime INT, IN StartDate DATETIME, IN EndDate DATETIME, IN State INT,
  IN Chapters TEXT, IN QuestionSource INT, IN QuestionType VARCHAR(20), IN QuestionCreateTimeFrom DATETIME,
  IN QuestionCreateTimeTo DATETIME, IN CourseID INT, IN CreatorId INT, IN CreateName VARCHAR(50), IN CreateTime DATETIME,
  IN PaperNum INT, IN PassScore FLOAT)
BEGIN
  UPDATE Exercise E SET E.ExerciseName = ExerciseName, E.ExerciseDesc = ExerciseDesc,
    E.ExerciseType = IFNULL(ExerciseType, E.ExerciseType), E.PaperBuildingMode = IFNULL(PaperBuildingMode, E.PaperBuildingMode),
    E.IsShowAnswer = IFNULL(IsShowAnswer, E.IsShowAnswer), E.ShowAnswerCondition = ShowAnswerCondition,
    E.MaxTimesOfTrying = IFNULL(MaxTimesOfTrying, E.MaxTimesOfTrying),
    E.PaperLimitingTime = IFNULL(PaperLimitingTime, E.PaperLimitingTime), E.StartDate = StartDate, E.EndDate = EndDate,
    E.State = IFNULL(State, E.State), E.Chapters = Chapters, E.QuestionSource = IFNULL(QuestionSource, E.QuestionSource),
    E.QuestionType = QuestionType, E.QuestionCreateTimeFrom = QuestionCreateTimeFrom,
    E.QuestionCreateTimeTo = QuestionCreateTimeTo, E.CourseID = IFNULL(CourseID, E.CourseID),
    E.CreatorId = IFNULL(CreatorId, E.CreatorId), E.CreateName = CreateName, E.CreateTime = IFNULL(CreateTime, E.CreateTime),
    E.PaperNum = IFNULL(PaperNum, E.PaperNum), E.PassScore = IFNULL(PassScore, E.PassScore)
  WHERE E.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_Exercise_GetByPK(IN ExerciseId UUID)
BEGIN
  SELECT E.* FROM Exercise E WHERE E.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_Exercise_GetAll()
BEGIN
  SELECT * FROM Exercise WHERE IsDeleted = 0 ORDER BY CreateTime DESC;
END;;

CREATE PROCEDURE Pr_Exercise_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Exercise', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime DESC'),
    Criteria, ReturnValue);
END;;

-- 学生所学课程中打开的、在作业时间内、该生还没有做过的作业
CREATE PROCEDURE Pr_Exercise_GetStudentNotVisited(IN StudentCode VARCHAR(30))
BEGIN
  SELECT E.ExerciseId, E.CourseID, E.StartDate, E.EndDate, E.MaxTimesOfTrying, E.PaperLimitingTime, E.ExerciseName,
    E.PaperBuildingMode
  FROM Exercise E INNER JOIN StudentCourse SC ON SC.CourseID = E.CourseID AND SC.StudentCode = StudentCode AND SC.StatusCode = 1
  WHERE E.State = 1 AND E.IsDeleted = 0 AND NOW() BETWEEN E.StartDate AND E.EndDate
    AND NOT EXISTS (SELECT 1 FROM Homework H WHERE H.ExerciseId = E.ExerciseId AND H.StudentCode = StudentCode)
  ORDER BY E.EndDate;
END;;

CREATE PROCEDURE Pr_Exercise_GetStudentNotVisitedCount(IN StudentCode VARCHAR(30))
BEGIN
  SELECT COUNT(*)
  FROM Exercise E INNER JOIN StudentCourse SC ON SC.CourseID = E.CourseID AND SC.StudentCode = StudentCode AND SC.StatusCode = 1
  WHERE E.State = 1 AND E.IsDeleted = 0 AND NOW() BETWEEN E.StartDate AND E.EndDate
    AND NOT EXISTS (SELECT 1 FROM Homework H WHERE H.ExerciseId = E.ExerciseId AND H.StudentCode = StudentCode);
END;;

-- 教师任教课程（CourseId为-1时全部）的作业，带提交、评阅与今天提交的份数；ExerciseType、PaperMode为-1时不限，
-- Criteria为代码给出的条件（可以" AND "开头）；分页，总数为返回值
CREATE PROCEDURE Pr_Exercise_GetExerciseListByTeacher(IN CourseId INT, IN TeacherId INT, IN ExerciseType INT,
  IN PaperMode INT, IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria TEXT,
  OUT ReturnValue INT)
BEGIN
  DECLARE c TEXT DEFAULT TRIM(IFNULL(Criteria, ''));
  DECLARE w TEXT;
  IF c <> '' AND NOT c REGEXP '^(and|or)[[:space:](]' THEN
    SET c = CONCAT('AND ', c);
  END IF;
  SET w = CONCAT(' FROM Exercise E LEFT JOIN tb_e_UserInfo U ON U.UserID = E.CreatorId
    WHERE E.IsDeleted = 0 AND E.CourseID IN (SELECT TC.CourseID FROM TeacherCourse TC WHERE TC.TeacherID = ?)
      AND (? = -1 OR E.CourseID = ?) AND (? = -1 OR E.ExerciseType = ?) AND (? = -1 OR E.PaperBuildingMode = ?) ', c);
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total', w);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING TeacherId, IFNULL(CourseId, -1), CourseId, IFNULL(ExerciseType, -1), ExerciseType, IFNULL(PaperMode, -1),
    PaperMode;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT E.ExerciseId, E.ExerciseType, E.PaperBuildingMode, E.ShowAnswerCondition, E.MaxTimesOfTrying,
      E.StartDate, E.EndDate, E.State, E.CourseID, E.ExerciseName, E.ExerciseDesc, E.IsShowAnswer, E.CreatorId,
      IFNULL(U.LoginName, E.CreateName) AS LoginName, E.CreateTime, E.PassScore, E.PaperLimitingTime,
      CAST((SELECT COUNT(*) FROM Homework H WHERE H.ExerciseId = E.ExerciseId AND H.State > 1) AS INT) AS SubmitNum,
      CAST((SELECT COUNT(*) FROM Homework H WHERE H.ExerciseId = E.ExerciseId AND H.State = 4) AS INT) AS MarkNum,
      CAST((SELECT COUNT(*) FROM Homework H WHERE H.ExerciseId = E.ExerciseId AND H.State > 1
        AND H.SubmitTime >= CURDATE()) AS INT) AS SubmitNumToday', w,
    ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'E.CreateTime DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING TeacherId, IFNULL(CourseId, -1), CourseId, IFNULL(ExerciseType, -1), ExerciseType, IFNULL(PaperMode, -1),
    PaperMode, IFNULL(StartRowIndex, 0), IFNULL(MaximumRows, 2147483647);
  DEALLOCATE PREPARE s;
END;;

-- ---------------------------------------------------------------------------------------------
-- 试卷
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_TestPaper_Insert(IN TestPaperId UUID, IN ExerciseId UUID, IN TestPaperName VARCHAR(200), IN Mode INT,
  IN TestPaperContent LONGTEXT, IN DisplayCount INT, IN DisplayTime DATETIME, IN CreatorId INT, IN CreateTime DATETIME,
  IN Creator VARCHAR(50))
BEGIN
  INSERT INTO TestPaper (TestPaperId, ExerciseId, TestPaperName, Mode, TestPaperContent, DisplayCount, DisplayTime, CreatorId,
    CreateTime, Creator)
  VALUES (TestPaperId, ExerciseId, TestPaperName, IFNULL(Mode, 0), TestPaperContent, IFNULL(DisplayCount, 0), DisplayTime,
    IFNULL(CreatorId, 0), IFNULL(CreateTime, NOW()), Creator);
END;;

CREATE PROCEDURE Pr_TestPaper_Update(IN TestPaperId UUID, IN ExerciseId UUID, IN TestPaperName VARCHAR(200), IN Mode INT,
  IN TestPaperContent LONGTEXT, IN DisplayCount INT, IN DisplayTime DATETIME, IN CreatorId INT, IN CreateTime DATETIME,
  IN Creator VARCHAR(50))
BEGIN
  UPDATE TestPaper P SET P.TestPaperName = TestPaperName, P.Mode = IFNULL(Mode, P.Mode),
    P.TestPaperContent = TestPaperContent, P.DisplayCount = IFNULL(DisplayCount, P.DisplayCount),
    P.DisplayTime = DisplayTime, P.CreatorId = IFNULL(CreatorId, P.CreatorId), P.CreateTime = IFNULL(CreateTime, P.CreateTime),
    P.Creator = Creator
  WHERE P.TestPaperId = TestPaperId AND P.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_TestPaper_Delete(IN TestPaperId UUID, IN ExerciseId UUID)
BEGIN
  DELETE FROM TestPaper WHERE TestPaper.TestPaperId = TestPaperId AND TestPaper.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_TestPaper_DeleteByExerciseId(IN ExerciseId UUID)
BEGIN
  DELETE FROM TestPaper WHERE TestPaper.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_TestPaper_GetByPK(IN TestPaperId UUID, IN ExerciseId UUID)
BEGIN
  SELECT P.* FROM TestPaper P WHERE P.TestPaperId = TestPaperId AND P.ExerciseId = ExerciseId;
END;;

CREATE PROCEDURE Pr_TestPaper_GetAll()
BEGIN
  SELECT * FROM TestPaper ORDER BY CreateTime;
END;;

CREATE PROCEDURE Pr_TestPaper_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('TestPaper', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime'),
    Criteria, ReturnValue);
END;;

-- 随机抽一份作业的试卷，ExceptTestpaperIds中逗号分隔（可带引号）的试卷除外；抽到后记下显示次数与时间
CREATE PROCEDURE Pr_TestPaper_GetRandomPaperByExerciseID(IN ExerciseId UUID, IN ExceptTestpaperIds TEXT)
BEGIN
  DECLARE paper UUID;
  SELECT P.TestPaperId INTO paper FROM TestPaper P
  WHERE P.ExerciseId = ExerciseId
    AND FIND_IN_SET(CAST(P.TestPaperId AS CHAR), REPLACE(REPLACE(REPLACE(IFNULL(ExceptTestpaperIds, ''), '''', ''), ' ', ''),
      '"', '')) = 0
  ORDER BY RAND() LIMIT 1;
  UPDATE TestPaper P SET P.DisplayCount = P.DisplayCount + 1, P.DisplayTime = NOW()
  WHERE P.TestPaperId = paper AND P.ExerciseId = ExerciseId;
  SELECT P.* FROM TestPaper P WHERE P.TestPaperId = paper AND P.ExerciseId = ExerciseId;
END;;

-- 作业的全部试卷，总数为返回值
CREATE PROCEDURE Pr_TestPaper_GetPaperListByExerciseID(IN exerciseID UUID, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM TestPaper P WHERE P.ExerciseId = exerciseID;
  SELECT P.* FROM TestPaper P WHERE P.ExerciseId = exerciseID ORDER BY P.TestPaperName, P.CreateTime;
END;;

-- ---------------------------------------------------------------------------------------------
-- 学生的作业
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_Homework_Insert(IN StudentCode VARCHAR(30), IN ExerciseId UUID, IN HomeworkId UUID, IN ResultXML LONGTEXT,
  IN TestPaperId UUID, IN State INT, IN ObjectiveScore FLOAT, IN SubjectiveScore FLOAT, IN BeginTime DATETIME,
  IN SubmitTime DATETIME, IN MarkTime DATETIME, IN MarkerId VARCHAR(20), IN CreatorId VARCHAR(20),
  IN CreatorName VARCHAR(20), IN CreateTime DATETIME, IN Timeouts INT)
BEGIN
  INSERT INTO Homework (HomeworkId, StudentCode, ExerciseId, TestPaperId, ResultXML, State, ObjectiveScore, SubjectiveScore,
    BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, CreateTime, Timeouts)
  VALUES (HomeworkId, StudentCode, ExerciseId, TestPaperId, ResultXML, IFNULL(State, 1), IFNULL(ObjectiveScore, 0),
    IFNULL(SubjectiveScore, 0), BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, IFNULL(CreateTime, NOW()),
    IFNULL(Timeouts, 0));
END;;

-- 提交（或教师评阅）一次作业：HomeworkOperation 0新增、1修改；提交次数与最高分由已提交的作业得出
CREATE PROCEDURE Pr_HomeworkSubmit(IN HomeworkOperation INT, IN StudentCode VARCHAR(30), IN ExerciseId UUID,
  IN HomeworkId UUID, IN ResultXML LONGTEXT, IN TestPaperId UUID, IN State INT, IN ObjectiveScore FLOAT,
  IN SubjectiveScore FLOAT, IN BeginTime DATETIME, IN SubmitTime DATETIME, IN MarkTime DATETIME, IN MarkerId VARCHAR(20),
  IN CreatorId VARCHAR(20), IN CreatorName VARCHAR(20), IN CreateTime DATETIME, IN Timeouts INT, IN SubmitCount INT,
  IN MaxScore FLOAT)
BEGIN
  IF HomeworkOperation = 0 THEN
    CALL Pr_Homework_Insert(StudentCode, ExerciseId, HomeworkId, ResultXML, TestPaperId, State, ObjectiveScore,
      SubjectiveScore, BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, CreateTime, Timeouts);
  ELSE
    CALL Pr_Homework_Update(StudentCode, ExerciseId, HomeworkId, ResultXML, TestPaperId, State, ObjectiveScore,
      SubjectiveScore, BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, CreateTime, Timeouts);
  END IF;
END;;

CREATE PROCEDURE Pr_Homework_Delete(IN HomeworkId UUID)
BEGIN
  DELETE FROM Homework WHERE Homework.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_Homework_Update(IN StudentCode VARCHAR(30), IN ExerciseId UUID, IN HomeworkId UUID, IN ResultXML LONGTEXT,
  IN TestPaperId UUID, IN State INT, IN ObjectiveScore FLOAT, IN SubjectiveScore FLOAT, IN BeginTime DATETIME,
  IN SubmitTime DATETIME, IN MarkTime DATETIME, IN MarkerId VARCHAR(20), IN CreatorId VARCHAR(20),
  IN CreatorName VARCHAR(20), IN CreateTime DATETIME, IN Timeouts INT)
BEGIN
  UPDATE Homework H SET H.StudentCode = IFNULL(StudentCode, H.StudentCode), H.ExerciseId = ExerciseId,
    H.TestPaperId = TestPaperId, H.ResultXML = ResultXML, H.State = IFNULL(State, H.State),
    H.ObjectiveScore = IFNULL(ObjectiveScore, 0), H.SubjectiveScore = IFNULL(SubjectiveScore, 0), H.BeginTime = BeginTime,
    H.SubmitTime = SubmitTime, H.MarkTime = MarkTime, H.MarkerId = MarkerId, H.CreatorId = CreatorId,
    H.CreatorName = CreatorName, H.CreateTime = IFNULL(CreateTime, H.CreateTime), H.Timeouts = IFNULL(Timeouts, 0)
  WHERE H.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_Homework_UpdateTimeOut(IN HomeworkId UUID, IN timeOuts INT)
BEGIN
  UPDATE Homework H SET H.Timeouts = timeOuts WHERE H.HomeworkId = HomeworkId;
END;;

-- 一次作业，带该生这份作业的提交次数与最高分
CREATE PROCEDURE Pr_Homework_GetByPK(IN HomeworkId UUID)
BEGIN
  SELECT H.*, IFNULL(S.SubmitCount, 0) AS SubmitCount, IFNULL(S.MaxScore, 0) AS MaxScore
  FROM Homework H LEFT JOIN vw_ExerciseStudentScore S ON S.StudentCode = H.StudentCode AND S.ExerciseId = H.ExerciseId
  WHERE H.HomeworkId = HomeworkId;
END;;

-- 教师要评阅的作业：作业所属的课程须是该教师任教的
CREATE PROCEDURE Pr_Homework_GetByHomeworkIdAndTeacherId(IN HomeworkId UUID, IN TeacherId INT)
BEGIN
  SELECT H.*, IFNULL(S.SubmitCount, 0) AS SubmitCount, IFNULL(S.MaxScore, 0) AS MaxScore
  FROM Homework H INNER JOIN Exercise E ON E.ExerciseId = H.ExerciseId
    INNER JOIN TeacherCourse TC ON TC.CourseID = E.CourseID AND TC.TeacherID = TeacherId
    LEFT JOIN vw_ExerciseStudentScore S ON S.StudentCode = H.StudentCode AND S.ExerciseId = H.ExerciseId
  WHERE H.HomeworkId = HomeworkId;
END;;

-- 学生最近的一次作业，带提交次数与最高分
CREATE PROCEDURE Pr_Homework_GetLastHomeworkByStudentCodeAndExerciseId(IN StudentCode VARCHAR(30), IN ExerciseId UUID)
BEGIN
  SELECT H.*, IFNULL(S.SubmitCount, 0) AS SubmitCount, IFNULL(S.MaxScore, 0) AS MaxScore
  FROM Homework H LEFT JOIN vw_ExerciseStudentScore S ON S.StudentCode = H.StudentCode AND S.ExerciseId = H.ExerciseId
  WHERE H.StudentCode = StudentCode AND H.ExerciseId = ExerciseId
  ORDER BY H.CreateTime DESC
  LIMIT 1;
END;;

CREATE PROCEDURE Pr_Homework_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Homework', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime'),
    Criteria, ReturnValue);
END;;

-- 作业已有的学生作业（有时不能再改作业的组卷规则），总数为返回值
CREATE PROCEDURE Pr_Exercise_AllowEdit(IN exerciseID UUID, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM Homework H WHERE H.ExerciseId = exerciseID;
  SELECT H.* FROM Homework H WHERE H.ExerciseId = exerciseID ORDER BY H.CreateTime;
END;;

-- 学生在一门课程上的作业（打开的、没有删除的），带提交次数与最高分（没有做过时学号为空）；
-- ExerciseType、PaperMode为-1时不限；HomeworkState为-1时不限，否则为最近一次作业的状态（0为没有做过）
CREATE PROCEDURE pr_Homework_GetStudentHomework(IN CourseId INT, IN StudentCode VARCHAR(30), IN PaperMode INT,
  IN ExerciseType INT, IN HomeworkState INT)
BEGIN
  SELECT E.ExerciseId, E.ExerciseName, S.StudentCode, E.StartDate, E.EndDate, E.MaxTimesOfTrying, E.PaperLimitingTime,
    IFNULL(S.SubmitCount, 0) AS SubmitCount, IFNULL(S.MaxScore, 0) AS MaxScore, E.CourseID, E.PaperBuildingMode
  FROM Exercise E
    LEFT JOIN vw_ExerciseStudentScore S ON S.ExerciseId = E.ExerciseId AND S.StudentCode = StudentCode
  WHERE E.CourseID = CourseId AND E.State = 1 AND E.IsDeleted = 0
    AND (IFNULL(PaperMode, -1) = -1 OR E.PaperBuildingMode = PaperMode)
    AND (IFNULL(ExerciseType, -1) = -1 OR E.ExerciseType = ExerciseType)
    AND (IFNULL(HomeworkState, -1) = -1 OR IFNULL((SELECT H.State FROM Homework H WHERE H.ExerciseId = E.ExerciseId
      AND H.StudentCode = StudentCode ORDER BY H.CreateTime DESC LIMIT 1), 0) = HomeworkState)
  ORDER BY E.EndDate, E.ExerciseName;
END;;

-- 评阅用的学生列表：HomeworkState 1为已提交的作业（每次一行），2为课程中还没有提交的学生，0为两者；
-- 学习中心名称包含LcenterName，StudentInfoType 1按学号、2按姓名包含StudentInfo；分页，总数为返回值
CREATE PROCEDURE pr_homework_GetExerciseStudentList(IN CourseId INT, IN ExerciseId UUID, IN LcenterName VARCHAR(200),
  IN StudentInfoType INT, IN StudentInfo VARCHAR(200), IN HomeworkState INT, IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN TeacherID INT, OUT ReturnValue INT)
BEGIN
  DECLARE f TEXT DEFAULT '
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = X.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    WHERE (? = '''' OR L.LcenterName LIKE CONCAT(''%'', ?, ''%''))
      AND (? = '''' OR (? = 1 AND X.StudentCode LIKE CONCAT(''%'', ?, ''%'')) OR (? = 2 AND U.RealName LIKE CONCAT(''%'', ?, ''%'')))';
  DECLARE x TEXT DEFAULT '(SELECT H.StudentCode, H.State, H.ObjectiveScore, H.SubjectiveScore, H.SubmitTime, H.MarkTime,
      H.HomeworkId FROM Homework H WHERE H.ExerciseId = ? AND H.State > 1 AND ? IN (0, 1)
    UNION ALL
    SELECT SC.StudentCode, NULL, NULL, NULL, NULL, NULL, NULL FROM StudentCourse SC
      INNER JOIN Exercise E ON E.CourseID = SC.CourseID AND E.ExerciseId = ?
    WHERE ? IN (0, 2) AND NOT EXISTS (SELECT 1 FROM Homework H WHERE H.ExerciseId = E.ExerciseId
      AND H.StudentCode = SC.StudentCode AND H.State > 1)) X';
  DECLARE ln VARCHAR(200) DEFAULT IFNULL(LcenterName, '');
  DECLARE it INT DEFAULT IFNULL(StudentInfoType, 0);
  DECLARE si VARCHAR(200) DEFAULT IFNULL(StudentInfo, '');
  DECLARE st INT DEFAULT IFNULL(HomeworkState, 0);
  -- a UUID variable reaches EXECUTE ... USING mangled: it goes in as text
  DECLARE ex CHAR(36) DEFAULT ExerciseId;
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total FROM ', x, f);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING ex, st, ex, st, ln, ln, si, it, si, it, si;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT X.StudentCode, U.LoginName, U.RealName, L.LcenterName, X.State, X.ObjectiveScore,
      X.SubjectiveScore, X.SubmitTime, X.MarkTime, X.HomeworkId FROM ', x, f,
    ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'X.StudentCode, X.SubmitTime', SortExpression), ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING ex, st, ex, st, ln, ln, si, it, si, it, si, IFNULL(StartRowIndex, 0),
    IFNULL(MaximumRows, 2147483647);
  DEALLOCATE PREPARE s;
END;;

-- ---------------------------------------------------------------------------------------------
-- 作业历史
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_HomeworkHistory_Insert(IN StudentCode VARCHAR(30), IN ExerciseId UUID, IN HomeworkId UUID,
  IN ResultXML LONGTEXT, IN TestPaperId UUID, IN State INT, IN ObjectiveScore FLOAT, IN SubjectiveScore FLOAT,
  IN BeginTime DATETIME, IN SubmitTime DATETIME, IN MarkTime DATETIME, IN MarkerId VARCHAR(20), IN CreatorId VARCHAR(20),
  IN CreatorName VARCHAR(20), IN CreateTime DATETIME, IN Timeouts INT)
BEGIN
  INSERT INTO HomeworkHistory (HomeworkId, StudentCode, ExerciseId, TestPaperId, ResultXML, State, ObjectiveScore,
    SubjectiveScore, BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, CreateTime, Timeouts)
  VALUES (HomeworkId, StudentCode, ExerciseId, TestPaperId, ResultXML, IFNULL(State, 1), IFNULL(ObjectiveScore, 0),
    IFNULL(SubjectiveScore, 0), BeginTime, SubmitTime, MarkTime, MarkerId, CreatorId, CreatorName, IFNULL(CreateTime, NOW()),
    IFNULL(Timeouts, 0));
END;;

CREATE PROCEDURE Pr_HomeworkHistory_Delete(IN HomeworkId UUID)
BEGIN
  DELETE FROM HomeworkHistory WHERE HomeworkHistory.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_HomeworkHistory_Update(IN StudentCode VARCHAR(30), IN ExerciseId UUID, IN HomeworkId UUID,
  IN ResultXML LONGTEXT, IN TestPaperId UUID, IN State INT, IN ObjectiveScore FLOAT, IN SubjectiveScore FLOAT,
  IN BeginTime DATETIME, IN SubmitTime DATETIME, IN MarkTime DATETIME, IN MarkerId VARCHAR(20), IN CreatorId VARCHAR(20),
  IN CreatorName VARCHAR(20), IN CreateTime DATETIME, IN Timeouts INT)
BEGIN
  UPDATE HomeworkHistory H SET H.StudentCode = StudentCode, H.ExerciseId = ExerciseId, H.TestPaperId = TestPaperId,
    H.ResultXML = ResultXML, H.State = IFNULL(State, H.State), H.ObjectiveScore = IFNULL(ObjectiveScore, 0),
    H.SubjectiveScore = IFNULL(SubjectiveScore, 0), H.BeginTime = BeginTime, H.SubmitTime = SubmitTime,
    H.MarkTime = MarkTime, H.MarkerId = MarkerId, H.CreatorId = CreatorId, H.CreatorName = CreatorName,
    H.CreateTime = IFNULL(CreateTime, H.CreateTime), H.Timeouts = IFNULL(Timeouts, 0)
  WHERE H.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_HomeworkHistory_GetByPK(IN HomeworkId UUID)
BEGIN
  SELECT H.* FROM HomeworkHistory H WHERE H.HomeworkId = HomeworkId;
END;;

CREATE PROCEDURE Pr_HomeworkHistory_GetAll()
BEGIN
  SELECT * FROM HomeworkHistory ORDER BY CreateTime;
END;;

CREATE PROCEDURE Pr_HomeworkHistory_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('HomeworkHistory', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime'), Criteria, ReturnValue);
END;;

DELIMITER ;
