-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/ForeignInterface/LCenter: what a learning
-- centre sees of its students: their universities and courses, the bulletins sent to those courses
-- and who read them, their chat, study, forum and online records, their course points and their unit
-- test scores. A centre's students are the school records (tb_e_StudentSchoolInfo) with its code.

DELIMITER ;;

-- 学习中心的学员（临时表tmp_lcStudent）：院校（空为全部）、登录名含UserName、姓名含RealName
CREATE PROCEDURE Lcenter_Students(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN UserName VARCHAR(20), IN RealName VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_lcStudent;
  CREATE TEMPORARY TABLE tmp_lcStudent AS
  SELECT S.StudentCode, S.StudentID, U.LoginName, U.RealName, S.UniversityCode, S.StudyType
  FROM tb_e_StudentSchoolInfo S INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE S.LcenterCode = LcenterCode AND (IFNULL(Universitycode, '') = '' OR S.UniversityCode = Universitycode)
    AND U.LoginName LIKE CONCAT('%', IFNULL(UserName, ''), '%') AND IFNULL(U.RealName, '') LIKE CONCAT('%', IFNULL(RealName, ''), '%');
END;;

-- 学习中心所属的和其学员所在的院校
CREATE PROCEDURE Lcenter_GetUniversityList(IN LcenterCode VARCHAR(100))
BEGIN
  SELECT U.UniversityCode, U.UniversityName, U.UniversityAbbreviation FROM tb_e_University U
  WHERE EXISTS(SELECT 1 FROM tb_e_LCenter L WHERE L.LcenterCode = LcenterCode AND L.UniversityCode = U.UniversityCode)
     OR EXISTS(SELECT 1 FROM tb_e_StudentSchoolInfo S WHERE S.LcenterCode = LcenterCode AND S.UniversityCode = U.UniversityCode)
  ORDER BY U.UniversityCode;
END;;

-- 学习中心在院校的学员所选的课程及选课人数
CREATE PROCEDURE Lcenter_GetCourseListByUniversity(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100))
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, COUNT(*) AS StudentNum
  FROM tb_e_StudentSchoolInfo S INNER JOIN StudentCourse SC ON SC.StudentCode = S.StudentCode INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE S.LcenterCode = LcenterCode AND S.UniversityCode = Universitycode AND C.UniversityCode = Universitycode
  GROUP BY C.CourseID, C.CourseCode, C.CourseName ORDER BY C.CourseName;
END;;

-- 发给院校的课程（CourseID为0时为中心学员所选的全部课程）的文章：栏目ColumnNo、级别InfoLevel（空或0为全部）、
-- 标题含title；ReadNum为中心学员的阅读人数，StudentNum为中心选该课程的学员数
CREATE PROCEDURE Lcenter_getArticlelist(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN CourseID INT, IN ColumnNo VARCHAR(6),
  IN InfoLevel INT, IN title VARCHAR(100))
BEGIN
  SELECT O.SentObjectID, I.ArticleID, C.CourseID, C.CourseName, I.MainHead, I.ColumnCode, I.InfoLevel, I.CreateMan, I.CreateTime,
    (SELECT COUNT(DISTINCT R.UserID) FROM tb_r_InfoClickRecord R INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentID = R.UserID
     WHERE R.SentObjectID = O.SentObjectID AND S.LcenterCode = LcenterCode) AS ReadNum,
    (SELECT COUNT(*) FROM StudentCourse SC INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
     WHERE SC.CourseID = C.CourseID AND S.LcenterCode = LcenterCode) AS StudentNum
  FROM tb_r_SendObject O INNER JOIN tb_e_Info I ON I.ArticleID = O.ArticleID INNER JOIN tb_e_Course C ON C.CourseID = O.CourseID
  WHERE C.UniversityCode = Universitycode
    AND (IFNULL(CourseID, 0) = 0 AND EXISTS(SELECT 1 FROM StudentCourse SC INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
                                             WHERE SC.CourseID = C.CourseID AND S.LcenterCode = LcenterCode)
         OR C.CourseID = CourseID)
    AND (IFNULL(ColumnNo, '') = '' OR I.ColumnCode = ColumnNo) AND (IFNULL(InfoLevel, 0) = 0 OR I.InfoLevel = InfoLevel)
    AND IFNULL(I.MainHead, '') LIKE CONCAT('%', IFNULL(title, ''), '%')
  ORDER BY I.CreateTime DESC, O.SentObjectID DESC;
END;;

