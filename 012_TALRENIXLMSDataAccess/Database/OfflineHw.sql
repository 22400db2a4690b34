-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/OfflineHw: the offline homework
-- that a teacher sets for a course (with an attachment), the record of each student's download,
-- upload and mark, the recruit and exam batches a homework is published to, the score grades,
-- and the messages to the course's students.

-- 离线作业：Status 1启用，-1关闭，0已删除；DownLoadNum、UploadNum、ReadNum为下载、上交、评阅的学生数；
-- TemplateJobID为发布到其他课程时所用的模板作业
CREATE TABLE tb_e_OffLineJob (
  JobID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL,
  JobName VARCHAR(100) NULL,
  JobDescription VARCHAR(1000) NULL,
  JobFileName VARCHAR(200) NULL,
  IsMessage INT NOT NULL DEFAULT 0,
  IsSms INT NOT NULL DEFAULT 0,
  IsEmail INT NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 1,
  DownLoadNum INT NOT NULL DEFAULT 0,
  UploadNum INT NOT NULL DEFAULT 0,
  ReadNum INT NOT NULL DEFAULT 0,
  BeginDate DATETIME NULL,
  EndDate DATETIME NULL,
  IPAddress VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  TeacherID INT NOT NULL DEFAULT 0,
  ScoreTypeCode VARCHAR(8) NULL,
  TemplateJobID INT NULL,
  EvaluatedSubmit INT NOT NULL DEFAULT 0,
  PlatformSubmit INT NOT NULL DEFAULT 1,
  KEY IX_tb_e_OffLineJob_Course (CourseID),
  KEY IX_tb_e_OffLineJob_Template (TemplateJobID)
);

-- 学生作业记录：Status "01"已下载，"02"已上交，"03"已评阅
CREATE TABLE tb_r_StudentJobRecord (
  StudentJobID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30) NULL,
  JobID INT NOT NULL,
  Status VARCHAR(2) NULL,
  UploadFileName VARCHAR(200) NULL,
  MarkFileName VARCHAR(200) NULL,
  Evaluation VARCHAR(2000) NULL,
  TeacherName VARCHAR(20) NULL,
  CanceledTime DATETIME NULL,
  CancleMan VARCHAR(20) NULL,
  EvaluationTimes INT NOT NULL DEFAULT 0,
  EvaluationTime DATETIME NULL,
  UploadTime DATETIME NULL,
  UploadIP VARCHAR(20) NULL,
  UploadTimes INT NOT NULL DEFAULT 0,
  Score DECIMAL(5,1) NULL,
  ScoreTypeCode VARCHAR(8) NULL,
  Remark VARCHAR(500) NULL,
  CreateTime DATETIME NULL,
  StudentDownloadTime DATETIME NULL,
  StudentDownloadTime2 DATETIME NULL,
  OperatingRecords VARCHAR(50) NULL,
  KEY IX_tb_r_StudentJobRecord_Job (JobID, StudentCode),
  KEY IX_tb_r_StudentJobRecord_Student (StudentCode)
);

-- 学生作业的作业名称（学生上交时自己命名）
CREATE TABLE gp_e_StudentJobDetail (
  StudentJobID INT NOT NULL PRIMARY KEY,
  StuJobName VARCHAR(100) NULL
);

-- 学生作业状态
CREATE TABLE tb_b_JobStatus (
  Status VARCHAR(2) NOT NULL PRIMARY KEY,
  StatusDesc VARCHAR(50) NULL
);

-- 成绩类型（百分制等）
CREATE TABLE tb_b_ScoreType (
  ScoreTypeCode VARCHAR(8) NOT NULL PRIMARY KEY,
  ScoreTypeName VARCHAR(50) NULL
);

-- 评阅等级：RecordsRead为1时选中该等级即给RecordsScore分
CREATE TABLE tb_e_OperatingRecords (
  RecordsCode VARCHAR(50) NOT NULL PRIMARY KEY,
  RecordsName VARCHAR(50) NULL,
  RecordsRead INT NOT NULL DEFAULT 0,
  RecordsScore INT NOT NULL DEFAULT 0
);

-- 作业发布到的招生批次（没有时发布给课程的全部学生）
CREATE TABLE tb_r_JobBatch (
  OfflineJobBatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  JobID INT NOT NULL,
  RecruitBatchID INT NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  CreatorID INT NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_tb_r_JobBatch (JobID, RecruitBatchID)
);

-- 作业发布到的考试预约批次
CREATE TABLE tb_r_JobExamBatch (
  OfflineJobExamBatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  JobID INT NOT NULL,
  ExamBatchID INT NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  CreatorID INT NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_tb_r_JobExamBatch (JobID, ExamBatchID)
);

-- 离线作业的提醒：发给每个学生的每条消息。MessageType 1站内信息（同时投递到学生的站内信息），
-- 2短信，3电子邮件；ReceiveAddress为短信的手机号、邮件的地址，短信与邮件在此等候发送
CREATE TABLE OfflineHwMessage (
  OfflineHwMessageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MessageType INT NOT NULL,
  MessageTitle VARCHAR(200) NULL,
  Message TEXT NULL,
  JobID INT NOT NULL,
  CourseID INT NOT NULL,
  TeacherID INT NOT NULL,
  StudentCode VARCHAR(30) NOT NULL,
  StudentID INT NOT NULL,
  ReceiveAddress VARCHAR(40) NULL,
  WebSiteMessageID INT NULL,
  CreateTime DATETIME NOT NULL,
  KEY IX_OfflineHwMessage_Job (JobID)
);

DELIMITER ;;

-- ---------------------------------------------------------------------------------------------
-- 离线作业
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_tb_e_OffLineJob_Insert(OUT JobID INT, IN CourseID INT, IN JobName VARCHAR(100),
  IN JobDescription VARCHAR(1000), IN JobFileName VARCHAR(200), IN IsMessage INT, IN IsSms INT, IN IsEmail INT,
  IN Status INT, IN DownLoadNum INT, IN UploadNum INT, IN ReadNum INT, IN BeginDate DATETIME, IN EndDate DATETIME,
  IN IPAddress VARCHAR(20), IN CreateTime DATETIME, IN TeacherID INT, IN ScoreTypeCode VARCHAR(8),
  IN EvaluatedSubmit INT, IN PlatformSubmit INT)
BEGIN
  INSERT INTO tb_e_OffLineJob (CourseID, JobName, JobDescription, JobFileName, IsMessage, IsSms, IsEmail, Status,
    DownLoadNum, UploadNum, ReadNum, BeginDate, EndDate, IPAddress, CreateTime, TeacherID, ScoreTypeCode,
    EvaluatedSubmit, PlatformSubmit)
  VALUES (CourseID, JobName, JobDescription, JobFileName, IFNULL(IsMessage, 0), IFNULL(IsSms, 0), IFNULL(IsEmail, 0),
    IFNULL(Status, 1), IFNULL(DownLoadNum, 0), IFNULL(UploadNum, 0), IFNULL(ReadNum, 0), BeginDate, EndDate, IPAddress,
    IFNULL(CreateTime, NOW()), IFNULL(TeacherID, 0), ScoreTypeCode, IFNULL(EvaluatedSubmit, 0), IFNULL(PlatformSubmit, 1));
  SET JobID = LAST_INSERT_ID();
END;;

