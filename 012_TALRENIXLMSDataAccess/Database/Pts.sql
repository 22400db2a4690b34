-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Pts: the batches of the
-- students' usual-performance scores of a university, the rates that the teacher sets for each of
-- his courses in a batch, the compute and export tasks that the teacher requests, the students'
-- computed scores, and the practice ("other") scores that the teacher imports.

-- 平时成绩批次：Status 1未设比例、2有设比例、3有计算、4已审核、5已导出；IsCurrent 1为该校当前批次
CREATE TABLE tb_e_PtScoreBatch (
  BatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UniversityCode VARCHAR(5) NULL,
  BatchName VARCHAR(100) NULL,
  BeginDate DATETIME NULL,
  EndDate DATETIME NULL,
  PointScoreBeginDate DATETIME NULL,
  PointScoreEndDate DATETIME NULL,
  CreatorId INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  Status INT NOT NULL DEFAULT 1,
  IsCurrent INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_PtScoreBatch_University (UniversityCode)
);

-- 课程在批次中的比例：RelRate为百分比，AbsRate为折合的分数（RelRate × TotalScore / 100）；
-- Status 2已设比例未计算、3已计算；CalByTotalPointScore 1按总积分计算上网积分
CREATE TABLE tb_r_PtScoreDetailRate (
  BatchID INT NOT NULL,
  CourseID INT NOT NULL,
  UniversityCode VARCHAR(5) NULL,
  TotalScore INT NOT NULL DEFAULT 0,
  PassScore INT NOT NULL DEFAULT 0,
  AdjustScore INT NOT NULL DEFAULT 0,
  RelRateOlHw INT NOT NULL DEFAULT 0,
  RelRateOffHw INT NOT NULL DEFAULT 0,
  AbsRateOlHw DECIMAL(9,4) NOT NULL DEFAULT 0,
  AbsRateOffHw DECIMAL(9,4) NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 2,
  LastRateDate DATETIME NULL,
  LastComputeDate DATETIME NULL,
  RelRatePointScore INT NOT NULL DEFAULT 0,
  PointScoreMax INT NOT NULL DEFAULT 0,
  RelRateOther INT NOT NULL DEFAULT 0,
  RelRatePS_OnLineTime INT NOT NULL DEFAULT 0,
  PS_OnLineTimeMax INT NOT NULL DEFAULT 0,
  RelRatePS_CwClick INT NOT NULL DEFAULT 0,
  PS_CwClickMax INT NOT NULL DEFAULT 0,
  RelRatePS_Forum INT NOT NULL DEFAULT 0,
  PS_ForumMax INT NOT NULL DEFAULT 0,
  AbsRateOther DECIMAL(9,4) NOT NULL DEFAULT 0,
  CalByTotalPointScore INT NOT NULL DEFAULT 1,
  PRIMARY KEY (BatchID, CourseID)
);

-- 计算、导出任务：TaskType 1计算、2导出；Status 0未完成、1完成
CREATE TABLE tb_e_PtsComputeTask (
  PtsComputeTaskId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TaskType INT NOT NULL DEFAULT 1,
  Status INT NOT NULL DEFAULT 0,
  BatchId INT NOT NULL,
  CourseId INT NOT NULL,
  RequesterId INT NOT NULL DEFAULT 0,
  RequestDate DATETIME NULL,
  KEY IX_tb_e_PtsComputeTask_Batch (BatchId, CourseId)
);

-- 学员在批次中一门课程的平时成绩及其分项；PassFlag 1及格
CREATE TABLE tb_r_PtStudentScoreDetail (
  BatchID INT NOT NULL,
  CourseID INT NOT NULL,
  StudentCode VARCHAR(30) NOT NULL,
  Score DECIMAL(7,4) NULL,
  PassFlag INT NOT NULL DEFAULT 0,
  ScoreOlHw DECIMAL(7,4) NULL,
  ScoreOffHw DECIMAL(7,4) NULL,
  ScoreForum DECIMAL(7,4) NULL,
  ScoreCourseTime DECIMAL(7,4) NULL,
  ScoreChat DECIMAL(7,4) NULL,
  ScoreQuery DECIMAL(7,4) NULL,
  PRIMARY KEY (BatchID, CourseID, StudentCode)
);

-- 实践成绩（其他成绩）的导入批次、导入的原始数据（按文件原样，均为文本）和导入后的成绩
CREATE TABLE tb_e_PtScoreOther_ImportBatch (
  ImportBatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BatchID INT NOT NULL,
  SourceFile VARCHAR(500) NULL,
  TargetFile VARCHAR(500) NULL,
  ImporterID INT NOT NULL DEFAULT 0,
  ImporterName VARCHAR(50) NULL,
  ImportTime DATETIME NULL
);

