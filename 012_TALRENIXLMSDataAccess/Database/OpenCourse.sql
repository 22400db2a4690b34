-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/OpenCourse: the students' clicks
-- on the open courses, and the courseware that a student opens there.

-- 学员对公开课程的点击记录：StudentID为学员（用户）ID，每打开一次课程一行
CREATE TABLE tb_r_StudentCourseClick (
  StudentCourseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentID INT NOT NULL,
  CourseID INT NOT NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_r_StudentCourseClick_Student (StudentID, CreateTime),
  KEY IX_tb_r_StudentCourseClick_Course (CourseID)
);

DELIMITER ;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_Insert(OUT StudentCourseID INT, IN StudentID INT, IN CourseID INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_r_StudentCourseClick (StudentID, CourseID, CreateTime) VALUES (StudentID, CourseID, IFNULL(CreateTime, NOW()));
  SET StudentCourseID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_Update(IN StudentCourseID INT, IN StudentID INT, IN CourseID INT, IN CreateTime DATETIME)
BEGIN
  UPDATE tb_r_StudentCourseClick K SET K.StudentID = StudentID, K.CourseID = CourseID, K.CreateTime = CreateTime
  WHERE K.StudentCourseID = StudentCourseID;
END;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_Delete(IN StudentCourseID INT)
BEGIN
  DELETE FROM tb_r_StudentCourseClick WHERE tb_r_StudentCourseClick.StudentCourseID = StudentCourseID;
END;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_GetByPk(IN StudentCourseID INT)
BEGIN
  SELECT K.StudentCourseID, K.StudentID, K.CourseID, K.CreateTime FROM tb_r_StudentCourseClick K WHERE K.StudentCourseID = StudentCourseID;
END;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_GetAll()
BEGIN
  SELECT K.StudentCourseID, K.StudentID, K.CourseID, K.CreateTime FROM tb_r_StudentCourseClick K ORDER BY K.StudentCourseID;
END;;

CREATE PROCEDURE Pr_tb_r_StudentCourseClick_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_StudentCourseClick', 'StudentCourseID, StudentID, CourseID, CreateTime',
    StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'StudentCourseID'), Criteria, ReturnValue);
END;;

-- 学员最近打开的top门课程：各课程最近一次点击的时间和点击次数，最近的在前
CREATE PROCEDURE OpenCourse_StudentRecentCourse(IN StudentID INT, IN top INT)
BEGIN
  SELECT K.CourseID, C.CourseName, MAX(K.CreateTime) AS CreateTime, COUNT(*) AS ClickCount
  FROM tb_r_StudentCourseClick K INNER JOIN tb_e_Course C ON C.CourseID = K.CourseID
  WHERE K.StudentID = StudentID
  GROUP BY K.CourseID, C.CourseName
  ORDER BY MAX(K.CreateTime) DESC, MAX(K.StudentCourseID) DESC
  LIMIT top;
END;;

-- 院校的课程按学员点击次数从多到少，前top门；第一列为课程ID
CREATE PROCEDURE Pr_StudentCourse_CourseClickList(IN universityCode VARCHAR(5), IN top INT)
BEGIN
  SELECT C.CourseID, C.CourseName, COUNT(K.StudentCourseID) AS ClickCount
  FROM tb_e_Course C INNER JOIN tb_r_StudentCourseClick K ON K.CourseID = C.CourseID
  WHERE C.UniversityCode = universityCode
  GROUP BY C.CourseID, C.CourseName
  ORDER BY ClickCount DESC, C.CourseID
  LIMIT top;
END;;

-- 课程（CourseCode为课程ID）所发布的课件
CREATE PROCEDURE getCourseWareByCourseCode(IN CourseCode INT)
BEGIN
  SELECT W.CoursewareID, W.CoursewareName, W.Location, W.TypeCode, W.Duration
  FROM rs_r_CoursewarePromulgate P INNER JOIN rs_e_Courseware W ON W.CoursewareID = P.CoursewareID
  WHERE P.CourseID = CourseCode
  ORDER BY P.PromulgateOrder, W.CoursewareID;
END;;

-- 课件的地址
CREATE PROCEDURE getLocationByCoursewareID(IN CoursewareID VARCHAR(20))
BEGIN
  SELECT W.Location FROM rs_e_Courseware W WHERE W.CoursewareID = CoursewareID;
END;;

-- 记录学员（学籍）打开课程（CourseCode为课程ID）的一个课件
CREATE PROCEDURE InsertStudentView(IN CoursewareID INT, IN Studentcode VARCHAR(50), IN CourseCode INT)
BEGIN
  INSERT INTO rs_e_CourseWareViewLog (StudentCode, UserName, CourseID, CoursewareID, UserType, LoadDate)
  SELECT Studentcode, (SELECT U.LoginName FROM tb_e_StudentSchoolInfo S INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
                       WHERE S.StudentCode = Studentcode), CourseCode, CoursewareID, 'student', NOW();
END;;

DELIMITER ;
