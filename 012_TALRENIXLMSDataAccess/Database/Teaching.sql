-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Teaching: universities,
-- learning centres, levels, specialities and recruit batches.

-- 高校：CssClass为教师中心、学生中心页头所用的样式类
CREATE TABLE tb_e_University (
  UniversityCode VARCHAR(5) NOT NULL PRIMARY KEY,
  UniversityName VARCHAR(100) NOT NULL,
  UniversityAbbreviation VARCHAR(50) NULL,
  CssClass VARCHAR(50) NULL
);

-- 学习中心
CREATE TABLE tb_e_LCenter (
  LcenterCode VARCHAR(10) NOT NULL PRIMARY KEY,
  LcenterName VARCHAR(100) NOT NULL,
  UniversityCode VARCHAR(5) NULL
);

-- 层次（如专科、专升本；国培为学段：小学、初中）
CREATE TABLE tb_e_Level (
  LevelID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LevelName VARCHAR(50) NOT NULL,
  UniversityCode VARCHAR(5) NULL,
  KEY IX_tb_e_Level_University (UniversityCode)
);

-- 专业
CREATE TABLE tb_e_Speciality (
  SpecialityID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SpecialityName VARCHAR(100) NOT NULL,
  UniversityCode VARCHAR(5) NULL,
  KEY IX_tb_e_Speciality_University (UniversityCode)
);

-- 招生批次
CREATE TABLE tb_e_RecruitBatch (
  RecruitBatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BatchCode VARCHAR(20) NOT NULL,
  BatchName VARCHAR(100) NULL,
  UniversityCode VARCHAR(5) NULL,
  KEY IX_tb_e_RecruitBatch_University (UniversityCode)
);

DELIMITER ;;

-- 教师所教学员所在的、名称含LcenterName的学习中心
CREATE PROCEDURE Pr_gp_GetTeacherLcenter(IN TeacherID INT, IN LcenterName VARCHAR(100))
BEGIN
  SELECT DISTINCT L.LcenterCode, L.LcenterName
  FROM TeacherCourse TC
    INNER JOIN StudentCourse SC ON SC.CourseID = TC.CourseID
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE TC.TeacherID = TeacherID AND L.LcenterName LIKE CONCAT('%', IFNULL(LcenterName, ''), '%')
  ORDER BY L.LcenterCode;
END;;

-- 教师所教的一门课程（或其分班）的学员所在的、名称含LcenterName的学习中心
CREATE PROCEDURE Pr_tb_e_LCenter_GetByName(IN LcenterName VARCHAR(100), IN CourseID INT, IN TeacherID INT)
BEGIN
  SELECT DISTINCT L.LcenterCode, L.LcenterName
  FROM StudentCourse SC
    INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE (SC.CourseID = CourseID OR SC.CourseID IN (SELECT MS.SlaveCourseID FROM tb_r_MasterSlaveCourse MS WHERE MS.MasterCourseID = CourseID))
    AND EXISTS(SELECT 1 FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID
               AND (TC.CourseID = SC.CourseID OR TC.CourseID IN (SELECT MS.MasterCourseID FROM tb_r_MasterSlaveCourse MS WHERE MS.SlaveCourseID = SC.CourseID)))
    AND L.LcenterName LIKE CONCAT('%', IFNULL(LcenterName, ''), '%')
  ORDER BY L.LcenterCode;
END;;

CREATE PROCEDURE Pr_tb_e_LCenter_GetByPk(IN LcenterCode VARCHAR(10))
BEGIN
  SELECT L.LcenterCode, L.LcenterName, L.UniversityCode FROM tb_e_LCenter L WHERE L.LcenterCode = LcenterCode;
END;;

-- 院校的（属于该院校或有该院校学员的）、名称含key的学习中心
CREATE PROCEDURE Pr_tb_e_LCenter_GetByKey(IN UniversityCode VARCHAR(5), IN `key` VARCHAR(100))
BEGIN
  SELECT L.LcenterCode AS LCenterCode, L.LcenterName AS LCenterName
  FROM tb_e_LCenter L
  WHERE (L.UniversityCode = UniversityCode
         OR EXISTS(SELECT 1 FROM tb_e_StudentSchoolInfo S WHERE S.LcenterCode = L.LcenterCode AND S.UniversityCode = UniversityCode))
    AND L.LcenterName LIKE CONCAT('%', IFNULL(`key`, ''), '%')
  ORDER BY L.LcenterCode;