CREATE TABLE tb_e_PtScoreOther_ImportData (
  ImportDataID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ImportBatchID INT NOT NULL,
  BatchID VARCHAR(20) NULL,
  CourseID VARCHAR(20) NULL,
  CourseName VARCHAR(100) NULL,
  StudentCode VARCHAR(30) NULL,
  StudentName VARCHAR(50) NULL,
  LCenterCode VARCHAR(20) NULL,
  Score VARCHAR(20) NULL,
  KEY IX_tb_e_PtScoreOther_ImportData_Batch (ImportBatchID)
);

CREATE TABLE tb_r_PtStudentScoreOther (
  BatchID INT NOT NULL,
  CourseID INT NOT NULL,
  StudentCode VARCHAR(30) NOT NULL,
  Score DECIMAL(7,2) NOT NULL DEFAULT 0,
  ImportBatchID INT NULL,
  ImporterID INT NOT NULL DEFAULT 0,
  ImportTime DATETIME NULL,
  PRIMARY KEY (BatchID, CourseID, StudentCode)
);

DELIMITER ;;

-- Tb_e_PtScoreBatchDataAccess
CREATE PROCEDURE Pr_tb_e_PtScoreBatch_Insert(OUT BatchID INT, IN UniversityCode VARCHAR(5), IN BatchName VARCHAR(100), IN BeginDate DATETIME,
  IN EndDate DATETIME, IN PointScoreBeginDate DATETIME, IN PointScoreEndDate DATETIME, IN CreatorId INT, IN CreateTime DATETIME,
  IN Status INT, IN IsCurrent INT)
BEGIN
  INSERT INTO tb_e_PtScoreBatch (UniversityCode, BatchName, BeginDate, EndDate, PointScoreBeginDate, PointScoreEndDate, CreatorId,
    CreateTime, Status, IsCurrent)
  VALUES (UniversityCode, BatchName, BeginDate, EndDate, PointScoreBeginDate, PointScoreEndDate, IFNULL(CreatorId, 0),
    IFNULL(CreateTime, NOW()), IFNULL(Status, 1), IFNULL(IsCurrent, 0));
  SET BatchID = LAST_INSERT_ID();
END;;

-- 修改批次；设为当前批次时该校其他批次不再是当前批次
CREATE PROCEDURE Pr_tb_e_PtScoreBatch_Update(IN BatchID INT, IN UniversityCode VARCHAR(5), IN BatchName VARCHAR(100), IN BeginDate DATETIME,
  IN EndDate DATETIME, IN PointScoreBeginDate DATETIME, IN PointScoreEndDate DATETIME, IN CreatorId INT, IN CreateTime DATETIME,
  IN Status INT, IN IsCurrent INT)
BEGIN
  IF IsCurrent = 1 THEN
    UPDATE tb_e_PtScoreBatch SET tb_e_PtScoreBatch.IsCurrent = 0
    WHERE tb_e_PtScoreBatch.UniversityCode = UniversityCode AND tb_e_PtScoreBatch.BatchID <> BatchID;
  END IF;
  UPDATE tb_e_PtScoreBatch SET tb_e_PtScoreBatch.UniversityCode = UniversityCode, tb_e_PtScoreBatch.BatchName = BatchName,
    tb_e_PtScoreBatch.BeginDate = BeginDate, tb_e_PtScoreBatch.EndDate = EndDate,
    tb_e_PtScoreBatch.PointScoreBeginDate = PointScoreBeginDate, tb_e_PtScoreBatch.PointScoreEndDate = PointScoreEndDate,
    tb_e_PtScoreBatch.CreatorId = IFNULL(CreatorId, 0), tb_e_PtScoreBatch.CreateTime = CreateTime,
    tb_e_PtScoreBatch.Status = IFNULL(Status, 1), tb_e_PtScoreBatch.IsCurrent = IFNULL(IsCurrent, 0)
  WHERE tb_e_PtScoreBatch.BatchID = BatchID;
END;;

-- 删除批次连同其比例、任务和成绩
CREATE PROCEDURE Pr_tb_e_PtScoreBatch_Delete(IN BatchID INT)
BEGIN
  DELETE FROM tb_r_PtScoreDetailRate WHERE tb_r_PtScoreDetailRate.BatchID = BatchID;
  DELETE FROM tb_e_PtsComputeTask WHERE tb_e_PtsComputeTask.BatchId = BatchID;
  DELETE FROM tb_r_PtStudentScoreDetail WHERE tb_r_PtStudentScoreDetail.BatchID = BatchID;
  DELETE FROM tb_r_PtStudentScoreOther WHERE tb_r_PtStudentScoreOther.BatchID = BatchID;
  DELETE FROM tb_e_PtScoreBatch WHERE tb_e_PtScoreBatch.BatchID = BatchID;
END;;

CREATE PROCEDURE Pr_tb_e_PtScoreBatch_GetByPk(IN BatchID INT)
BEGIN
  SELECT * FROM tb_e_PtScoreBatch WHERE tb_e_PtScoreBatch.BatchID = BatchID;
