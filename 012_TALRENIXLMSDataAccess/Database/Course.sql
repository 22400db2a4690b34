-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Course: the courses, and the
-- courses' evaluations and favourites.

-- 课程：Status "1"为开课；CreditHour为学分
CREATE TABLE tb_e_Course (
  CourseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseCode VARCHAR(20) NULL,
  CourseName VARCHAR(100) NOT NULL,
  UniversityCode VARCHAR(5) NOT NULL,
  Status VARCHAR(2) NOT NULL DEFAULT '1',
  CreditHour INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  KEY IX_tb_e_Course_University (UniversityCode)
);

DELIMITER ;;

DELIMITER ;
