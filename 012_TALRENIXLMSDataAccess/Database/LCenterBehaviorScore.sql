-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/LCenterBehaviorScore: the
-- learning centres' uploads of the students' usual (behaviour) scores from a sheet: the upload
-- batch, the staged rows of the sheet, and the scores that pass the check.

-- 上传批次：ImportNum为转入的行数，ErrorNum为学员未选该课程而未转入的行数
CREATE TABLE LCScoreUploadBatch (
  UploadBatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(20) NULL,
  FileName VARCHAR(20) NULL,
  UploadTime DATETIME NULL,
  ImportNum INT NOT NULL DEFAULT 0,
  ErrorNum INT NOT NULL DEFAULT 0
);

-- 表中读出的行，校验并转入后删去
CREATE TABLE temp_Data_LCenterBehaviorScore (
  UploadBatchID INT NOT NULL,
  StudentCode VARCHAR(30) NOT NULL,
  CourseID INT NOT NULL,
  Score DECIMAL(5,1) NOT NULL,
  KEY IX_temp_Data_LCenterBehaviorScore_Batch (UploadBatchID)
);

-- 学员一门课程的平时总评成绩（学习中心给出）
CREATE TABLE LCenterBehaviorScore (
  StudentCode VARCHAR(30) NOT NULL,
  CourseID INT NOT NULL,
  Score DECIMAL(5,1) NOT NULL,
  UploadBatchID INT NOT NULL,
  UpdateTime DATETIME NULL,
  PRIMARY KEY (StudentCode, CourseID)
);

DELIMITER ;;

-- 新建上传批次：result为批次编号
CREATE PROCEDURE AddLCScoreUploadBatch(IN userName VARCHAR(20), IN fileName VARCHAR(20), OUT result INT)
BEGIN
  INSERT INTO LCScoreUploadBatch (UserName, FileName, UploadTime) VALUES (userName, fileName, NOW());
  SET result = LAST_INSERT_ID();
END;;

-- 校验批次的行并转入成绩：学员选了该课程的行转入（已有的成绩被替换），其余计为错误；result为转入的行数
CREATE PROCEDURE ValidateAndTransferLCScore(IN batchID INT, OUT result INT)
BEGIN
  INSERT INTO LCenterBehaviorScore (StudentCode, CourseID, Score, UploadBatchID, UpdateTime)
  SELECT t.StudentCode, t.CourseID, t.Score, t.UploadBatchID, NOW() FROM temp_Data_LCenterBehaviorScore t
  WHERE t.UploadBatchID = batchID AND EXISTS (SELECT 1 FROM StudentCourse sc WHERE sc.StudentCode = t.StudentCode AND sc.CourseID = t.CourseID)
  ON DUPLICATE KEY UPDATE Score = VALUES(Score), UploadBatchID = VALUES(UploadBatchID), UpdateTime = VALUES(UpdateTime);
  SELECT COUNT(*) INTO result FROM temp_Data_LCenterBehaviorScore t
  WHERE t.UploadBatchID = batchID AND EXISTS (SELECT 1 FROM StudentCourse sc WHERE sc.StudentCode = t.StudentCode AND sc.CourseID = t.CourseID);
  UPDATE LCScoreUploadBatch b SET b.ImportNum = result,
    b.ErrorNum = (SELECT COUNT(*) FROM temp_Data_LCenterBehaviorScore t WHERE t.UploadBatchID = batchID) - result
  WHERE b.UploadBatchID = batchID;
  DELETE t FROM temp_Data_LCenterBehaviorScore t WHERE t.UploadBatchID = batchID;
END;;

DELIMITER ;