END;;

-- 该校的当前批次（没有标为当前的批次时，为时间范围包含今天的最新批次）
CREATE PROCEDURE Pr_tb_e_PtScoreBatch_GetCurrentBatch(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT * FROM tb_e_PtScoreBatch b
  WHERE b.UniversityCode = UniversityCode AND (b.IsCurrent = 1 OR NOW() BETWEEN b.BeginDate AND b.EndDate)
  ORDER BY b.IsCurrent DESC, b.BeginDate DESC, b.BatchID DESC
  LIMIT 1;
END;;

-- 该校的批次（分页），新的在前；UniversityCode为空时全部
CREATE PROCEDURE Pr_tb_e_PtScoreBatch_GetPagedList(IN UniversityCode VARCHAR(5), IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression TEXT, OUT ReturnValue INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS pts_Batches;
  CREATE TEMPORARY TABLE pts_Batches (BatchID INT NOT NULL PRIMARY KEY);
  INSERT INTO pts_Batches (BatchID)
    SELECT b.BatchID FROM tb_e_PtScoreBatch b WHERE IFNULL(UniversityCode, '') = '' OR b.UniversityCode = UniversityCode;
  CALL Site_PagedList('(SELECT b.* FROM pts_Batches k INNER JOIN tb_e_PtScoreBatch b ON b.BatchID = k.BatchID) paged',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'BeginDate DESC, BatchID DESC'), '', ReturnValue);
  DROP TEMPORARY TABLE pts_Batches;
END;;

CREATE PROCEDURE Pr_tb_e_PtScoreBatch_GetByUniversity(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT * FROM tb_e_PtScoreBatch b WHERE b.UniversityCode = UniversityCode ORDER BY b.BeginDate DESC, b.BatchID DESC;
END;;

-- Tb_r_PtScoreDetailRateDataAccess
-- 批次中（该教师任教、CourseIDs（逗号分隔）中的，NULL时不限）课程的比例，带该课程的计算、导出任务情况（分页，
-- MaximumRows为0时全部）：课程先取到临时表，排序再作用于其上
CREATE PROCEDURE PtScoreDetailRate_Select(IN BatchID INT, IN TeacherId INT, IN CourseIDs TEXT, IN StartRowIndex INT,
  IN MaximumRows INT, IN SortExpression TEXT, OUT Total INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS pts_Rates;
  CREATE TEMPORARY TABLE pts_Rates (BatchID INT NOT NULL, CourseID INT NOT NULL, PRIMARY KEY (BatchID, CourseID));
  INSERT INTO pts_Rates (BatchID, CourseID)
    SELECT r.BatchID, r.CourseID FROM tb_r_PtScoreDetailRate r
    WHERE r.BatchID = BatchID AND (TeacherId IS NULL OR r.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherId))
      AND (CourseIDs IS NULL OR FIND_IN_SET(r.CourseID, REPLACE(CourseIDs, ' ', '')) > 0);
  CALL Site_PagedList('(SELECT r.*, co.CourseName, u.UniversityName,
    (SELECT COUNT(*) FROM tb_e_PtsComputeTask t WHERE t.BatchId = r.BatchID AND t.CourseId = r.CourseID AND t.TaskType = 1) AS ComputeTaskCount,
    CAST(EXISTS (SELECT 1 FROM tb_e_PtsComputeTask t WHERE t.BatchId = r.BatchID AND t.CourseId = r.CourseID AND t.TaskType = 1
      AND t.Status = 0) AS INT) AS haveComputeTask,
    CAST(EXISTS (SELECT 1 FROM tb_e_PtsComputeTask t WHERE t.BatchId = r.BatchID AND t.CourseId = r.CourseID AND t.TaskType = 2) AS INT)
      AS haveExportTask,
    CAST(IFNULL((SELECT t.Status FROM tb_e_PtsComputeTask t WHERE t.BatchId = r.BatchID AND t.CourseId = r.CourseID AND t.TaskType = 2
      ORDER BY t.PtsComputeTaskId DESC LIMIT 1), 0) AS INT) AS exportstatus
    FROM pts_Rates k INNER JOIN tb_r_PtScoreDetailRate r ON r.BatchID = k.BatchID AND r.CourseID = k.CourseID
    LEFT JOIN tb_e_Course co ON co.CourseID = r.CourseID LEFT JOIN tb_e_University u ON u.UniversityCode = r.UniversityCode) paged',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CourseName, CourseID'), '', Total);
  DROP TEMPORARY TABLE pts_Rates;
END;;

