-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Survey: the students' surveys
-- on the outside survey sites (the learning style guide and the survey activities): which student
-- took which survey under which serial number (SN), and the results that the survey site sends
-- back (the test and the address of its report).

-- 问卷类型（测评）
CREATE TABLE Survey_SurveyType (
  SurveyTypeID INT NOT NULL PRIMARY KEY,
  SurveyTypeName VARCHAR(100) NOT NULL
);

-- 学员参加测评的记录：r_Status状态（学习风格），r_No随机序号，r_ReportId报告
CREATE TABLE Survey_SurveyRecord (
  RecordID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OpenStuNO VARCHAR(30) NOT NULL,
  SurveyTypeID INT NOT NULL,
  r_Status VARCHAR(10) NULL,
  r_No VARCHAR(100) NULL,
  r_ReportId VARCHAR(10) NULL,
  CreateTime DATETIME NULL,
  KEY IX_Survey_SurveyRecord_Student (OpenStuNO)
);

-- 学员参加测评活动：SN为交给测评网站的序号
CREATE TABLE tb_e_StudentSurveyInfoV2 (
  BatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OpenStuNO VARCHAR(15) NOT NULL,
  ActivityID INT NOT NULL,
  SN VARCHAR(20) NOT NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_e_StudentSurveyInfoV2_Student (OpenStuNO, ActivityID),
  KEY IX_tb_e_StudentSurveyInfoV2_SN (SN)
);

-- 测评网站送回的结果：一个SN的一项测试及其报告的地址
CREATE TABLE tb_r_StudentSurveyResultV2 (
  ResultID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SN VARCHAR(20) NOT NULL,
  ActivityName VARCHAR(200) NULL,
  TestId VARCHAR(10) NULL,
  TestName VARCHAR(200) NULL,
  ReportUrl VARCHAR(200) NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_r_StudentSurveyResultV2_SN (SN)
);

-- 教师任教的课程（Inquiry的问卷列表按它取教师课程上发布的问卷）；TeacherCourse建在SQLServer.sql里，
-- 本文件在其后载入，视图就建在这里
CREATE VIEW vw_TeacherCourse AS SELECT tc.TeacherID, tc.CourseID FROM TeacherCourse tc;

DELIMITER ;;

-- 学员的测评：每种测评及学员最近一次的记录
CREATE PROCEDURE Survey_getSurveyList(IN OpenStuNO VARCHAR(30))
BEGIN
  SELECT t.SurveyTypeID, t.SurveyTypeName, r.r_Status, r.r_No, r.r_ReportId, r.CreateTime
  FROM Survey_SurveyType t
    LEFT JOIN Survey_SurveyRecord r ON r.RecordID = (SELECT MAX(x.RecordID) FROM Survey_SurveyRecord x
      WHERE x.OpenStuNO = OpenStuNO AND x.SurveyTypeID = t.SurveyTypeID)
  ORDER BY t.SurveyTypeID;
END;;

CREATE PROCEDURE Survey_SurveyRecord_Insert(IN OpenStuNO VARCHAR(30), IN SurveyTypeID INT, IN r_Status VARCHAR(10), IN r_No VARCHAR(100), IN r_ReportId VARCHAR(10))
BEGIN
  INSERT INTO Survey_SurveyRecord (OpenStuNO, SurveyTypeID, r_Status, r_No, r_ReportId, CreateTime)
  VALUES (OpenStuNO, SurveyTypeID, r_Status, r_No, r_ReportId, NOW());
END;;

-- 学员参加一次测评活动：BatchID为记录的编号
CREATE PROCEDURE pr_tb_e_StudentSurveyInfoV2_Insert(OUT BatchID INT, IN OpenStuNO VARCHAR(15), IN ActivityID INT, IN SN VARCHAR(20))
BEGIN
  INSERT INTO tb_e_StudentSurveyInfoV2 (OpenStuNO, ActivityID, SN, CreateTime) VALUES (OpenStuNO, ActivityID, SN, NOW());
  SET BatchID = LAST_INSERT_ID();
END;;

-- 测评网站送回一项测试的结果；同一SN同一测试再送回时换成新的
CREATE PROCEDURE pr_tb_r_StudentSurveyResultV2_Insert(IN SN VARCHAR(10), IN ActivityName VARCHAR(200), IN TestId VARCHAR(10), IN TestName VARCHAR(200), IN ReportUrl VARCHAR(200))
BEGIN
  DELETE r FROM tb_r_StudentSurveyResultV2 r WHERE r.SN = SN AND r.TestId <=> TestId;
  INSERT INTO tb_r_StudentSurveyResultV2 (SN, ActivityName, TestId, TestName, ReportUrl, CreateTime)
  VALUES (SN, ActivityName, TestId, TestName, ReportUrl, NOW());
END;;

-- 学员在测评活动（0为全部）里的结果：学员参加活动的SN的结果，以及以学员编号为SN送回的结果
CREATE PROCEDURE pr_tb_e_StudentSurveyInfoV2_Search(IN OpenStuNO VARCHAR(15), IN ActivityID INT)
BEGIN
  SELECT r.TestId, r.TestName, r.ReportUrl, r.ActivityName, r.SN, r.CreateTime
  FROM tb_r_StudentSurveyResultV2 r
  WHERE EXISTS (SELECT 1 FROM tb_e_StudentSurveyInfoV2 i WHERE i.SN = r.SN AND i.OpenStuNO = OpenStuNO
      AND (IFNULL(ActivityID, 0) = 0 OR i.ActivityID = ActivityID))
    OR (IFNULL(ActivityID, 0) = 0 AND r.SN = OpenStuNO)
  ORDER BY r.CreateTime DESC, r.ResultID DESC;
END;;

DELIMITER ;