-- 中心选该课程的学员中读过该文章（发送对象）的，及第一次阅读的时间
CREATE PROCEDURE Lcenter_ArticleReadUserList(IN CourseID INT, IN LcenterCode VARCHAR(100), IN SentObjectID INT)
BEGIN
  SELECT S.StudentCode, U.LoginName, U.RealName, MIN(R.CreateTime) AS ReadTime
  FROM StudentCourse SC INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    INNER JOIN tb_r_InfoClickRecord R ON R.UserID = S.StudentID AND R.SentObjectID = SentObjectID
  WHERE SC.CourseID = CourseID AND S.LcenterCode = LcenterCode
  GROUP BY S.StudentCode, U.LoginName, U.RealName ORDER BY U.LoginName;
END;;

-- 中心选该课程的学员中没有读过该文章（发送对象）的
CREATE PROCEDURE Lcenter_ArticleUnReadUserList(IN CourseID INT, IN LcenterCode VARCHAR(100), IN SentObjectID INT)
BEGIN
  SELECT S.StudentCode, U.LoginName, U.RealName, U.Email, U.MobilePhone
  FROM StudentCourse SC INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
  WHERE SC.CourseID = CourseID AND S.LcenterCode = LcenterCode
    AND NOT EXISTS(SELECT 1 FROM tb_r_InfoClickRecord R WHERE R.UserID = S.StudentID AND R.SentObjectID = SentObjectID)
  ORDER BY U.LoginName;
END;;

-- 诚聊：中心学员在课程（0为全部）的答疑计划中，BeginDate~EndDate里的预约数和进入数
CREATE PROCEDURE Lcenter_getStudentTopics(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN CourseID INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN UserName VARCHAR(20))
BEGIN
  CALL Lcenter_Students(Universitycode, LcenterCode, UserName, '');
  SELECT T.StudentCode, T.LoginName, T.RealName, COUNT(B.ChatBookingID) AS BookingNum, CAST(IFNULL(SUM(B.IsEnter > 0), 0) AS INT) AS EnterNum
  FROM tmp_lcStudent T
    LEFT JOIN tb_r_ChatBooking B ON B.UserID = T.StudentID AND B.CreateTime >= BeginDate AND B.CreateTime < EndDate
      AND EXISTS(SELECT 1 FROM tb_e_ChatPlan P WHERE P.ChatPlanID = B.ChatPlanID AND (IFNULL(CourseID, 0) = 0 OR P.CourseID = CourseID))
  GROUP BY T.StudentCode, T.LoginName, T.RealName ORDER BY T.LoginName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

-- 学习记录：中心学员在课程（0为全部）里BeginDate~EndDate打开课件的次数、学习分钟数和最近一次学习的时间
CREATE PROCEDURE Lcenter_getStudentBehaviors(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN CourseID INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN UserName VARCHAR(20))
BEGIN
  CALL Lcenter_Students(Universitycode, LcenterCode, UserName, '');
  SELECT T.StudentCode, T.LoginName, T.RealName, COUNT(V.CourseWareViewID) AS ViewNum,
    CAST(IFNULL(SUM(V.OnlineTime), 0) / 60 AS INT) AS StudyMinutes, MAX(V.LoadDate) AS LastStudyTime
  FROM tmp_lcStudent T
    LEFT JOIN rs_e_CourseWareViewLog V ON V.StudentCode = T.StudentCode AND V.LoadDate >= BeginDate AND V.LoadDate < EndDate
      AND (IFNULL(CourseID, 0) = 0 OR V.CourseID = CourseID)
  GROUP BY T.StudentCode, T.LoginName, T.RealName ORDER BY T.LoginName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

-- 发帖情况：中心学员在课程（0为全部）论坛里BeginDate~EndDate发的主题和回复数
CREATE PROCEDURE Lcenter_getStudentBBS(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN CourseID INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN UserName VARCHAR(20))
BEGIN
  CALL Lcenter_Students(Universitycode, LcenterCode, UserName, '');
  SELECT T.StudentCode, T.LoginName, T.RealName,
    (SELECT COUNT(*) FROM dnt_topics D WHERE D.posterid = T.StudentID AND D.postdatetime >= BeginDate AND D.postdatetime < EndDate
       AND (IFNULL(CourseID, 0) = 0 OR D.CourseID = CourseID)) AS TopicNum,
    (SELECT COUNT(*) FROM dnt_posts P INNER JOIN dnt_topics D ON D.tid = P.tid
     WHERE P.posterid = T.StudentID AND P.layer > 0 AND P.postdatetime >= BeginDate AND P.postdatetime < EndDate
       AND (IFNULL(CourseID, 0) = 0 OR D.CourseID = CourseID)) AS ReplyNum
  FROM tmp_lcStudent T ORDER BY T.LoginName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