-- 设定一门课程的比例（没有时增加），批次随之为“有设比例”
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_Update(IN BatchID INT, IN CourseID INT, IN UniversityCode VARCHAR(5), IN TotalScore INT,
  IN PassScore INT, IN AdjustScore INT, IN RelRateOlHw INT, IN RelRateOffHw INT, IN RelRatePointScore INT, IN PointScoreMax INT,
  IN RelRateOther INT, IN RelRatePS_OnLineTime INT, IN PS_OnLineTimeMax INT, IN RelRatePS_CwClick INT, IN PS_CwClickMax INT,
  IN RelRatePS_Forum INT, IN PS_ForumMax INT, IN CalByTotalPointScore INT)
BEGIN
  INSERT INTO tb_r_PtScoreDetailRate (BatchID, CourseID, UniversityCode, TotalScore, PassScore, AdjustScore, RelRateOlHw, RelRateOffHw,
    AbsRateOlHw, AbsRateOffHw, Status, LastRateDate, RelRatePointScore, PointScoreMax, RelRateOther, RelRatePS_OnLineTime,
    PS_OnLineTimeMax, RelRatePS_CwClick, PS_CwClickMax, RelRatePS_Forum, PS_ForumMax, AbsRateOther, CalByTotalPointScore)
  SELECT BatchID, CourseID, IFNULL(UniversityCode, (SELECT co.UniversityCode FROM tb_e_Course co WHERE co.CourseID = CourseID)),
    TotalScore, PassScore, AdjustScore, RelRateOlHw, RelRateOffHw,
    RelRateOlHw * TotalScore / 100, RelRateOffHw * TotalScore / 100, 2, NOW(), RelRatePointScore, PointScoreMax, RelRateOther,
    RelRatePS_OnLineTime, PS_OnLineTimeMax, RelRatePS_CwClick, PS_CwClickMax, RelRatePS_Forum, PS_ForumMax,
    RelRateOther * TotalScore / 100, CalByTotalPointScore
  ON DUPLICATE KEY UPDATE UniversityCode = VALUES(UniversityCode), TotalScore = VALUES(TotalScore), PassScore = VALUES(PassScore),
    AdjustScore = VALUES(AdjustScore), RelRateOlHw = VALUES(RelRateOlHw), RelRateOffHw = VALUES(RelRateOffHw),
    AbsRateOlHw = VALUES(AbsRateOlHw), AbsRateOffHw = VALUES(AbsRateOffHw), Status = 2, LastRateDate = NOW(),
    RelRatePointScore = VALUES(RelRatePointScore), PointScoreMax = VALUES(PointScoreMax), RelRateOther = VALUES(RelRateOther),
    RelRatePS_OnLineTime = VALUES(RelRatePS_OnLineTime), PS_OnLineTimeMax = VALUES(PS_OnLineTimeMax),
    RelRatePS_CwClick = VALUES(RelRatePS_CwClick), PS_CwClickMax = VALUES(PS_CwClickMax),
    RelRatePS_Forum = VALUES(RelRatePS_Forum), PS_ForumMax = VALUES(PS_ForumMax), AbsRateOther = VALUES(AbsRateOther),
    CalByTotalPointScore = VALUES(CalByTotalPointScore);
  UPDATE tb_e_PtScoreBatch SET tb_e_PtScoreBatch.Status = GREATEST(tb_e_PtScoreBatch.Status, 2) WHERE tb_e_PtScoreBatch.BatchID = BatchID;
END;;

-- 同一比例设给该教师在批次所属高校任教的全部课程
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_MacroSetRate(IN BatchID INT, IN TotalScore INT, IN PassScore INT, IN AdjustScore INT,
  IN RelRateOlHw INT, IN RelRateOffHw INT, IN RelRatePointScore INT, IN PointScoreMax INT, IN RelRateOther INT,
  IN RelRatePS_OnLineTime INT, IN PS_OnLineTimeMax INT, IN RelRatePS_CwClick INT, IN PS_CwClickMax INT, IN RelRatePS_Forum INT,
  IN PS_ForumMax INT, IN CalByTotalPointScore INT, IN TeacherId INT)
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE courseId INT;
  DECLARE universityCode VARCHAR(5);
  DECLARE courses CURSOR FOR
    SELECT co.CourseID, co.UniversityCode FROM TeacherCourse tc INNER JOIN tb_e_Course co ON co.CourseID = tc.CourseID
    INNER JOIN tb_e_PtScoreBatch b ON b.UniversityCode = co.UniversityCode
    WHERE tc.TeacherID = TeacherId AND b.BatchID = BatchID;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  OPEN courses;
  read_loop: LOOP
    FETCH courses INTO courseId, universityCode;
    IF done = 1 THEN
      LEAVE read_loop;
    END IF;
    CALL Pr_tb_r_PtScoreDetailRate_Update(BatchID, courseId, universityCode, TotalScore, PassScore, AdjustScore, RelRateOlHw,
      RelRateOffHw, RelRatePointScore, PointScoreMax, RelRateOther, RelRatePS_OnLineTime, PS_OnLineTimeMax, RelRatePS_CwClick,
      PS_CwClickMax, RelRatePS_Forum, PS_ForumMax, CalByTotalPointScore);
  END LOOP;
  CLOSE courses;
