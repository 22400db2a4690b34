-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/YuanGai: the scores of the unit
-- tests and the study progress of the units of a course.

-- 单元测试成绩：每个用户每门课程每个单元一个（最近一次的）成绩
CREATE TABLE Stepss_UserExamScore (
  UserID INT NOT NULL,
  CourseID INT NOT NULL,
  UnitID VARCHAR(10) NOT NULL,
  Score DECIMAL(5,1) NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  PRIMARY KEY (UserID, CourseID, UnitID)
);

-- 单元学习进度的记录：Progress为已学习的进度（整数，如页数或百分比）
CREATE TABLE stepss_StudyProcess (
  ProcessID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  CourseID INT NOT NULL,
  UnitID VARCHAR(10) NOT NULL,
  Progress VARCHAR(20) NOT NULL,
  CreateTime DATETIME NULL,
  KEY IX_stepss_StudyProcess_User (UserID, CourseID, UnitID)
);

DELIMITER ;;

-- 保存单元测试成绩：已有成绩时改为新成绩
CREATE PROCEDURE Pr_Stepss_UserExamScore_Insert(IN UserID INT, IN CourseID INT, IN UnitID VARCHAR(10), IN Score DECIMAL(5,1))
BEGIN
  INSERT INTO Stepss_UserExamScore (UserID, CourseID, UnitID, Score, CreateTime) VALUES (UserID, CourseID, UnitID, Score, NOW())
  ON DUPLICATE KEY UPDATE Score = VALUES(Score), CreateTime = VALUES(CreateTime);
END;;

-- 单元测试成绩；没有时为NULL
CREATE PROCEDURE Pr_Stepss_UserExamScore_GetScore(IN UserID INT, IN CourseID INT, IN UnitID VARCHAR(10))
BEGIN
  SELECT (SELECT E.Score FROM Stepss_UserExamScore E WHERE E.UserID = UserID AND E.CourseID = CourseID AND E.UnitID = UnitID) AS Score;
END;;

CREATE PROCEDURE Pr_stepss_StudyProcess_Insert(IN UserID INT, IN CourseID INT, IN UnitID VARCHAR(10), IN Progress VARCHAR(20))
BEGIN
  INSERT INTO stepss_StudyProcess (UserID, CourseID, UnitID, Progress, CreateTime) VALUES (UserID, CourseID, UnitID, Progress, NOW());
END;;

-- 单元最近一次的学习进度；没有记录时无行
CREATE PROCEDURE Pr_stepss_StudyProcess_GetLast(IN UserID INT, IN CourseID INT, IN UnitID VARCHAR(10))
BEGIN
  SELECT P.Progress FROM stepss_StudyProcess P WHERE P.UserID = UserID AND P.CourseID = CourseID AND P.UnitID = UnitID
  ORDER BY P.CreateTime DESC, P.ProcessID DESC LIMIT 1;
END;;

-- 课程各单元最近一次的学习进度
CREATE PROCEDURE Pr_stepss_StudyProcess_GetAll(IN UserID INT, IN CourseID INT)
BEGIN
  SELECT P.UnitID, P.Progress, P.CreateTime FROM stepss_StudyProcess P
  WHERE P.UserID = UserID AND P.CourseID = CourseID
    AND P.ProcessID = (SELECT MAX(L.ProcessID) FROM stepss_StudyProcess L WHERE L.UserID = P.UserID AND L.CourseID = P.CourseID AND L.UnitID = P.UnitID)
  ORDER BY P.UnitID;
END;;

DELIMITER ;
