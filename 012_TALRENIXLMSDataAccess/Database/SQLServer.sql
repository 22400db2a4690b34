-- Tables and procedures of the files directly in 012_TALRENIXLMSDataAccess/src/SQLServer: the
-- calendar, the teachers' page rights, and who teaches which course.

-- 教师任教的课程
CREATE TABLE TeacherCourse (
  TeacherID INT NOT NULL,
  CourseID INT NOT NULL,
  CreateTime DATETIME NULL,
  PRIMARY KEY (TeacherID, CourseID),
  KEY IX_TeacherCourse_Course (CourseID)
);

-- 分班：SlaveCourseID为MasterCourseID的分班课程；主课程自身也有一行（SlaveCourseID = MasterCourseID）
CREATE TABLE tb_r_MasterSlaveCourse (
  MasterCourseID INT NOT NULL,
  SlaveCourseID INT NOT NULL,
  PRIMARY KEY (MasterCourseID, SlaveCourseID)
);

DELIMITER ;;

DELIMITER ;