END;;

CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_GetByPk(IN BatchID INT, IN CourseID INT)
BEGIN
  CALL PtScoreDetailRate_Select(BatchID, NULL, CAST(CourseID AS CHAR), 0, 0, '', @pts_total);
END;;

-- 批次中全部课程的比例（分页）
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_GetPagedListByBatch(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN BatchId INT, OUT ReturnValue INT)
BEGIN
  CALL Pr_tb_r_PtScoreDetailRate_GetPagedListByBatchAndTeacher(StartRowIndex, MaximumRows, SortExpression, BatchId, NULL, ReturnValue);
END;;

-- 批次中（该教师任教，TeacherId为NULL时全部）课程的比例（分页）
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_GetPagedListByBatchAndTeacher(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN BatchId INT, IN TeacherId INT, OUT ReturnValue INT)
BEGIN
  CALL PtScoreDetailRate_Select(BatchId, TeacherId, NULL, StartRowIndex, MaximumRows, SortExpression, ReturnValue);
END;;

-- 导出：该教师的全部课程，或CourseIDs（逗号分隔）中的课程
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_GetPagedListByBatchAndTeacherExport(IN BatchId INT, IN TeacherId INT, IN CourseIDs VARCHAR(1000))
BEGIN
  SELECT co.CourseName AS 课程, u.UniversityName AS 高校, r.TotalScore AS 总分, r.PassScore AS 及格分, r.AdjustScore AS 调整分,
    r.RelRateOlHw AS 在线作业比例, r.RelRateOffHw AS 离线作业比例, r.RelRatePointScore AS 上网积分比例,
    r.PointScoreMax AS 总积分基准分, r.RelRateOther AS 实践成绩比例, r.LastRateDate AS 设定时间, r.LastComputeDate AS 计算时间
  FROM tb_r_PtScoreDetailRate r LEFT JOIN tb_e_Course co ON co.CourseID = r.CourseID
    LEFT JOIN tb_e_University u ON u.UniversityCode = r.UniversityCode
  WHERE r.BatchID = BatchId AND r.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherId)
    AND (IFNULL(CourseIDs, '') = '' OR FIND_IN_SET(r.CourseID, REPLACE(CourseIDs, ' ', '')) > 0)
  ORDER BY co.CourseName, r.CourseID;
END;;

-- 该教师在批次所属高校任教的课程
CREATE PROCEDURE Pr_tb_r_PtScoreDetailRate_GetCourseList(IN BatchId INT, IN TeacherId INT)
BEGIN
  SELECT co.CourseID, co.CourseName, CAST(r.CourseID IS NOT NULL AS INT) AS HasRate
  FROM TeacherCourse tc INNER JOIN tb_e_Course co ON co.CourseID = tc.CourseID
    INNER JOIN tb_e_PtScoreBatch b ON b.UniversityCode = co.UniversityCode AND b.BatchID = BatchId
    LEFT JOIN tb_r_PtScoreDetailRate r ON r.BatchID = b.BatchID AND r.CourseID = co.CourseID
  WHERE tc.TeacherID = TeacherId
  ORDER BY co.CourseName, co.CourseID;
END;;

-- 教师任教的高校，HasRate为1时该教师在这批次已为该校课程设了比例
CREATE PROCEDURE Pr_tb_r_Pts_GetTeacherUniversities(IN BatchID INT, IN TeacherId INT)
BEGIN
  SELECT u.UniversityCode, u.UniversityName,
    CAST(EXISTS (SELECT 1 FROM tb_r_PtScoreDetailRate r INNER JOIN TeacherCourse tc ON tc.CourseID = r.CourseID AND tc.TeacherID = TeacherId
      WHERE r.BatchID = BatchID AND r.UniversityCode = u.UniversityCode) AS INT) AS HasRate
  FROM tb_r_UniversityTeacher ut INNER JOIN tb_e_University u ON u.UniversityCode = ut.UniversityCode
  WHERE ut.TeacherID = TeacherId
  ORDER BY u.UniversityCode;
END;;

-- Tb_e_PtsComputeTaskDataAccess
CREATE PROCEDURE Pr_tb_e_PtsComputeTask_Insert(OUT PtsComputeTaskId INT, IN TaskType INT, IN Status INT, IN BatchId INT, IN CourseId INT,
  IN RequesterId INT, IN RequestDate DATETIME)
