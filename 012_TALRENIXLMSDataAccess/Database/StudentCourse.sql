-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/StudentCourse: which courses
-- the students take, and the students' behaviour in them.

-- 学员选课：StudentCode为学籍（tb_e_StudentSchoolInfo.StudentCode），StatusCode 1在读、2已通过；Term为选课的学期
CREATE TABLE StudentCourse (
  StudentCourseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30) NOT NULL,
  StudentID INT NOT NULL,
  CourseID INT NOT NULL,
  StatusCode INT NOT NULL DEFAULT 1,
  Score DECIMAL(5,1) NULL,
  CreateTime DATETIME NULL,
  Term VARCHAR(20) NULL,
  UNIQUE KEY IX_StudentCourse (StudentCode, CourseID),
  KEY IX_StudentCourse_Course (CourseID)
);

DELIMITER ;;

-- 学员（学籍）能否打开课程：选了该课程且选课状态为StatusCode时为1，否则为0
CREATE PROCEDURE StudentCourse_IsValid(IN StudentCode VARCHAR(30), IN CourseID INT, IN StatusCode INT)
BEGIN
  SELECT COUNT(*) AS IsValid FROM StudentCourse SC
  WHERE SC.StudentCode = StudentCode AND SC.CourseID = CourseID AND SC.StatusCode = StatusCode;
END;;

-- 学员（学籍）的课程：StatusCode为0时全部，否则为该选课状态的
CREATE PROCEDURE StudentCourse_GetCoursesByStudentCodeAndStatusCode(IN StudentCode VARCHAR(30), IN StatusCode INT)
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.CreditHour, IFNULL(SC.Term, '') AS Term, SC.StatusCode, SC.Score, C.UniversityCode
  FROM StudentCourse SC INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE SC.StudentCode = StudentCode AND (IFNULL(StatusCode, 0) = 0 OR SC.StatusCode = StatusCode)
  ORDER BY SC.Term, C.CourseName, C.CourseID;
END;;

-- 专客户（商品课程）的课程列表：同上
CREATE PROCEDURE pr_Goods_StudentCourseList(IN StudentCode VARCHAR(30), IN StatusCode INT)
BEGIN
  CALL StudentCourse_GetCoursesByStudentCodeAndStatusCode(StudentCode, StatusCode);
END;;

-- 报读该课程的学生数量
CREATE PROCEDURE StudentCourse_GetStudentNumByCourseID(IN CourseID INT)
BEGIN
  SELECT COUNT(*) AS StudentNum FROM StudentCourse SC WHERE SC.CourseID = CourseID;
END;;

-- 学员正在学习（在读）的课程数，各学籍合计
CREATE PROCEDURE StudentCourse_StudyingCourseCount(IN StudentID INT)
BEGIN
  SELECT COUNT(*) AS CourseCount FROM StudentCourse SC WHERE SC.StudentID = StudentID AND SC.StatusCode = 1;
END;;

-- 非学分班（非学历教育的学籍）可报读的课程：学籍所在院校开课且尚未选读的课程返回其学分，否则为0
CREATE PROCEDURE StudentCourse_NonDegree_IsValid(IN StudentCode VARCHAR(30), IN CourseID INT)
BEGIN
  SELECT IFNULL((SELECT C.CreditHour FROM tb_e_StudentSchoolInfo S INNER JOIN tb_e_Course C ON C.UniversityCode = S.UniversityCode
                 WHERE S.StudentCode = StudentCode AND S.StudyType <> '01' AND C.CourseID = CourseID AND C.Status = '1'
                   AND NOT EXISTS(SELECT 1 FROM StudentCourse SC WHERE SC.StudentCode = S.StudentCode AND SC.CourseID = C.CourseID)), 0) AS CreditHour;
END;;

