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

DELIMITER ;
