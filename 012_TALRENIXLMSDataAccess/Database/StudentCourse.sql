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

-- 每个课程作业（未删除）的每个选课学生，带其提交次数、最高分（已批改的）、最近提交与批改时间：Exercise.sql的
-- 统计与查询用；建在这里，因为视图要在它的表（OnlineJob.sql的、本文件的StudentCourse）之后建
CREATE VIEW vw_online_CourseExerciseStudent AS
  SELECT C.CourseExerciseID, C.CourseID, C.ExerciseID, C.ExerciseName, C.StartDate, SC.StudentCode, SC.StatusCode,
    C.EndDate, SC.CreateTime AS ChooseDate, IFNULL(A.SubmitTimes, 0) AS SubmitTimes, A.MaxScore, A.SubmitTime, A.MarkTime
  FROM online_r_CourseExercise C INNER JOIN StudentCourse SC ON SC.CourseID = C.CourseID
    LEFT JOIN vw_online_StudentScore A ON A.CourseExerciseID = C.CourseExerciseID AND A.StudentCode = SC.StudentCode
  WHERE C.IsDeleted = 0;

DELIMITER ;;

DELIMITER ;