-- 学员在所选各课程的学习行为：课件浏览、在线时长、课程点击、公告阅读和离线作业提交
CREATE PROCEDURE Pr_Stat_StudentBehavior(IN UserID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT C.CourseName AS 课程,
    (SELECT COUNT(*) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = SC.StudentCode AND V.CourseID = C.CourseID) AS 课件浏览次数,
    (SELECT CAST(IFNULL(SUM(V.OnlineTime), 0) / 60 AS INT) FROM rs_e_CourseWareViewLog V
     WHERE V.StudentCode = SC.StudentCode AND V.CourseID = C.CourseID) AS 课件学习分钟,
    (SELECT COUNT(*) FROM tb_r_StudentCourseClick K WHERE K.StudentID = UserID AND K.CourseID = C.CourseID) AS 课程点击次数,
    (SELECT COUNT(*) FROM tb_r_InfoClickRecord R INNER JOIN tb_r_SendObject O ON O.SentObjectID = R.SentObjectID
     WHERE R.UserID = UserID AND O.CourseID = C.CourseID) AS 公告阅读次数,
    (SELECT COUNT(*) FROM tb_r_StudentJobRecord J INNER JOIN tb_e_OffLineJob OJ ON OJ.JobID = J.JobID
     WHERE J.StudentCode = SC.StudentCode AND OJ.CourseID = C.CourseID AND J.UploadTime IS NOT NULL) AS 离线作业提交数
  FROM StudentCourse SC INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE SC.StudentCode = StudentCode
  ORDER BY SC.StatusCode, C.CourseName;
END;;

-- 国培学员在所选各课程的学习行为：课件浏览、在线时长和课程论坛的发帖、回复、精华帖
CREATE PROCEDURE Pr_Stat_StudentBehaviorCyriFen(IN UserID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT C.CourseName AS 课程,
    (SELECT COUNT(*) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = SC.StudentCode AND V.CourseID = C.CourseID) AS 课件浏览次数,
    (SELECT CAST(IFNULL(SUM(V.OnlineTime), 0) / 60 AS INT) FROM rs_e_CourseWareViewLog V
     WHERE V.StudentCode = SC.StudentCode AND V.CourseID = C.CourseID) AS 课件学习分钟,
    (SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = UserID AND T.CourseID = C.CourseID) AS 发帖数,
    (SELECT COUNT(*) FROM dnt_posts P INNER JOIN dnt_topics T ON T.tid = P.tid
     WHERE P.posterid = UserID AND T.CourseID = C.CourseID AND P.layer > 0) AS 回复数,
    (SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = UserID AND T.CourseID = C.CourseID AND T.digest > 0) AS 精华帖数
  FROM StudentCourse SC INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE SC.StudentCode = StudentCode
  ORDER BY SC.StatusCode, C.CourseName;
END;;

-- 学员的上网行为（访问日志）：登录次数、首次和最近登录、课件浏览次数和在线时长
CREATE PROCEDURE Pr_Stat_StudentBehaviorDranoVan(IN UserID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT COUNT(*) AS 登录次数, MIN(L.CreateTime) AS 首次登录, MAX(L.CreateTime) AS 最近登录,
    (SELECT COUNT(*) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = StudentCode) AS 课件浏览次数,
    (SELECT CAST(IFNULL(SUM(V.OnlineTime), 0) / 60 AS INT) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = StudentCode) AS 课件学习分钟
  FROM tb_e_UserLog L WHERE L.UserID = UserID;
END;;

-- 课程所发布的各课件的时长和关键字，及全部课件的总时长
CREATE PROCEDURE Pr_Rs_e_CoursewareDurationAllByCourseID(IN CourseID INT)
BEGIN
  SELECT W.CoursewareID, W.CoursewareName, IFNULL(W.Duration, 0) AS Duration, X.Keyword,
    CAST(SUM(IFNULL(W.Duration, 0)) OVER () AS INT) AS TotalDuration
  FROM rs_r_CoursewarePromulgate P INNER JOIN rs_e_Courseware W ON W.CoursewareID = P.CoursewareID
    LEFT JOIN rs_e_CoursewareExpandInfo X ON X.CoursewareID = W.CoursewareID
  WHERE P.CourseID = CourseID
  ORDER BY P.PromulgateOrder, W.CoursewareID;
END;;

DELIMITER ;