BEGIN
  INSERT INTO tb_e_PtsComputeTask (TaskType, Status, BatchId, CourseId, RequesterId, RequestDate)
  VALUES (IFNULL(TaskType, 1), IFNULL(Status, 0), BatchId, CourseId, IFNULL(RequesterId, 0), IFNULL(RequestDate, NOW()));
  SET PtsComputeTaskId = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_PtsComputeTask_Update(IN PtsComputeTaskId INT, IN TaskType INT, IN Status INT, IN BatchId INT, IN CourseId INT,
  IN RequesterId INT, IN RequestDate DATETIME)
BEGIN
  UPDATE tb_e_PtsComputeTask SET tb_e_PtsComputeTask.TaskType = TaskType, tb_e_PtsComputeTask.Status = Status,
    tb_e_PtsComputeTask.BatchId = BatchId, tb_e_PtsComputeTask.CourseId = CourseId, tb_e_PtsComputeTask.RequesterId = RequesterId,
    tb_e_PtsComputeTask.RequestDate = RequestDate
  WHERE tb_e_PtsComputeTask.PtsComputeTaskId = PtsComputeTaskId;
END;;

CREATE PROCEDURE Pr_tb_e_PtsComputeTask_Delete(IN PtsComputeTaskId INT)
BEGIN
  DELETE FROM tb_e_PtsComputeTask WHERE tb_e_PtsComputeTask.PtsComputeTaskId = PtsComputeTaskId;
END;;

CREATE PROCEDURE Pr_tb_e_PtsComputeTask_GetByPk(IN PtsComputeTaskId INT)
BEGIN
  SELECT * FROM tb_e_PtsComputeTask WHERE tb_e_PtsComputeTask.PtsComputeTaskId = PtsComputeTaskId;
END;;

CREATE PROCEDURE Pr_tb_e_PtsComputeTask_GetAll()
BEGIN
  SELECT * FROM tb_e_PtsComputeTask ORDER BY PtsComputeTaskId;
END;;

CREATE PROCEDURE Pr_tb_e_PtsComputeTask_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_PtsComputeTask', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'PtsComputeTaskId DESC'), Criteria, ReturnValue);
END;;

-- StudentScoreDataAccess
-- 一门课程的学员在各批次的平时成绩
CREATE PROCEDURE Pr_Pt_StudentScore(IN CourseID INT)
BEGIN
  SELECT d.BatchID, b.BatchName, d.CourseID, co.CourseName, d.StudentCode, u.RealName, d.Score, d.PassFlag, d.ScoreOlHw, d.ScoreOffHw,
    d.ScoreForum, d.ScoreCourseTime, d.ScoreChat, d.ScoreQuery, o.Score AS ScoreOther
  FROM tb_r_PtStudentScoreDetail d INNER JOIN tb_e_PtScoreBatch b ON b.BatchID = d.BatchID
    LEFT JOIN tb_e_Course co ON co.CourseID = d.CourseID
    LEFT JOIN tb_e_StudentSchoolInfo ss ON ss.StudentCode = d.StudentCode
    LEFT JOIN tb_e_UserInfo u ON u.UserID = ss.StudentID
    LEFT JOIN tb_r_PtStudentScoreOther o ON o.BatchID = d.BatchID AND o.CourseID = d.CourseID AND o.StudentCode = d.StudentCode
  WHERE d.CourseID = CourseID
  ORDER BY b.BeginDate DESC, d.StudentCode;
END;;

-- 一门课程的计算、导出任务，新的在前
CREATE PROCEDURE getPtsComputeTaskByCourseID(IN CourseID INT)
BEGIN
  SELECT t.*, b.BatchName FROM tb_e_PtsComputeTask t LEFT JOIN tb_e_PtScoreBatch b ON b.BatchID = t.BatchId
  WHERE t.CourseId = CourseID
  ORDER BY t.PtsComputeTaskId DESC;
END;;

-- Tb_r_PtStudentScoreDetailDataAccess
CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_Insert(IN BatchID INT, IN CourseID INT, IN StudentCode VARCHAR(30), IN Score DECIMAL(7,4),
  IN PassFlag INT, IN ScoreOlHw DECIMAL(7,4), IN ScoreOffHw DECIMAL(7,4), IN ScoreForum DECIMAL(7,4), IN ScoreCourseTime DECIMAL(7,4),
  IN ScoreChat DECIMAL(7,4), IN ScoreQuery DECIMAL(7,4))
BEGIN
  INSERT INTO tb_r_PtStudentScoreDetail (BatchID, CourseID, StudentCode, Score, PassFlag, ScoreOlHw, ScoreOffHw, ScoreForum,
    ScoreCourseTime, ScoreChat, ScoreQuery)
  VALUES (BatchID, CourseID, StudentCode, Score, IFNULL(PassFlag, 0), ScoreOlHw, ScoreOffHw, ScoreForum, ScoreCourseTime, ScoreChat,
    ScoreQuery);
END;;

CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_Update(IN BatchID INT, IN CourseID INT, IN StudentCode VARCHAR(30), IN Score DECIMAL(7,4),
  IN PassFlag INT, IN ScoreOlHw DECIMAL(7,4), IN ScoreOffHw DECIMAL(7,4), IN ScoreForum DECIMAL(7,4), IN ScoreCourseTime DECIMAL(7,4),
  IN ScoreChat DECIMAL(7,4), IN ScoreQuery DECIMAL(7,4))
BEGIN
  UPDATE tb_r_PtStudentScoreDetail d SET d.Score = Score, d.PassFlag = IFNULL(PassFlag, 0), d.ScoreOlHw = ScoreOlHw,
    d.ScoreOffHw = ScoreOffHw, d.ScoreForum = ScoreForum, d.ScoreCourseTime = ScoreCourseTime, d.ScoreChat = ScoreChat,
    d.ScoreQuery = ScoreQuery
  WHERE d.BatchID = BatchID AND d.CourseID = CourseID AND d.StudentCode = StudentCode;
END;;

CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_Delete(IN BatchID INT, IN CourseID INT, IN StudentCode VARCHAR(30))
BEGIN
  DELETE FROM tb_r_PtStudentScoreDetail
  WHERE tb_r_PtStudentScoreDetail.BatchID = BatchID AND tb_r_PtStudentScoreDetail.CourseID = CourseID
    AND tb_r_PtStudentScoreDetail.StudentCode = StudentCode;
END;;

CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_GetByPk(IN BatchID INT, IN CourseID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT * FROM tb_r_PtStudentScoreDetail d
  WHERE d.BatchID = BatchID AND d.CourseID = CourseID AND d.StudentCode = StudentCode;
END;;

CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_GetAll()
BEGIN
  SELECT * FROM tb_r_PtStudentScoreDetail ORDER BY BatchID, CourseID, StudentCode;
END;;

CREATE PROCEDURE Pr_tb_r_PtStudentScoreDetail_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_PtStudentScoreDetail', '*', StartRowIndex,
    MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'BatchID, CourseID, StudentCode'), Criteria, ReturnValue);
END;;

-- Tb_r_PtStudentScoreOtherDataAccess
-- 实践成绩（分页）：该教师任教的课程；CourseID为0时不限；UserQueryType 1按学号、2按姓名查UserInfo；
-- 相符的成绩先取到临时表，排序再作用于其上
CREATE PROCEDURE Pr_tb_r_PtStudentScoreOther_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN BatchID INT, IN CourseID INT, IN UserQueryType INT, IN UserInfo VARCHAR(20), IN TeacherID INT, OUT ReturnValue INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS pts_OtherScores;
  CREATE TEMPORARY TABLE pts_OtherScores (BatchID INT NOT NULL, CourseID INT NOT NULL, StudentCode VARCHAR(30) NOT NULL,
    PRIMARY KEY (BatchID, CourseID, StudentCode));
  INSERT INTO pts_OtherScores (BatchID, CourseID, StudentCode)
    SELECT o.BatchID, o.CourseID, o.StudentCode FROM tb_r_PtStudentScoreOther o
      LEFT JOIN tb_e_StudentSchoolInfo ss ON ss.StudentCode = o.StudentCode LEFT JOIN tb_e_UserInfo u ON u.UserID = ss.StudentID
    WHERE o.BatchID = BatchID AND (IFNULL(CourseID, 0) = 0 OR o.CourseID = CourseID)
      AND o.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherID)
      AND (IFNULL(UserInfo, '') = '' OR IFNULL(UserQueryType, 0) NOT IN (1, 2)
        OR (UserQueryType = 1 AND o.StudentCode LIKE CONCAT(UserInfo, '%'))
        OR (UserQueryType = 2 AND u.RealName LIKE CONCAT('%', UserInfo, '%')));
  CALL Site_PagedList('(SELECT o.BatchID, o.CourseID, co.CourseName, o.StudentCode, u.RealName AS StudentName,
    ss.LcenterCode AS LCenterCode, o.Score, o.ImportTime FROM pts_OtherScores k
    INNER JOIN tb_r_PtStudentScoreOther o ON o.BatchID = k.BatchID AND o.CourseID = k.CourseID AND o.StudentCode = k.StudentCode
    LEFT JOIN tb_e_Course co ON co.CourseID = o.CourseID LEFT JOIN tb_e_StudentSchoolInfo ss ON ss.StudentCode = o.StudentCode
    LEFT JOIN tb_e_UserInfo u ON u.UserID = ss.StudentID) paged', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CourseName, StudentCode'), '',
    ReturnValue);
  DROP TEMPORARY TABLE pts_OtherScores;
END;;

CREATE PROCEDURE Pr_tb_e_PtScoreOther_ImportBatch_Insert(OUT ImportBatchID INT, IN BatchID INT, IN SourceFile VARCHAR(500),
  IN TargetFile VARCHAR(500), IN ImporterID INT, IN ImporterName VARCHAR(50), IN ImportTime DATETIME)
