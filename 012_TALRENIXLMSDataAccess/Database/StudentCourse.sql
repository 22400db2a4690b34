-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/StudentCourse: which courses
-- the students take.

-- 学员选课：StudentCode为学籍（tb_e_StudentSchoolInfo.StudentCode），StatusCode 1在读、2已通过
CREATE TABLE StudentCourse (
  StudentCourseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30) NOT NULL,
  StudentID INT NOT NULL,
  CourseID INT NOT NULL,
  StatusCode INT NOT NULL DEFAULT 1,
  Score DECIMAL(5,1) NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_StudentCourse (StudentCode, CourseID),
  KEY IX_StudentCourse_Course (CourseID)
);

DELIMITER ;;

DELIMITER ;