-- 删除作业：作业标为已删除（Status 0），学生的作业记录保留
CREATE PROCEDURE Pr_tb_e_OffLineJob_Delete(IN JobID INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.Status = 0 WHERE J.JobID = JobID;
END;;

-- 修改作业：下载、上交、评阅人数由学生下载、上交和教师评阅时累计，修改作业时不动；没有给出的文字与日期保留原值
CREATE PROCEDURE Pr_tb_e_OffLineJob_Update(IN JobID INT, IN CourseID INT, IN JobName VARCHAR(100),
  IN JobDescription VARCHAR(1000), IN JobFileName VARCHAR(200), IN IsMessage INT, IN IsSms INT, IN IsEmail INT,
  IN Status INT, IN DownLoadNum INT, IN UploadNum INT, IN ReadNum INT, IN BeginDate DATETIME, IN EndDate DATETIME,
  IN IPAddress VARCHAR(20), IN CreateTime DATETIME, IN TeacherID INT, IN ScoreTypeCode VARCHAR(8),
  IN EvaluatedSubmit INT, IN PlatformSubmit INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET
    J.CourseID = IF(IFNULL(CourseID, 0) = 0, J.CourseID, CourseID),
    J.JobName = IFNULL(JobName, J.JobName),
    J.JobDescription = IFNULL(JobDescription, J.JobDescription),
    J.JobFileName = IFNULL(JobFileName, J.JobFileName),
    J.IsMessage = IFNULL(IsMessage, J.IsMessage),
    J.IsSms = IFNULL(IsSms, J.IsSms),
    J.IsEmail = IFNULL(IsEmail, J.IsEmail),
    J.Status = IFNULL(Status, J.Status),
    J.BeginDate = IFNULL(BeginDate, J.BeginDate),
    J.EndDate = IFNULL(EndDate, J.EndDate),
    J.IPAddress = IFNULL(IPAddress, J.IPAddress),
    J.CreateTime = IFNULL(CreateTime, J.CreateTime),
    J.TeacherID = IF(IFNULL(TeacherID, 0) = 0, J.TeacherID, TeacherID),
    J.ScoreTypeCode = IFNULL(ScoreTypeCode, J.ScoreTypeCode),
    J.EvaluatedSubmit = IFNULL(EvaluatedSubmit, J.EvaluatedSubmit),
    J.PlatformSubmit = IFNULL(PlatformSubmit, J.PlatformSubmit)
  WHERE J.JobID = JobID;
END;;

CREATE PROCEDURE Pr_tb_e_OffLineJob_GetByPK(IN JobID INT)
BEGIN
  SELECT J.* FROM tb_e_OffLineJob J WHERE J.JobID = JobID;
END;;

-- 学生第一次下载作业：下载人数加一
CREATE PROCEDURE Pr_tb_e_OffLineJob_StudentDownload(IN JobID INT, IN StudentCode VARCHAR(30))
BEGIN
  UPDATE tb_e_OffLineJob J SET J.DownLoadNum = J.DownLoadNum + 1 WHERE J.JobID = JobID;
END;;

-- 学生第一次上交作业：上交人数加一
CREATE PROCEDURE Pr_tb_e_OffLineJob_StudentSubmit(IN JobID INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.UploadNum = J.UploadNum + 1 WHERE J.JobID = JobID;
END;;

-- 教师第一次评阅一个学生的作业：评阅人数加一
CREATE PROCEDURE Pr_tb_e_OffLineJob_TeacherMark(IN JobID INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.ReadNum = J.ReadNum + 1 WHERE J.JobID = JobID;
END;;

-- 课程的作业（已删除的除外）。EndDateQueryType：1未截止，2已截止，其他全部；
-- DownloadSubmitQueryType：1无人下载，2有下载无上交，3有上交，其他全部
CREATE PROCEDURE Pr_tb_e_OffLineJob_GetPagedListByCourse(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN CourseId INT, IN EndDateQueryType INT, IN DownloadSubmitQueryType INT,
  OUT ReturnValue INT)
BEGIN
  CALL Pr_tb_e_OffLineJob_GetPagedListByCourseCyriFen(StartRowIndex, MaximumRows, SortExpression, CourseId, 0,
    EndDateQueryType, DownloadSubmitQueryType, ReturnValue);
END;;

-- 同上，TeacherId不为0时只列该教师布置的作业
CREATE PROCEDURE Pr_tb_e_OffLineJob_GetPagedListByCourseCyriFen(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN CourseId INT, IN TeacherId INT, IN EndDateQueryType INT,
  IN DownloadSubmitQueryType INT, OUT ReturnValue INT)
BEGIN
  DECLARE w TEXT DEFAULT ' FROM tb_e_OffLineJob WHERE Status <> 0 AND CourseID = ? AND (? = 0 OR TeacherID = ?)
    AND (? NOT IN (1, 2) OR (? = 1 AND EndDate >= NOW()) OR (? = 2 AND EndDate < NOW()))
    AND (? NOT IN (1, 2, 3) OR (? = 1 AND DownLoadNum = 0) OR (? = 2 AND DownLoadNum > 0 AND UploadNum = 0)
      OR (? = 3 AND UploadNum > 0))';
  DECLARE t INT DEFAULT IFNULL(TeacherId, 0);
  DECLARE e INT DEFAULT IFNULL(EndDateQueryType, 0);
  DECLARE d INT DEFAULT IFNULL(DownloadSubmitQueryType, 0);
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total', w);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING CourseId, t, t, e, e, e, d, d, d, d;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT *', w, ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'JobID DESC', SortExpression),
    ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING CourseId, t, t, e, e, e, d, d, d, d, StartRowIndex, MaximumRows;
  DEALLOCATE PREPARE s;
END;;

-- 教师可以发布模板作业的课程：教师任教且还没有该模板作业的课程，院校与课程名称可选
CREATE PROCEDURE Pr_tb_e_OfflineJOb_GetTeacherCourseListAll(IN TeacherID INT, IN UniversityCode VARCHAR(5),
  IN CourseName VARCHAR(100), IN TemplateJobID INT)
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, U.UniversityName
  FROM TeacherCourse T
    INNER JOIN tb_e_Course C ON C.CourseID = T.CourseID
    LEFT JOIN tb_e_University U ON U.UniversityCode = C.UniversityCode
  WHERE T.TeacherID = TeacherID
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR C.UniversityCode = UniversityCode)
    AND (IFNULL(CourseName, '') = '' OR C.CourseName LIKE CONCAT('%', CourseName, '%'))
    AND NOT EXISTS (SELECT 1 FROM tb_e_OffLineJob J WHERE J.CourseID = C.CourseID AND J.Status <> 0
      AND (J.JobID = TemplateJobID OR J.TemplateJobID = TemplateJobID))
  ORDER BY C.CourseName;
END;;

-- 由模板作业发布出的课程作业（含模板作业本身）；Authorized为1时只列该教师任教的课程
CREATE PROCEDURE Pr_tb_e_OffLineJob_GetListByTemplateJobID(IN TemplateJobID INT, IN TeacherID INT, IN Authorized INT)
BEGIN
  SELECT J.JobID, J.CourseID, C.CourseName, C.UniversityCode, J.JobName, J.BeginDate, J.EndDate, J.Status,
    J.DownLoadNum, J.UploadNum, J.ReadNum
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
  WHERE (J.JobID = TemplateJobID OR J.TemplateJobID = TemplateJobID) AND J.Status <> 0
    AND (IFNULL(Authorized, 0) <> 1
      OR EXISTS (SELECT 1 FROM TeacherCourse T WHERE T.TeacherID = TeacherID AND T.CourseID = J.CourseID))
  ORDER BY C.CourseName;
END;;

-- 把模板作业发布到一门课程：复制模板作业（计数清零），TemplateJobID指向模板
CREATE PROCEDURE Pr_tb_e_OffLineJob_CoursePromulgate(IN CourseID INT, IN TemplateJobID INT)
BEGIN
  INSERT INTO tb_e_OffLineJob (CourseID, JobName, JobDescription, JobFileName, IsMessage, IsSms, IsEmail, Status,
    BeginDate, EndDate, IPAddress, CreateTime, TeacherID, ScoreTypeCode, TemplateJobID, EvaluatedSubmit, PlatformSubmit)
  SELECT CourseID, J.JobName, J.JobDescription, J.JobFileName, J.IsMessage, J.IsSms, J.IsEmail, J.Status,
    J.BeginDate, J.EndDate, J.IPAddress, J.CreateTime, J.TeacherID, J.ScoreTypeCode, J.JobID, J.EvaluatedSubmit,
    J.PlatformSubmit
  FROM tb_e_OffLineJob J
  WHERE J.JobID = TemplateJobID
    AND NOT EXISTS (SELECT 1 FROM tb_e_OffLineJob O WHERE O.CourseID = CourseID AND O.TemplateJobID = TemplateJobID
      AND O.Status <> 0);
END;;

-- 教师任教课程中、开始时间在StartDate与EndDate之间、状态为Status的作业，供批量启用/关闭与改时间；
-- UniversityCode为"-1"时不限院校
CREATE PROCEDURE Pr_tb_e_OffLineJob_ChangeStateList(IN TeacherID INT, IN Status INT, IN UniversityCode VARCHAR(50),
  IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
  SELECT J.JobID, J.JobName, C.CourseName, J.BeginDate AS BeginTime, J.EndDate AS EndTime, J.Status
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
  WHERE J.Status = Status
    AND J.CourseID IN (SELECT T.CourseID FROM TeacherCourse T WHERE T.TeacherID = TeacherID)
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR C.UniversityCode = UniversityCode)
    AND J.BeginDate BETWEEN StartDate AND EndDate
  ORDER BY C.CourseName, J.JobID;
END;;

-- 批量改变作业状态：JobIDList为逗号分隔的作业编号
CREATE PROCEDURE Pr_tb_e_OffLineJob_ChangeState(IN Status INT, IN JobIDList TEXT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.Status = Status
  WHERE J.Status <> 0 AND FIND_IN_SET(J.JobID, REPLACE(JobIDList, ' ', '')) > 0;
END;;

-- 批量修改开始时间：只改该教师任教课程中截止时间晚于新开始时间的作业
CREATE PROCEDURE Pr_tb_e_OffLineJob_ModBeginTimeBatch(IN OptionString TEXT, IN ModBeginTime DATETIME, IN TeacherID INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.BeginDate = ModBeginTime
  WHERE FIND_IN_SET(J.JobID, REPLACE(OptionString, ' ', '')) > 0 AND ModBeginTime < J.EndDate
    AND J.CourseID IN (SELECT T.CourseID FROM TeacherCourse T WHERE T.TeacherID = TeacherID);
END;;

-- 批量修改截止时间
CREATE PROCEDURE Pr_tb_e_OffLineJob_ModEndTimeBatch(IN OptionString TEXT, IN ModEndTime DATETIME, IN TeacherID INT)
BEGIN
  UPDATE tb_e_OffLineJob J SET J.EndDate = ModEndTime
  WHERE FIND_IN_SET(J.JobID, REPLACE(OptionString, ' ', '')) > 0 AND ModEndTime > J.BeginDate
    AND J.CourseID IN (SELECT T.CourseID FROM TeacherCourse T WHERE T.TeacherID = TeacherID);
END;;

-- 批量修改开始时间时改不了的作业：截止时间不晚于新开始时间
CREATE PROCEDURE Pr_tb_e_OffLineJob_ModBeginTimeBatchMistake(IN OptionString TEXT, IN ModBeginTime DATETIME)
BEGIN
  SELECT J.JobID, C.CourseName, J.JobName, J.BeginDate AS BeginTime, J.EndDate AS EndTime
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
  WHERE FIND_IN_SET(J.JobID, REPLACE(OptionString, ' ', '')) > 0 AND J.EndDate <= ModBeginTime
  ORDER BY C.CourseName;
END;;

-- ---------------------------------------------------------------------------------------------
-- 学生作业记录
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_tb_r_StudentJobRecord_Insert(OUT StudentJobID INT, IN StudentCode VARCHAR(30), IN JobID INT,
  IN Status VARCHAR(2), IN UploadFileName VARCHAR(200), IN MarkFileName VARCHAR(200), IN Evaluation VARCHAR(2000),
  IN TeacherName VARCHAR(20), IN CanceledTime DATETIME, IN CancleMan VARCHAR(20), IN EvaluationTimes INT,
  IN EvaluationTime DATETIME, IN UploadTime DATETIME, IN UploadIP VARCHAR(20), IN UploadTimes INT,
  IN Score DECIMAL(5,1), IN ScoreTypeCode VARCHAR(8), IN Remark VARCHAR(500), IN CreateTime DATETIME,
  IN StudentDownloadTime DATETIME, IN StudentDownloadTime2 DATETIME, IN OperatingRecords VARCHAR(50))
BEGIN
  INSERT INTO tb_r_StudentJobRecord (StudentCode, JobID, Status, UploadFileName, MarkFileName, Evaluation, TeacherName,
    CanceledTime, CancleMan, EvaluationTimes, EvaluationTime, UploadTime, UploadIP, UploadTimes, Score, ScoreTypeCode,
    Remark, CreateTime, StudentDownloadTime, StudentDownloadTime2, OperatingRecords)
  VALUES (StudentCode, JobID, Status, UploadFileName, MarkFileName, Evaluation, TeacherName, CanceledTime, CancleMan,
    IFNULL(EvaluationTimes, 0), EvaluationTime, UploadTime, UploadIP, IFNULL(UploadTimes, 0), Score, ScoreTypeCode,
    Remark, IFNULL(CreateTime, NOW()), StudentDownloadTime, StudentDownloadTime2, OperatingRecords);
  SET StudentJobID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_StudentJobRecord_Delete(IN StudentJobID INT)
BEGIN
  DELETE FROM gp_e_StudentJobDetail WHERE gp_e_StudentJobDetail.StudentJobID = StudentJobID;
  DELETE FROM tb_r_StudentJobRecord WHERE tb_r_StudentJobRecord.StudentJobID = StudentJobID;
END;;

-- 保存学生作业记录：评阅页只交回它显示的字段，没有给出的文字与时间保留原值
CREATE PROCEDURE Pr_tb_r_StudentJobRecord_Update(IN StudentJobID INT, IN StudentCode VARCHAR(30), IN JobID INT,
  IN Status VARCHAR(2), IN UploadFileName VARCHAR(200), IN MarkFileName VARCHAR(200), IN Evaluation VARCHAR(2000),
  IN TeacherName VARCHAR(20), IN CanceledTime DATETIME, IN CancleMan VARCHAR(20), IN EvaluationTimes INT,
  IN EvaluationTime DATETIME, IN UploadTime DATETIME, IN UploadIP VARCHAR(20), IN UploadTimes INT,
  IN Score DECIMAL(5,1), IN ScoreTypeCode VARCHAR(8), IN Remark VARCHAR(500), IN CreateTime DATETIME,
  IN StudentDownloadTime DATETIME, IN StudentDownloadTime2 DATETIME, IN OperatingRecords VARCHAR(50))
BEGIN
  UPDATE tb_r_StudentJobRecord R SET
    R.StudentCode = IFNULL(StudentCode, R.StudentCode),
    R.JobID = IF(IFNULL(JobID, 0) = 0, R.JobID, JobID),
    R.Status = IFNULL(Status, R.Status),
    R.UploadFileName = IFNULL(UploadFileName, R.UploadFileName),
    R.MarkFileName = IFNULL(MarkFileName, R.MarkFileName),
    R.Evaluation = IFNULL(Evaluation, R.Evaluation),
    R.TeacherName = IFNULL(TeacherName, R.TeacherName),
    R.CanceledTime = IFNULL(CanceledTime, R.CanceledTime),
    R.CancleMan = IFNULL(CancleMan, R.CancleMan),
    R.EvaluationTimes = GREATEST(IFNULL(EvaluationTimes, 0), R.EvaluationTimes),
    R.EvaluationTime = IFNULL(EvaluationTime, R.EvaluationTime),
    R.UploadTime = IFNULL(UploadTime, R.UploadTime),
    R.UploadIP = IFNULL(UploadIP, R.UploadIP),
    R.UploadTimes = GREATEST(IFNULL(UploadTimes, 0), R.UploadTimes),
    R.Score = IFNULL(Score, R.Score),
    R.ScoreTypeCode = IFNULL(ScoreTypeCode, R.ScoreTypeCode),
    R.Remark = IFNULL(Remark, R.Remark),
    R.CreateTime = IFNULL(CreateTime, R.CreateTime),
    R.StudentDownloadTime = IFNULL(StudentDownloadTime, R.StudentDownloadTime),
    R.StudentDownloadTime2 = IFNULL(StudentDownloadTime2, R.StudentDownloadTime2),
    R.OperatingRecords = IFNULL(OperatingRecords, R.OperatingRecords)
  WHERE R.StudentJobID = StudentJobID;
END;;

-- 批量评分
CREATE PROCEDURE Pr_tb_r_StudentJobRecord_MarkScore(IN StudentJobID INT, IN Score DECIMAL(5,1), IN Status VARCHAR(2),
  IN TeacherName VARCHAR(20), IN EvaluationTimes INT, IN EvaluationTime DATETIME, IN OperatingRecords VARCHAR(50))
BEGIN
  UPDATE tb_r_StudentJobRecord R SET R.Score = Score, R.Status = IFNULL(Status, R.Status),
    R.TeacherName = TeacherName, R.EvaluationTimes = IFNULL(EvaluationTimes, R.EvaluationTimes),
    R.EvaluationTime = IFNULL(EvaluationTime, NOW()), R.OperatingRecords = OperatingRecords
  WHERE R.StudentJobID = StudentJobID;
END;;

CREATE PROCEDURE Pr_tb_r_StudentJobRecord_GetByPK(IN StudentJobID INT)
BEGIN
  SELECT R.* FROM tb_r_StudentJobRecord R WHERE R.StudentJobID = StudentJobID;
END;;

-- 按学号评阅一个学生的作业（导入成绩时用）：没有上交的作业时在errorMessage中说明
CREATE PROCEDURE Pr_tb_r_StudentJobRecord_EvaluationUpdate(IN JobID INT, IN StudentCode VARCHAR(30),
  IN Evaluation VARCHAR(2000), IN Score DECIMAL(5,1), IN Remark VARCHAR(500), IN OperatingRecords VARCHAR(50),
  OUT errorMessage VARCHAR(100), IN TeacherName VARCHAR(20))
BEGIN
  DECLARE id INT;
  DECLARE times INT;
  SELECT R.StudentJobID, R.EvaluationTimes INTO id, times FROM tb_r_StudentJobRecord R
  WHERE R.JobID = JobID AND R.StudentCode = StudentCode ORDER BY R.StudentJobID DESC LIMIT 1;
  IF id IS NULL THEN
    SET errorMessage = CONCAT(StudentCode, '没有这份作业的记录');
  ELSEIF NOT EXISTS (SELECT 1 FROM tb_r_StudentJobRecord R WHERE R.StudentJobID = id AND R.Status IN ('02', '03')) THEN
    SET errorMessage = CONCAT(StudentCode, '还没有上交作业');
  ELSE
    UPDATE tb_r_StudentJobRecord R SET R.Evaluation = Evaluation, R.Score = Score, R.Remark = Remark,
      R.OperatingRecords = OperatingRecords, R.TeacherName = TeacherName, R.Status = '03',
      R.EvaluationTimes = R.EvaluationTimes + 1, R.EvaluationTime = NOW()
    WHERE R.StudentJobID = id;
    IF times = 0 THEN
      UPDATE tb_e_OffLineJob J SET J.ReadNum = J.ReadNum + 1 WHERE J.JobID = JobID;
    END IF;
    SET errorMessage = '';
  END IF;
END;;

-- 作业与学生作业记录合成一行（HomeworkForStudent）的列
CREATE VIEW vw_OffLineHomeworkForStudent AS
  SELECT J.JobID AS Job_JobID, J.CourseID, J.JobName, J.JobDescription, J.JobFileName, J.IsMessage, J.IsSms, J.IsEmail,
    J.Status AS Job_Status, J.DownLoadNum, J.UploadNum, J.ReadNum, J.BeginDate, J.EndDate, J.IPAddress,
    J.CreateTime AS Job_CreateTime, J.TeacherID, J.ScoreTypeCode AS Job_ScoreTypeCode, J.TemplateJobID,
    J.EvaluatedSubmit, J.PlatformSubmit
  FROM tb_e_OffLineJob J;;

-- 一个学生在一门课程上的作业（已开始、启用的作业，作业发布到招生批次时只列该生批次的），带该生的作业记录
CREATE PROCEDURE Pr_StudentHomework_GetByCourseAndStudent(IN CourseID INT, IN StudentCode VARCHAR(30))
BEGIN
  CALL Pr_StudentHomework_GetByCourseAndStudentCyriFen(CourseID, StudentCode, 0);
END;;

-- 同上；JobType 1只列未截止的作业，2只列已截止的作业，其他全部
CREATE PROCEDURE Pr_StudentHomework_GetByCourseAndStudentCyriFen(IN CourseID INT, IN StudentCode VARCHAR(30), IN JobType INT)
BEGIN
  SELECT V.*, R.StudentJobID, D.StudentJobID AS StudentJobIDDetail, D.StuJobName, R.StudentCode,
    R.JobID AS StudentJob_JobID, R.Status AS StudentJob_Status, R.UploadFileName, R.MarkFileName, R.Evaluation,
    R.TeacherName, R.CanceledTime, R.CancleMan, R.EvaluationTimes, R.EvaluationTime, R.UploadTime, R.UploadIP,
    R.UploadTimes, R.Score, R.ScoreTypeCode AS StudentJob_ScoreTypeCode, R.Remark, R.CreateTime AS StudentJob_CreateTime,
    R.StudentDownloadTime, R.StudentDownloadTime2, R.OperatingRecords
  FROM vw_OffLineHomeworkForStudent V
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = V.Job_JobID AND R.StudentCode = StudentCode
    LEFT JOIN gp_e_StudentJobDetail D ON D.StudentJobID = R.StudentJobID
  WHERE V.CourseID = CourseID AND V.Job_Status = 1 AND V.BeginDate <= NOW()
    AND (IFNULL(JobType, 0) NOT IN (1, 2) OR (JobType = 1 AND V.EndDate >= NOW()) OR (JobType = 2 AND V.EndDate < NOW()))
    AND (NOT EXISTS (SELECT 1 FROM tb_r_JobBatch B WHERE B.JobID = V.Job_JobID)
      OR EXISTS (SELECT 1 FROM tb_r_JobBatch B INNER JOIN tb_e_StudentSchoolInfo S ON S.RecruitBatchID = B.RecruitBatchID
        WHERE B.JobID = V.Job_JobID AND S.StudentCode = StudentCode))
  ORDER BY V.EndDate DESC, V.Job_JobID DESC;
END;;

-- 一份作业与学生的作业记录（没有记录时记录的列为空）
CREATE PROCEDURE Pr_StudentHomework_GetByJobAndStudent(IN JobID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT V.*, R.StudentJobID, D.StudentJobID AS StudentJobIDDetail, D.StuJobName, R.StudentCode,
    R.JobID AS StudentJob_JobID, R.Status AS StudentJob_Status, R.UploadFileName, R.MarkFileName, R.Evaluation,
    R.TeacherName, R.CanceledTime, R.CancleMan, R.EvaluationTimes, R.EvaluationTime, R.UploadTime, R.UploadIP,
    R.UploadTimes, R.Score, R.ScoreTypeCode AS StudentJob_ScoreTypeCode, R.Remark, R.CreateTime AS StudentJob_CreateTime,
    R.StudentDownloadTime, R.StudentDownloadTime2, R.OperatingRecords
  FROM vw_OffLineHomeworkForStudent V
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = V.Job_JobID AND R.StudentCode = StudentCode
    LEFT JOIN gp_e_StudentJobDetail D ON D.StudentJobID = R.StudentJobID
  WHERE V.Job_JobID = JobID
  ORDER BY R.StudentJobID DESC
  LIMIT 1;
END;;

-- 学生所学课程中正在进行（已开始未截止、启用）而该生还没有上交的作业
CREATE PROCEDURE Pr_StudentHomework_GetUnsubmitedJobList(IN StudentCode VARCHAR(30))
BEGIN
  SELECT V.*, R.StudentJobID, D.StudentJobID AS StudentJobIDDetail, D.StuJobName, R.StudentCode,
    R.JobID AS StudentJob_JobID, R.Status AS StudentJob_Status, R.UploadFileName, R.MarkFileName, R.Evaluation,
    R.TeacherName, R.CanceledTime, R.CancleMan, R.EvaluationTimes, R.EvaluationTime, R.UploadTime, R.UploadIP,
    R.UploadTimes, R.Score, R.ScoreTypeCode AS StudentJob_ScoreTypeCode, R.Remark, R.CreateTime AS StudentJob_CreateTime,
    R.StudentDownloadTime, R.StudentDownloadTime2, R.OperatingRecords
  FROM vw_OffLineHomeworkForStudent V
    INNER JOIN StudentCourse SC ON SC.CourseID = V.CourseID AND SC.StudentCode = StudentCode AND SC.StatusCode = 1
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = V.Job_JobID AND R.StudentCode = StudentCode
    LEFT JOIN gp_e_StudentJobDetail D ON D.StudentJobID = R.StudentJobID
  WHERE V.Job_Status = 1 AND NOW() BETWEEN V.BeginDate AND V.EndDate AND IFNULL(R.Status, '00') NOT IN ('02', '03')
    AND (NOT EXISTS (SELECT 1 FROM tb_r_JobBatch B WHERE B.JobID = V.Job_JobID)
      OR EXISTS (SELECT 1 FROM tb_r_JobBatch B INNER JOIN tb_e_StudentSchoolInfo S ON S.RecruitBatchID = B.RecruitBatchID
        WHERE B.JobID = V.Job_JobID AND S.StudentCode = StudentCode))
  ORDER BY V.EndDate;
END;;

CREATE PROCEDURE Pr_StudentHomework_GetUnsubmitedJobCount(IN StudentCode VARCHAR(30), OUT JobCount INT)
BEGIN
  SELECT COUNT(*) INTO JobCount
  FROM tb_e_OffLineJob J
    INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID AND SC.StudentCode = StudentCode AND SC.StatusCode = 1
  WHERE J.Status = 1 AND NOW() BETWEEN J.BeginDate AND J.EndDate
    AND NOT EXISTS (SELECT 1 FROM tb_r_StudentJobRecord R WHERE R.JobID = J.JobID AND R.StudentCode = StudentCode
      AND R.Status IN ('02', '03'))
    AND (NOT EXISTS (SELECT 1 FROM tb_r_JobBatch B WHERE B.JobID = J.JobID)
      OR EXISTS (SELECT 1 FROM tb_r_JobBatch B INNER JOIN tb_e_StudentSchoolInfo S ON S.RecruitBatchID = B.RecruitBatchID
        WHERE B.JobID = J.JobID AND S.StudentCode = StudentCode));
END;;

-- 评阅用的学生列表：课程的学生与其作业记录。DownloadSubmitMarkQueryType：1未下载，2已下载未提交，
-- 3已提交未评分，4已评分；UserQueryType 1按用户名、2按姓名匹配UserInfo（已带%）；学习中心按名称包含、按代码相等
CREATE PROCEDURE Pr_StudentHomework_GetPagedListByHomeworkAndUser(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN HomeworkId INT, IN DownloadSubmitMarkQueryType INT, IN UserQueryType INT,
  IN UserInfo VARCHAR(20), IN LcenterName VARCHAR(200), IN LcenterCode VARCHAR(10), IN TeacherID INT,
  OUT ReturnValue INT)
BEGIN
  CALL Pr_StudentHomework_GetPagedList(StartRowIndex, MaximumRows, SortExpression, HomeworkId,
    DownloadSubmitMarkQueryType, UserQueryType, UserInfo, LcenterName, LcenterCode, NULL, NULL, NULL, ReturnValue);
END;;

-- 同上，按招生批次、层次、专业（逗号分隔的编号，空为全部）
CREATE PROCEDURE Pr_StudentHomework_GetPagedListBySpeciality(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN HomeworkId INT, IN DownloadSubmitMarkQueryType INT, IN UserQueryType INT,
  IN UserInfo VARCHAR(20), IN RecruitBatchID TEXT, IN LevelID TEXT, IN SpecialityID TEXT, IN TeacherID INT,
  OUT ReturnValue INT)
BEGIN
  CALL Pr_StudentHomework_GetPagedList(StartRowIndex, MaximumRows, SortExpression, HomeworkId,
    DownloadSubmitMarkQueryType, UserQueryType, UserInfo, NULL, NULL, RecruitBatchID, LevelID, SpecialityID, ReturnValue);
END;;

CREATE PROCEDURE Pr_StudentHomework_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN HomeworkId INT, IN QueryType INT, IN UserQueryType INT,
  IN UserInfo VARCHAR(20), IN LcenterName VARCHAR(200), IN LcenterCode VARCHAR(10), IN RecruitBatchIDs TEXT,
  IN LevelIDs TEXT, IN SpecialityIDs TEXT, OUT ReturnValue INT)
BEGIN
  DECLARE w TEXT DEFAULT ' FROM tb_e_OffLineJob J
    INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    LEFT JOIN tb_e_RecruitBatch B ON B.RecruitBatchID = S.RecruitBatchID
    LEFT JOIN tb_e_Level LV ON LV.LevelID = S.LevelID
    LEFT JOIN tb_e_Speciality SP ON SP.SpecialityID = S.SpecialityID
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = J.JobID AND R.StudentCode = SC.StudentCode
    LEFT JOIN tb_e_OperatingRecords O ON O.RecordsCode = R.OperatingRecords
    WHERE J.JobID = ?
      AND (? NOT IN (1, 2, 3, 4) OR (? = 1 AND R.StudentDownloadTime IS NULL AND IFNULL(R.Status, ''00'') = ''00'')
        OR (? = 2 AND R.Status = ''01'') OR (? = 3 AND R.Status = ''02'') OR (? = 4 AND R.Status = ''03''))
      AND (? NOT IN (1, 2) OR (? = 1 AND U.LoginName LIKE ?) OR (? = 2 AND U.RealName LIKE ?))
      AND (? = '''' OR L.LcenterName LIKE CONCAT(''%'', ?, ''%''))
      AND (? = '''' OR S.LcenterCode = ?)
      AND (? = '''' OR FIND_IN_SET(S.RecruitBatchID, ?) > 0)
      AND (? = '''' OR FIND_IN_SET(S.LevelID, ?) > 0)
      AND (? = '''' OR FIND_IN_SET(S.SpecialityID, ?) > 0)';
  DECLARE q INT DEFAULT IFNULL(QueryType, 0);
  DECLARE uq INT DEFAULT IFNULL(UserQueryType, 0);
  DECLARE ui VARCHAR(40) DEFAULT IFNULL(UserInfo, '');
  DECLARE ln VARCHAR(200) DEFAULT IFNULL(LcenterName, '');
  DECLARE lc VARCHAR(10) DEFAULT IFNULL(LcenterCode, '');
  DECLARE rb TEXT DEFAULT REPLACE(IFNULL(RecruitBatchIDs, ''), ' ', '');
  DECLARE lv TEXT DEFAULT REPLACE(IFNULL(LevelIDs, ''), ' ', '');
  DECLARE sp TEXT DEFAULT REPLACE(IFNULL(SpecialityIDs, ''), ' ', '');
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total', w);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING HomeworkId, q, q, q, q, q, uq, uq, ui, uq, ui, ln, ln, lc, lc, rb, rb, lv, lv, sp, sp;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT SC.StudentCode, U.LoginName, U.RealName, S.LcenterCode, L.LcenterName, S.UniversityCode,
      S.UniversityStuNo, R.StudentJobID, R.Status, R.StudentDownloadTime, R.UploadTime, IFNULL(R.EvaluationTimes, 0) AS EvaluationTimes,
      R.EvaluationTime, R.Score, R.UploadFileName, O.RecordsName, R.Evaluation, R.Remark, B.BatchCode, LV.LevelName,
      SP.SpecialityName', w, ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'SC.StudentCode', SortExpression),
    ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING HomeworkId, q, q, q, q, q, uq, uq, ui, uq, ui, ln, ln, lc, lc, rb, rb, lv, lv, sp, sp,
    StartRowIndex, MaximumRows;
  DEALLOCATE PREPARE s;
END;;

-- ---------------------------------------------------------------------------------------------
-- 统计
-- ---------------------------------------------------------------------------------------------

-- 成绩分段：每段的评阅人数与占已评阅人数的百分比
CREATE PROCEDURE Pr_OfflineHwStatistic_HwScoreRank(IN JobID INT)
BEGIN
  DECLARE total INT;
  SELECT COUNT(*) INTO total FROM tb_r_StudentJobRecord R WHERE R.JobID = JobID AND R.Status = '03' AND R.Score IS NOT NULL;
  SELECT K.ScoreRank, CAST(COUNT(R.StudentJobID) AS INT) AS StudentCount,
    CAST(IF(total = 0, 0, ROUND(COUNT(R.StudentJobID) * 100 / total)) AS INT) AS RankPercent
  FROM (SELECT 1 AS RankNo, '90-100' AS ScoreRank, 90 AS Low, 1000 AS High
        UNION ALL SELECT 2, '80-89', 80, 90 UNION ALL SELECT 3, '70-79', 70, 80
        UNION ALL SELECT 4, '60-69', 60, 70 UNION ALL SELECT 5, '0-59', -1000, 60) K
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = JobID AND R.Status = '03' AND R.Score >= K.Low AND R.Score < K.High
  GROUP BY K.RankNo, K.ScoreRank
  ORDER BY K.RankNo;
END;;

-- 课程离线作业统计：教师任教的课程（TeacherId为0时不限）中、布置时间在区间内（最小日期为不限）的作业，
-- Status为作业状态（-2为全部）；每份作业的学生数、下载、上交、评阅人数
CREATE PROCEDURE Pr_OffLineHwStatistic_CourseStat(IN UniversityCode VARCHAR(5), IN TeacherId INT, IN CourseId INT,
  IN Status INT, IN DateBegin DATETIME, IN DateEnd DATETIME)
BEGIN
  SELECT C.CourseID, C.CourseName, C.UniversityCode, J.JobID, J.JobName, J.BeginDate, J.EndDate, J.Status,
    (SELECT COUNT(*) FROM StudentCourse SC WHERE SC.CourseID = C.CourseID) AS StudentCount,
    J.DownLoadNum, J.UploadNum, J.ReadNum
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
  WHERE J.Status <> 0
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR C.UniversityCode = UniversityCode)
    AND (IFNULL(TeacherId, 0) = 0 OR EXISTS (SELECT 1 FROM TeacherCourse T WHERE T.TeacherID = TeacherId AND T.CourseID = C.CourseID))
    AND (IFNULL(CourseId, 0) <= 0 OR C.CourseID = CourseId)
    AND (IFNULL(Status, -2) = -2 OR J.Status = Status)
    AND (DateBegin IS NULL OR YEAR(DateBegin) <= 1753 OR J.CreateTime >= DateBegin)
    AND (DateEnd IS NULL OR YEAR(DateEnd) <= 1753 OR J.CreateTime <= DateEnd)
  ORDER BY C.CourseName, J.JobID;
END;;

-- 学生上交情况：同上的作业与课程学生，SubmitStatus 1已上交，2未上交，其他全部；分页，总数为返回值
CREATE PROCEDURE Pr_OffLineHwStatistic_Get_Submit(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN UniversityCode VARCHAR(5), IN TeacherId INT, IN CourseId INT, IN Status INT,
  IN DateBegin DATETIME, IN DateEnd DATETIME, IN SubmitStatus INT, OUT ReturnValue INT)
BEGIN
  DECLARE w TEXT DEFAULT ' FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = J.JobID AND R.StudentCode = SC.StudentCode
    WHERE J.Status <> 0 AND (? IN ('''', ''-1'') OR C.UniversityCode = ?)
      AND (? = 0 OR EXISTS (SELECT 1 FROM TeacherCourse T WHERE T.TeacherID = ? AND T.CourseID = C.CourseID))
      AND (? <= 0 OR C.CourseID = ?) AND (? = -2 OR J.Status = ?)
      AND (YEAR(?) <= 1753 OR J.CreateTime >= ?) AND (YEAR(?) <= 1753 OR J.CreateTime <= ?)
      AND (? NOT IN (1, 2) OR (? = 1 AND R.Status IN (''02'', ''03'')) OR (? = 2 AND IFNULL(R.Status, ''00'') NOT IN (''02'', ''03'')))';
  DECLARE u VARCHAR(5) DEFAULT IFNULL(UniversityCode, '');
  DECLARE t INT DEFAULT IFNULL(TeacherId, 0);
  DECLARE c INT DEFAULT IFNULL(CourseId, 0);
  DECLARE st INT DEFAULT IFNULL(Status, -2);
  DECLARE b DATETIME DEFAULT IFNULL(DateBegin, '1753-01-01');
  DECLARE e DATETIME DEFAULT IFNULL(DateEnd, '1753-01-01');
  DECLARE ss INT DEFAULT IFNULL(SubmitStatus, 0);
  SET @i24_sql = CONCAT('SELECT COUNT(*) INTO @i24_total', w);
  PREPARE s FROM @i24_sql;
  EXECUTE s USING u, u, t, t, c, c, st, st, b, b, e, e, ss, ss, ss;
  DEALLOCATE PREPARE s;
  SET ReturnValue = @i24_total;
  SET @i24_sql = CONCAT('SELECT C.CourseName, J.JobID, J.JobName, SC.StudentCode, U.LoginName, U.RealName, S.LcenterCode,
      R.Status, R.UploadTime, R.Score', w, ' ORDER BY ', IF(IFNULL(SortExpression, '') = '', 'C.CourseName, J.JobID, SC.StudentCode',
    SortExpression), ' LIMIT ?, ?');
  PREPARE s FROM @i24_sql;
  EXECUTE s USING u, u, t, t, c, c, st, st, b, b, e, e, ss, ss, ss, StartRowIndex, MaximumRows;
  DEALLOCATE PREPARE s;
END;;

-- 学生离线作业成绩：一门课程的学生（学习中心名称包含LearningCenter）在该课程各份作业上的成绩；
-- Status为学生作业状态（"01"~"03"，空为全部）
CREATE PROCEDURE Pr_OffLineHwStatistic_StudentScoreListbyLearningcenter(IN UniversityCode VARCHAR(5), IN CourseId INT,
  IN LearningCenter VARCHAR(100), IN Status VARCHAR(2))
BEGIN
  SELECT SC.StudentCode, U.LoginName, U.RealName, S.LcenterCode, L.LcenterName, J.JobID, J.JobName, R.Status, R.Score,
    R.UploadTime, R.EvaluationTime
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = J.JobID AND R.StudentCode = SC.StudentCode
  WHERE J.Status <> 0 AND J.CourseID = CourseId
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR C.UniversityCode = UniversityCode)
    AND (IFNULL(LearningCenter, '') = '' OR L.LcenterName LIKE CONCAT('%', LearningCenter, '%') OR S.LcenterCode = LearningCenter)
    AND (IFNULL(Status, '') IN ('', '-1') OR IFNULL(R.Status, '00') = Status)
  ORDER BY S.LcenterCode, SC.StudentCode, J.JobID;
END;;

-- 学生离线作业成绩：教师任教课程（CourseId为0时全部）的学生成绩，作业布置时间在区间内
CREATE PROCEDURE Pr_OffLineHwStatistic_StudentScoreList(IN UniversityCode VARCHAR(5), IN TeacherId INT, IN CourseId INT,
  IN LearningCenter VARCHAR(100), IN DateBegin DATETIME, IN DateEnd DATETIME)
BEGIN
  SELECT C.CourseName, SC.StudentCode, U.LoginName, U.RealName, S.LcenterCode, L.LcenterName, J.JobID, J.JobName,
    R.Status, R.Score, R.UploadTime, R.EvaluationTime
  FROM tb_e_OffLineJob J INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = J.JobID AND R.StudentCode = SC.StudentCode
  WHERE J.Status <> 0
    AND (IFNULL(UniversityCode, '') IN ('', '-1') OR C.UniversityCode = UniversityCode)
    AND (IFNULL(TeacherId, 0) = 0 OR EXISTS (SELECT 1 FROM TeacherCourse T WHERE T.TeacherID = TeacherId AND T.CourseID = C.CourseID))
    AND (IFNULL(CourseId, 0) <= 0 OR C.CourseID = CourseId)
    AND (IFNULL(LearningCenter, '') = '' OR L.LcenterName LIKE CONCAT('%', LearningCenter, '%') OR S.LcenterCode = LearningCenter)
    AND (DateBegin IS NULL OR YEAR(DateBegin) <= 1753 OR J.CreateTime >= DateBegin)
    AND (DateEnd IS NULL OR YEAR(DateEnd) <= 1753 OR J.CreateTime <= DateEnd)
  ORDER BY C.CourseName, SC.StudentCode, J.JobID;
END;;

-- 优秀作业：评阅成绩在90分以上的学生作业，最高分在前。JobType 1为未截止的作业，2为已截止的作业，其他全部
CREATE PROCEDURE Pr_OffLineHw_GetExcellentJob(IN JobType INT, IN LCenterCode VARCHAR(20))
BEGIN
  SELECT R.StudentJobID, R.JobID, J.JobName, C.CourseName, R.StudentCode, U.RealName, S.LcenterCode, R.Score,
    R.UploadFileName, R.Evaluation, R.EvaluationTime
  FROM tb_r_StudentJobRecord R INNER JOIN tb_e_OffLineJob J ON J.JobID = R.JobID
    INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = R.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE R.Status = '03' AND R.Score >= 90 AND J.Status <> 0
    AND (IFNULL(JobType, 0) NOT IN (1, 2) OR (JobType = 1 AND J.EndDate >= NOW()) OR (JobType = 2 AND J.EndDate < NOW()))
    AND (IFNULL(LCenterCode, '') = '' OR S.LcenterCode = LCenterCode)
  ORDER BY R.Score DESC, R.EvaluationTime DESC;
END;;

-- 一个专业（0为全部）的优秀作业
CREATE PROCEDURE Pr_OffLineHw_GetExcellentJobList(IN JobType INT, IN SpecialityID INT)
BEGIN
  SELECT R.StudentJobID, R.JobID, J.JobName, C.CourseName, R.StudentCode, U.RealName, S.SpecialityID, R.Score,
    R.UploadFileName, R.Evaluation, R.EvaluationTime
  FROM tb_r_StudentJobRecord R INNER JOIN tb_e_OffLineJob J ON J.JobID = R.JobID
    INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = R.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE R.Status = '03' AND R.Score >= 90 AND J.Status <> 0
    AND (IFNULL(JobType, 0) NOT IN (1, 2) OR (JobType = 1 AND J.EndDate >= NOW()) OR (JobType = 2 AND J.EndDate < NOW()))
    AND (IFNULL(SpecialityID, 0) = 0 OR S.SpecialityID = SpecialityID)
  ORDER BY R.Score DESC, R.EvaluationTime DESC;
END;;

-- 一个专业（0为全部）最新评出的十份优秀作业
CREATE PROCEDURE Pr_OffLineHw_GetExcellentJobNews(IN JobType INT, IN SpecialityID INT)
BEGIN
  CALL OffLineHw_ExcellentJobNews(JobType, SpecialityID, 10);
END;;

-- 一个专业（0为全部）最新评出的全部优秀作业
CREATE PROCEDURE Pr_OffLineHwList_GetExcellentJobNews(IN JobType INT, IN SpecialityID INT)
BEGIN
  CALL OffLineHw_ExcellentJobNews(JobType, SpecialityID, 2147483647);
END;;

-- 一个专业（0为全部）最新评出的优秀作业，至多MaxRows份
CREATE PROCEDURE OffLineHw_ExcellentJobNews(IN JobType INT, IN SpecialityID INT, IN MaxRows INT)
BEGIN
  SELECT R.StudentJobID, R.JobID, J.JobName, C.CourseName, R.StudentCode, U.RealName, R.Score, R.EvaluationTime
  FROM tb_r_StudentJobRecord R INNER JOIN tb_e_OffLineJob J ON J.JobID = R.JobID
    INNER JOIN tb_e_Course C ON C.CourseID = J.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = R.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE R.Status = '03' AND R.Score >= 90 AND J.Status <> 0
    AND (IFNULL(JobType, 0) NOT IN (1, 2) OR (JobType = 1 AND J.EndDate >= NOW()) OR (JobType = 2 AND J.EndDate < NOW()))
    AND (IFNULL(SpecialityID, 0) = 0 OR S.SpecialityID = SpecialityID)
  ORDER BY R.EvaluationTime DESC
  LIMIT MaxRows;
END;;

-- ---------------------------------------------------------------------------------------------
-- 作业发布的招生批次与考试预约批次
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_Tb_r_JobBatch_Add(IN JobID INT, IN RecruitBatchID INT, IN Status INT, IN CreatorID INT, IN CreateTime DATETIME)
BEGIN
  INSERT IGNORE INTO tb_r_JobBatch (JobID, RecruitBatchID, Status, CreatorID, CreateTime)
  VALUES (JobID, RecruitBatchID, IFNULL(Status, 1), CreatorID, IFNULL(CreateTime, NOW()));
END;;

CREATE PROCEDURE Pr_Tb_r_JobBatch_Delete(IN OfflineJobBatchID INT)
BEGIN
  DELETE FROM tb_r_JobBatch WHERE tb_r_JobBatch.OfflineJobBatchID = OfflineJobBatchID;
END;;

-- 还没有选给作业的招生批次：院校（空为全部）、批次代码或名称包含BatchCode
CREATE PROCEDURE Pr_Tb_r_JobBatch_GetBatchListAll(IN UniversityCode VARCHAR(200), IN BatchCode VARCHAR(200), IN JobID INT)
BEGIN
  SELECT B.RecruitBatchID, B.BatchCode, B.BatchName, B.UniversityCode, U.UniversityName
  FROM tb_e_RecruitBatch B LEFT JOIN tb_e_University U ON U.UniversityCode = B.UniversityCode
  WHERE (IFNULL(UniversityCode, '') IN ('', '-1') OR B.UniversityCode = UniversityCode)
    AND (IFNULL(BatchCode, '') = '' OR B.BatchCode LIKE CONCAT('%', BatchCode, '%') OR B.BatchName LIKE CONCAT('%', BatchCode, '%'))
    AND NOT EXISTS (SELECT 1 FROM tb_r_JobBatch J WHERE J.JobID = JobID AND J.RecruitBatchID = B.RecruitBatchID)
  ORDER BY B.BatchCode;
END;;

-- 已选给作业的招生批次
CREATE PROCEDURE Pr_Tb_r_JobBatch_GetChoosedListByJobID(IN JobID INT)
BEGIN
  SELECT J.OfflineJobBatchID, B.RecruitBatchID, B.BatchCode, B.BatchName, U.UniversityName
  FROM tb_r_JobBatch J INNER JOIN tb_e_RecruitBatch B ON B.RecruitBatchID = J.RecruitBatchID
    LEFT JOIN tb_e_University U ON U.UniversityCode = B.UniversityCode
  WHERE J.JobID = JobID
  ORDER BY B.BatchCode;
END;;

CREATE PROCEDURE Pr_Tb_r_JobExamBatch_Add(IN JobID INT, IN ExamBatchID INT, IN Status INT, IN CreatorID INT, IN CreateTime DATETIME)
BEGIN
  INSERT IGNORE INTO tb_r_JobExamBatch (JobID, ExamBatchID, Status, CreatorID, CreateTime)
  VALUES (JobID, ExamBatchID, IFNULL(Status, 1), CreatorID, IFNULL(CreateTime, NOW()));
END;;

CREATE PROCEDURE Pr_Tb_r_JobExamBatch_Delete(IN OfflineJobExamBatchID INT)
BEGIN
  DELETE FROM tb_r_JobExamBatch WHERE tb_r_JobExamBatch.OfflineJobExamBatchID = OfflineJobExamBatchID;
END;;

CREATE PROCEDURE Pr_Tb_r_JobExamBatch_DeleteByJobAndBatch(IN BatchID INT, IN JobID INT)
BEGIN
  DELETE FROM tb_r_JobExamBatch WHERE tb_r_JobExamBatch.ExamBatchID = BatchID AND tb_r_JobExamBatch.JobID = JobID;
END;;

-- 作业已选的考试预约批次
CREATE PROCEDURE Pr_Tb_r_JobExamBatch_GetByJobID(IN JobID INT)
BEGIN
  SELECT E.OfflineJobExamBatchID, E.ExamBatchID AS BatchID, E.Status, E.CreatorID, E.CreateTime
  FROM tb_r_JobExamBatch E WHERE E.JobID = JobID ORDER BY E.ExamBatchID;
END;;

-- 作业发布到的考试预约批次，逗号分隔（没有发布到考试批次时为空）
CREATE PROCEDURE PR_tb_r_JobExamBatch_IsValidBatch(IN JobID INT, OUT BatchList VARCHAR(8000))
BEGIN
  SELECT IFNULL(GROUP_CONCAT(E.ExamBatchID ORDER BY E.ExamBatchID SEPARATOR ','), '') INTO BatchList
  FROM tb_r_JobExamBatch E WHERE E.JobID = JobID AND E.Status = 1;
END;;

-- ---------------------------------------------------------------------------------------------
-- 学生作业名称、作业状态、成绩类型、评阅等级
-- ---------------------------------------------------------------------------------------------

CREATE PROCEDURE Pr_gp_e_StudentJobDetai_Insert(IN StudentJobID INT, IN StuJobName VARCHAR(100))
BEGIN
  INSERT INTO gp_e_StudentJobDetail (StudentJobID, StuJobName) VALUES (StudentJobID, StuJobName)
  ON DUPLICATE KEY UPDATE StuJobName = VALUES(StuJobName);
END;;

CREATE PROCEDURE Pr_gp_e_StudentJobDetai_Delete(IN StudentJobID INT)
BEGIN
  DELETE FROM gp_e_StudentJobDetail WHERE gp_e_StudentJobDetail.StudentJobID = StudentJobID;
END;;

CREATE PROCEDURE Pr_gp_e_StudentJobDetai_Update(IN StudentJobID INT, IN StuJobName VARCHAR(100))
BEGIN
  UPDATE gp_e_StudentJobDetail D SET D.StuJobName = StuJobName WHERE D.StudentJobID = StudentJobID;
END;;

CREATE PROCEDURE Pr_gp_e_StudentJobDetai_GetByPK(IN StudentJobID INT)
BEGIN
  SELECT D.* FROM gp_e_StudentJobDetail D WHERE D.StudentJobID = StudentJobID;
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_Insert(IN Status VARCHAR(2), IN StatusDesc VARCHAR(50))
BEGIN
  INSERT INTO tb_b_JobStatus (Status, StatusDesc) VALUES (Status, StatusDesc);
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_Delete(IN Status VARCHAR(2))
BEGIN
  DELETE FROM tb_b_JobStatus WHERE tb_b_JobStatus.Status = Status;
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_Update(IN Status VARCHAR(2), IN StatusDesc VARCHAR(50))
BEGIN
  UPDATE tb_b_JobStatus S SET S.StatusDesc = StatusDesc WHERE S.Status = Status;
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_GetByPK(IN Status VARCHAR(2))
BEGIN
  SELECT S.* FROM tb_b_JobStatus S WHERE S.Status = Status;
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_GetAll()
BEGIN
  SELECT * FROM tb_b_JobStatus ORDER BY Status;
END;;

CREATE PROCEDURE Pr_tb_b_JobStatus_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_b_JobStatus', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'Status'), Criteria,
    ReturnValue);
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_Insert(IN ScoreTypeCode VARCHAR(8), IN ScoreTypeName VARCHAR(50))
BEGIN
  INSERT INTO tb_b_ScoreType (ScoreTypeCode, ScoreTypeName) VALUES (ScoreTypeCode, ScoreTypeName);
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_Delete(IN ScoreTypeCode VARCHAR(8))
BEGIN
  DELETE FROM tb_b_ScoreType WHERE tb_b_ScoreType.ScoreTypeCode = ScoreTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_Update(IN ScoreTypeCode VARCHAR(8), IN ScoreTypeName VARCHAR(50))
BEGIN
  UPDATE tb_b_ScoreType T SET T.ScoreTypeName = ScoreTypeName WHERE T.ScoreTypeCode = ScoreTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_GetByPK(IN ScoreTypeCode VARCHAR(8))
BEGIN
  SELECT T.* FROM tb_b_ScoreType T WHERE T.ScoreTypeCode = ScoreTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_GetAll()
BEGIN
  SELECT * FROM tb_b_ScoreType ORDER BY ScoreTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ScoreType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_b_ScoreType', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ScoreTypeCode'), Criteria,
    ReturnValue);
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_Insert(IN RecordsCode VARCHAR(50), IN RecordsName VARCHAR(50), IN RecordsRead INT,
  IN RecordsScore INT)
BEGIN
  INSERT INTO tb_e_OperatingRecords (RecordsCode, RecordsName, RecordsRead, RecordsScore)
  VALUES (RecordsCode, RecordsName, IFNULL(RecordsRead, 0), IFNULL(RecordsScore, 0));
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_Delete(IN RecordsCode VARCHAR(50))
BEGIN
  DELETE FROM tb_e_OperatingRecords WHERE tb_e_OperatingRecords.RecordsCode = RecordsCode;
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_Update(IN RecordsCode VARCHAR(50), IN RecordsName VARCHAR(50), IN RecordsRead INT,
  IN RecordsScore INT)
BEGIN
  UPDATE tb_e_OperatingRecords O SET O.RecordsName = RecordsName, O.RecordsRead = IFNULL(RecordsRead, 0),
    O.RecordsScore = IFNULL(RecordsScore, 0)
  WHERE O.RecordsCode = RecordsCode;
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_GetByPk(IN RecordsCode VARCHAR(50))
BEGIN
  SELECT O.* FROM tb_e_OperatingRecords O WHERE O.RecordsCode = RecordsCode;
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_GetAll()
BEGIN
  SELECT * FROM tb_e_OperatingRecords ORDER BY RecordsCode;
END;;

CREATE PROCEDURE Pr_tb_e_OperatingRecords_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_OperatingRecords', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'RecordsCode'), Criteria,
    ReturnValue);
END;;

-- ---------------------------------------------------------------------------------------------
-- 提醒学生
-- ---------------------------------------------------------------------------------------------

-- 把一条提醒发给课程中一组学生（作业发布到招生批次时只发给这些批次的学生）：StudentGroup 1已上交的，
-- 2未下载的，3已下载未上交的。短信只发给有手机号的学生，邮件只发给有邮件地址的；站内信息写入
-- 站内消息（WebSiteMessage，每个学生一条收件记录 WebSiteMessage_Receive），发件人为教师的用户名
CREATE PROCEDURE OfflineHwMessage_Send(IN StudentGroup INT, IN MessageType INT, IN MessageTitle VARCHAR(200),
  IN Message TEXT, IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  DECLARE siteMessageID INT DEFAULT NULL;
  DROP TEMPORARY TABLE IF EXISTS i24_hw_receiver;
  CREATE TEMPORARY TABLE i24_hw_receiver AS
    SELECT DISTINCT SC.StudentCode, SC.StudentID,
      CASE MessageType WHEN 2 THEN NULLIF(TRIM(U.MobilePhone), '') WHEN 3 THEN NULLIF(TRIM(U.Email), '') END AS ReceiveAddress
    FROM tb_e_OffLineJob J
      INNER JOIN StudentCourse SC ON SC.CourseID = J.CourseID AND SC.StatusCode = 1
      INNER JOIN tb_e_UserInfo U ON U.UserID = SC.StudentID
      LEFT JOIN tb_r_StudentJobRecord R ON R.JobID = J.JobID AND R.StudentCode = SC.StudentCode
    WHERE J.JobID = JobID AND J.CourseID = CourseID
      AND ((StudentGroup = 1 AND R.Status IN ('02', '03'))
        OR (StudentGroup = 2 AND R.StudentDownloadTime IS NULL AND IFNULL(R.Status, '00') = '00')
        OR (StudentGroup = 3 AND R.Status = '01'))
      AND (NOT EXISTS (SELECT 1 FROM tb_r_JobBatch B WHERE B.JobID = J.JobID)
        OR EXISTS (SELECT 1 FROM tb_r_JobBatch B INNER JOIN tb_e_StudentSchoolInfo S ON S.RecruitBatchID = B.RecruitBatchID
          WHERE B.JobID = J.JobID AND S.StudentCode = SC.StudentCode));
  IF MessageType IN (2, 3) THEN
    DELETE FROM i24_hw_receiver WHERE ReceiveAddress IS NULL;
  END IF;
  IF MessageType = 1 AND EXISTS (SELECT 1 FROM i24_hw_receiver) THEN
    INSERT INTO WebSiteMessage (Title, Content, MessageType, UserType, SendBox, SendUserName, MessageState, CreateTime)
    SELECT MessageTitle, Message, 1, 1, 1, U.LoginName, 1, NOW()
    FROM (SELECT 1) X LEFT JOIN tb_e_UserInfo U ON U.UserID = TeacherID;
    SET siteMessageID = LAST_INSERT_ID();
    INSERT INTO WebSiteMessage_Receive (MessageID, UserID)
    SELECT siteMessageID, StudentID FROM i24_hw_receiver;
  END IF;
  INSERT INTO OfflineHwMessage (MessageType, MessageTitle, Message, JobID, CourseID, TeacherID, StudentCode, StudentID,
    ReceiveAddress, WebSiteMessageID, CreateTime)
  SELECT MessageType, MessageTitle, Message, JobID, CourseID, TeacherID, StudentCode, StudentID, ReceiveAddress,
    siteMessageID, NOW()
  FROM i24_hw_receiver;
  DROP TEMPORARY TABLE i24_hw_receiver;
END;;

-- 提醒已上交作业的学生
CREATE PROCEDURE Pr_OfflineHwMessage_SendToStudentByCourse(IN MessageType INT, IN MessageTitle VARCHAR(200),
  IN Message TEXT, IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  CALL OfflineHwMessage_Send(1, MessageType, MessageTitle, Message, JobID, CourseID, TeacherID);
END;;

-- 提醒还没有下载作业的学生
CREATE PROCEDURE Pr_OfflineHwMessage_SendToUndownloadStudentByCourse(IN MessageType INT, IN MessageTitle VARCHAR(200),
  IN Message TEXT, IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  CALL OfflineHwMessage_Send(2, MessageType, MessageTitle, Message, JobID, CourseID, TeacherID);
END;;

-- 提醒下载了作业而还没有上交的学生
CREATE PROCEDURE Pr_OfflineHwMessage_SendToUnsubmitStudentByCourse(IN MessageType INT, IN MessageTitle VARCHAR(200),
  IN Message TEXT, IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  CALL OfflineHwMessage_Send(3, MessageType, MessageTitle, Message, JobID, CourseID, TeacherID);
END;;

DELIMITER ;