BEGIN
  INSERT INTO tb_e_PtScoreOther_ImportBatch (BatchID, SourceFile, TargetFile, ImporterID, ImporterName, ImportTime)
  VALUES (BatchID, SourceFile, TargetFile, IFNULL(ImporterID, 0), ImporterName, IFNULL(ImportTime, NOW()));
  SET ImportBatchID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_PtScoreOther_ImportData_Insert(IN ImportBatchID INT, IN BatchID VARCHAR(20), IN CourseID VARCHAR(20),
  IN CourseName VARCHAR(100), IN StudentCode VARCHAR(30), IN StudentName VARCHAR(50), IN LCenterCode VARCHAR(20), IN Score VARCHAR(20))
BEGIN
  INSERT INTO tb_e_PtScoreOther_ImportData (ImportBatchID, BatchID, CourseID, CourseName, StudentCode, StudentName, LCenterCode, Score)
  VALUES (ImportBatchID, BatchID, CourseID, CourseName, StudentCode, StudentName, LCenterCode, Score);
END;;

-- 导入一个导入批次的数据：课程须为该教师任教、学员须选了该课程、成绩须为0~100的数；出错的行连同
-- 原因作为结果集返回，ErrorNum为其行数；其余写入实践成绩，CoveredNum为其中覆盖已有成绩的行数，
-- ImportNum为写入的行数
CREATE PROCEDURE Pr_tb_r_PtStudentScoreOther_Import(IN ImportBatchID INT, IN TeacherID INT, OUT ErrorNum INT, OUT CoveredNum INT,
  OUT ImportNum INT)
BEGIN
  DECLARE batchId INT DEFAULT (SELECT ib.BatchID FROM tb_e_PtScoreOther_ImportBatch ib WHERE ib.ImportBatchID = ImportBatchID);
  DROP TEMPORARY TABLE IF EXISTS PtScoreOther_Checked;
  CREATE TEMPORARY TABLE PtScoreOther_Checked AS
    SELECT d.ImportDataID, d.CourseID, d.CourseName, d.StudentCode, d.StudentName, d.LCenterCode, d.Score,
      CASE WHEN d.CourseID NOT REGEXP '^[0-9]+$' THEN '课程编号错误'
        WHEN NOT EXISTS (SELECT 1 FROM TeacherCourse tc WHERE tc.TeacherID = TeacherID AND tc.CourseID = CAST(d.CourseID AS INT))
          THEN '不是您任教的课程'
        WHEN NOT EXISTS (SELECT 1 FROM StudentCourse sc WHERE sc.StudentCode = d.StudentCode AND sc.CourseID = CAST(d.CourseID AS INT))
          THEN '学员没有选该课程'
        WHEN d.Score NOT REGEXP '^[0-9]+(\\.[0-9]+)?$' OR CAST(d.Score AS DECIMAL(7,2)) > 100 THEN '成绩错误'
        ELSE NULL END AS ErrorReason
    FROM tb_e_PtScoreOther_ImportData d WHERE d.ImportBatchID = ImportBatchID;
  SELECT COUNT(*) INTO ErrorNum FROM PtScoreOther_Checked c WHERE c.ErrorReason IS NOT NULL;
  SELECT COUNT(*) INTO CoveredNum FROM PtScoreOther_Checked c INNER JOIN tb_r_PtStudentScoreOther o
    ON o.BatchID = batchId AND o.CourseID = CAST(c.CourseID AS INT) AND o.StudentCode = c.StudentCode
  WHERE c.ErrorReason IS NULL;
  INSERT INTO tb_r_PtStudentScoreOther (BatchID, CourseID, StudentCode, Score, ImportBatchID, ImporterID, ImportTime)
    SELECT batchId, CAST(c.CourseID AS INT), c.StudentCode, CAST(c.Score AS DECIMAL(7,2)), ImportBatchID, IFNULL(TeacherID, 0), NOW()
    FROM PtScoreOther_Checked c WHERE c.ErrorReason IS NULL
  ON DUPLICATE KEY UPDATE Score = VALUES(Score), ImportBatchID = VALUES(ImportBatchID), ImporterID = VALUES(ImporterID),
    ImportTime = VALUES(ImportTime);
  SELECT COUNT(*) INTO ImportNum FROM PtScoreOther_Checked c WHERE c.ErrorReason IS NULL;
  SELECT c.CourseID AS 课程编号, c.CourseName AS 课程名称, c.StudentCode AS 报名编号, c.StudentName AS 姓名, c.LCenterCode AS 学习中心,
    c.Score AS 成绩, c.ErrorReason AS 错误原因
  FROM PtScoreOther_Checked c WHERE c.ErrorReason IS NOT NULL ORDER BY c.ImportDataID;
  DROP TEMPORARY TABLE PtScoreOther_Checked;
END;;

DELIMITER ;