END;;

-- 名称或代码含key的学习中心
CREATE PROCEDURE Pr_tb_e_LCenter_SearchByKey(IN `key` VARCHAR(100))
BEGIN
  SELECT L.LcenterCode, L.LcenterName FROM tb_e_LCenter L
  WHERE L.LcenterName LIKE CONCAT('%', IFNULL(`key`, ''), '%') OR L.LcenterCode LIKE CONCAT('%', IFNULL(`key`, ''), '%')
  ORDER BY L.LcenterCode;
END;;

CREATE PROCEDURE Pr_tb_e_Level_GetByPk(IN LevelID INT)
BEGIN
  SELECT L.LevelID, L.LevelName, L.UniversityCode FROM tb_e_Level L WHERE L.LevelID = LevelID;
END;;

CREATE PROCEDURE Pr_tb_e_Level_GetByUniversity(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT L.LevelID, L.LevelName, L.UniversityCode FROM tb_e_Level L WHERE L.UniversityCode = UniversityCode ORDER BY L.LevelID;
END;;

CREATE PROCEDURE Pr_tb_e_Speciality_GetByPk(IN SpecialityID INT)
BEGIN
  SELECT S.SpecialityID, S.SpecialityName, S.UniversityCode FROM tb_e_Speciality S WHERE S.SpecialityID = SpecialityID;
END;;

CREATE PROCEDURE Pr_tb_e_Speciality_GetByUniversity(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT S.SpecialityID, S.SpecialityName, S.UniversityCode FROM tb_e_Speciality S
  WHERE S.UniversityCode = UniversityCode ORDER BY S.SpecialityName, S.SpecialityID;
END;;

-- 国培专业对应的班级、层次（学段）和年级；第一列为班级名称
CREATE PROCEDURE Pr_gp_GetClassInfo(IN specialityID INT)
BEGIN
  SELECT D.ClassName, D.LevelName, D.Grade, D.Province, D.CityClassName
  FROM gp_e_SpecialityDetail D WHERE D.SpecialityID = specialityID ORDER BY D.ClassName;
END;;

CREATE PROCEDURE Pr_tb_e_RecruitBatch_GetByPk(IN RecruitBatchID INT)
BEGIN
  SELECT B.RecruitBatchID, B.BatchCode, B.BatchName, B.UniversityCode FROM tb_e_RecruitBatch B WHERE B.RecruitBatchID = RecruitBatchID;
END;;

CREATE PROCEDURE Pr_tb_e_RecruitBatch_GetByUniversity(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT B.RecruitBatchID, B.BatchCode, B.BatchName, B.UniversityCode FROM tb_e_RecruitBatch B
  WHERE B.UniversityCode = UniversityCode ORDER BY B.BatchCode DESC;
END;;

CREATE PROCEDURE Pr_tb_e_University_GetAll()
BEGIN
  SELECT U.UniversityCode, U.UniversityName, U.UniversityAbbreviation FROM tb_e_University U ORDER BY U.UniversityCode;
END;;

CREATE PROCEDURE Pr_tb_e_University_GetByPk(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT U.UniversityCode, U.UniversityName, U.UniversityAbbreviation FROM tb_e_University U WHERE U.UniversityCode = UniversityCode;
END;;

-- 教师所属的、或所教课程所在的院校
CREATE PROCEDURE University_GetUniversitysByTeacherID(IN TeacherID INT)
BEGIN
  SELECT U.UniversityCode, U.UniversityName, U.UniversityAbbreviation FROM tb_e_University U
  WHERE EXISTS(SELECT 1 FROM tb_r_UniversityTeacher UT WHERE UT.TeacherID = TeacherID AND UT.UniversityCode = U.UniversityCode)
     OR EXISTS(SELECT 1 FROM TeacherCourse TC INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
               WHERE TC.TeacherID = TeacherID AND C.UniversityCode = U.UniversityCode)
  ORDER BY U.UniversityCode;
END;;

-- 院校的全部课程
CREATE PROCEDURE Pr_tb_e_Course_GetListByUniversityCode(IN UniversityCode VARCHAR(200))
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, C.Status, C.CreditHour
  FROM tb_e_Course C WHERE C.UniversityCode = UniversityCode ORDER BY C.CourseCode, C.CourseID;
END;;

DELIMITER ;