-- 在线情况：中心学员的登录次数、最近登录时间，最近20分钟内登录过的为在线（IsOnline 1）；OnlyNonDegree为1时只看非学历学员
CREATE PROCEDURE Lcenter_Online(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN OnlyNonDegree INT)
BEGIN
  CALL Lcenter_Students(Universitycode, LcenterCode, '', '');
  SELECT T.StudentCode, T.LoginName, T.RealName, COUNT(L.LogID) AS LoginNum, MAX(L.CreateTime) AS LastLoginTime,
    IF(MAX(L.CreateTime) >= NOW() - INTERVAL 20 MINUTE, 1, 0) AS IsOnline
  FROM tmp_lcStudent T LEFT JOIN tb_e_UserLog L ON L.UserID = T.StudentID
  WHERE OnlyNonDegree = 0 OR T.StudyType <> '01'
  GROUP BY T.StudentCode, T.LoginName, T.RealName ORDER BY IsOnline DESC, T.LoginName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

CREATE PROCEDURE Lcenter_getStudentOnlineInfo(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100))
BEGIN
  CALL Lcenter_Online(Universitycode, LcenterCode, 0);
END;;

-- 假期班（非学历教育的学籍）的在线情况
CREATE PROCEDURE Lcenter_getVocationStudentOnlineInfo(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100))
BEGIN
  CALL Lcenter_Online(Universitycode, LcenterCode, 1);
END;;

-- 努力积分统计：中心学员在所选课程（0为全部）的积分合计
CREATE PROCEDURE Lcenter_getStudentCoursePoints(IN Universitycode VARCHAR(5), IN LcenterCode VARCHAR(100), IN CourseID INT,
  IN RealName VARCHAR(20), IN UserName VARCHAR(20))
BEGIN
  CALL Lcenter_Students(Universitycode, LcenterCode, UserName, RealName);
  SELECT T.StudentCode, T.LoginName, T.RealName, C.CourseID, C.CourseName,
    (SELECT CAST(IFNULL(SUM(P.Points), 0) AS INT) FROM Mall_r_StudentCoursePoints P WHERE P.StudentCode = T.StudentCode AND P.CourseID = C.CourseID) AS Points
  FROM tmp_lcStudent T INNER JOIN StudentCourse SC ON SC.StudentCode = T.StudentCode INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE IFNULL(CourseID, 0) = 0 OR C.CourseID = CourseID
  ORDER BY T.LoginName, C.CourseName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

-- 努力积分流水：学员（学籍）在一门课程按积分策略PointsRuleID（0为全部）所得的按日积分
CREATE PROCEDURE Lcenter_getStudentCoursePointsDetail(IN StudentCode VARCHAR(30), IN CourseID INT, IN PointsRuleID INT)
BEGIN
  SELECT P.PointsDate, D.PointsRuleID, I.PointItemName, P.Points
  FROM Mall_r_StudentCoursePoints P INNER JOIN Mall_r_PointsRuleDetail D ON D.RuleID = P.RuleID
    LEFT JOIN Mall_e_PointItem I ON I.PointItemID = D.PointItemID
  WHERE P.StudentCode = StudentCode AND P.CourseID = CourseID AND (IFNULL(PointsRuleID, 0) = 0 OR D.PointsRuleID = PointsRuleID)
  ORDER BY P.PointsDate DESC, I.PointItemName;
END;;

-- 课程积分统计：院校、学习中心的学员（登录名含UserName）在各课程的单元测试成绩合计和测过的单元数
CREATE PROCEDURE Pr_vw_yg_studentscore_GetByUniversityLCenter(IN UniversityCode VARCHAR(5), IN LCenterCode VARCHAR(100), IN UserName VARCHAR(20))
BEGIN
  CALL Lcenter_Students(UniversityCode, LCenterCode, UserName, '');
  SELECT T.StudentCode, T.LoginName, T.RealName, C.CourseID, C.CourseName, COUNT(*) AS UnitNum, SUM(E.Score) AS TotalScore
  FROM tmp_lcStudent T INNER JOIN Stepss_UserExamScore E ON E.UserID = T.StudentID INNER JOIN tb_e_Course C ON C.CourseID = E.CourseID
  GROUP BY T.StudentCode, T.LoginName, T.RealName, C.CourseID, C.CourseName ORDER BY T.LoginName, C.CourseName;
  DROP TEMPORARY TABLE tmp_lcStudent;
END;;

DELIMITER ;
