-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Behavior: the behaviour statistics of the
-- teacher centre (what students and teachers do in the courses: opening the course, reading its
-- bulletins and commenting on them, posting in its forum, opening courseware, the teachers'
-- question sessions), the students' points, their online time, and the learning centres' provinces
-- (CyriFen).
-- They read the tables of other folders: the courses, teachers and students (Course, the files of
-- src/SQLServer, StudentCourse, User, Teaching), the clicks on a course (OpenCourse), the bulletins
-- that teachers send to courses with the students' clicks and comments (ArticlePublish), the course
-- forum (CourseBBS), the courseware view log (CourseWare), the question sessions and their bookings
-- (Chat), the points by the day (Mall) and the exchanges (ExResource).

-- 省份及其学习中心（CyriFen）
CREATE TABLE gp_e_Province (
  ProvinceCode VARCHAR(10) NOT NULL PRIMARY KEY,
  ProvinceName VARCHAR(50) NOT NULL
);

CREATE TABLE gp_r_ProvinceLCenter (
  ProvinceCode VARCHAR(10) NOT NULL,
  LCenterCode VARCHAR(10) NOT NULL,
  PRIMARY KEY (ProvinceCode, LCenterCode)
);

DELIMITER ;;

-- 教师所教课程的学员：课程、学员的用户，按院校（空为全部）、课程（0为全部）、用户名或姓名（包含，空为全部）
CREATE PROCEDURE Pr_Behavior_TeacherStudents(IN TeacherID INT, IN UniversityCode VARCHAR(5), IN CourseID INT, IN UserName VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_BehaviorStudent;
  CREATE TEMPORARY TABLE tmp_BehaviorStudent AS
  SELECT DISTINCT c.CourseID, c.CourseName, c.UniversityCode, sc.StudentCode, u.UserID, u.LoginName, u.RealName
  FROM TeacherCourse tc JOIN tb_e_Course c ON c.CourseID = tc.CourseID
    JOIN StudentCourse sc ON sc.CourseID = tc.CourseID JOIN tb_e_UserInfo u ON u.UserID = sc.StudentID
  WHERE tc.TeacherID = TeacherID AND (IFNULL(CourseID, 0) = 0 OR tc.CourseID = CourseID)
    AND (IFNULL(UniversityCode, '') = '' OR c.UniversityCode = UniversityCode)
    AND (IFNULL(UserName, '') = '' OR u.LoginName LIKE CONCAT('%', UserName, '%') OR u.RealName LIKE CONCAT('%', UserName, '%'));
END;;

-- 学员学习统计：每个学员在每门课程里访问课程、阅读课程公告、浏览课件的次数和分钟，在课程论坛发的帖和对公告的评论
CREATE PROCEDURE Pr_Behavior_StudentCourseStat(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN UserName VARCHAR(20), IN TeacherID INT)
BEGIN
  CALL Pr_Behavior_TeacherStudents(TeacherID, UniversityCode, CourseID, UserName);
  SELECT s.LoginName AS 用户名, s.RealName AS 姓名, s.CourseName AS 课程,
    (SELECT COUNT(*) FROM tb_r_StudentCourseClick k
     WHERE k.CourseID = s.CourseID AND k.StudentID = s.UserID AND k.CreateTime >= BeginDate AND k.CreateTime < EndDate) AS 访问次数,
    (SELECT COUNT(*) FROM tb_r_InfoClickRecord k JOIN tb_r_SendObject o ON o.SentObjectID = k.SentObjectID
     WHERE o.CourseID = s.CourseID AND k.UserID = s.UserID AND k.CreateTime >= BeginDate AND k.CreateTime < EndDate) AS 公告阅读次数,
    (SELECT COUNT(*) FROM rs_e_CourseWareViewLog v
     WHERE v.CourseID = s.CourseID AND v.StudentCode = s.StudentCode AND v.LoadDate >= BeginDate AND v.LoadDate < EndDate) AS 课件浏览次数,
    (SELECT CAST(IFNULL(SUM(v.OnlineTime), 0) DIV 60 AS INT) FROM rs_e_CourseWareViewLog v
     WHERE v.CourseID = s.CourseID AND v.StudentCode = s.StudentCode AND v.LoadDate >= BeginDate AND v.LoadDate < EndDate) AS 课件学习分钟,
    (SELECT COUNT(*) FROM dnt_posts b JOIN dnt_topics t ON t.tid = b.tid
     WHERE t.CourseID = s.CourseID AND b.posterid = s.UserID AND b.postdatetime >= BeginDate AND b.postdatetime < EndDate) AS 发帖数,
    (SELECT COUNT(*) FROM tb_e_Comments m JOIN tb_r_SendObject o ON o.SentObjectID = m.SendObjectID
     WHERE o.CourseID = s.CourseID AND m.UserID = s.UserID AND m.CreateTime >= BeginDate AND m.CreateTime < EndDate) AS 评论数
  FROM tmp_BehaviorStudent s ORDER BY s.CourseName, s.LoginName;
  DROP TEMPORARY TABLE tmp_BehaviorStudent;
END;;

-- 学员的帖子：课程论坛的帖子和对课程公告的评论
CREATE PROCEDURE Pr_Behavior_Posts(IN BeginDate DATETIME, IN EndDate DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_BehaviorPost;
  CREATE TEMPORARY TABLE tmp_BehaviorPost AS
  SELECT '论坛' AS Kind, t.CourseID, b.posterid AS UserID, t.tid AS TopicID, t.title AS Topic, b.message AS Content, b.layer AS Layer,
    b.postdatetime AS PostTime
  FROM dnt_posts b JOIN dnt_topics t ON t.tid = b.tid WHERE b.postdatetime >= BeginDate AND b.postdatetime < EndDate
  UNION ALL
  SELECT '评论', o.CourseID, m.UserID, o.SentObjectID, i.MainHead, m.CommentConent, 1, m.CreateTime
  FROM tb_e_Comments m JOIN tb_r_SendObject o ON o.SentObjectID = m.SendObjectID JOIN tb_e_Info i ON i.ArticleID = o.ArticleID
  WHERE m.CreateTime >= BeginDate AND m.CreateTime < EndDate;
END;;

-- 学员发帖情况：每个学员在每门课程里发的主题、回复和评论的条数，最后发帖的时间
CREATE PROCEDURE Pr_Behavior_StudentBBS(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN UserName VARCHAR(20), IN TeacherID INT)
BEGIN
  CALL Pr_Behavior_TeacherStudents(TeacherID, UniversityCode, CourseID, UserName);
  CALL Pr_Behavior_Posts(BeginDate, EndDate);
  SELECT s.LoginName AS 用户名, s.RealName AS 姓名, s.CourseName AS 课程, CAST(IFNULL(SUM(p.Kind = '论坛' AND p.Layer = 0), 0) AS INT) AS 主题数,
    CAST(IFNULL(SUM(p.Kind = '论坛' AND p.Layer > 0), 0) AS INT) AS 回复数, CAST(IFNULL(SUM(p.Kind = '评论'), 0) AS INT) AS 评论数,
    MAX(p.PostTime) AS 最后发帖时间
  FROM tmp_BehaviorStudent s LEFT JOIN tmp_BehaviorPost p ON p.UserID = s.UserID AND p.CourseID = s.CourseID
  GROUP BY s.CourseID, s.CourseName, s.UserID, s.LoginName, s.RealName ORDER BY s.CourseName, s.LoginName;
  DROP TEMPORARY TABLE tmp_BehaviorStudent;
  DROP TEMPORARY TABLE tmp_BehaviorPost;
END;;

-- 学员发帖明细：每个帖子和评论及其主题，新的在前
CREATE PROCEDURE Pr_Behavior_StudentBBSDetail(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN UserName VARCHAR(20), IN TeacherID INT)
BEGIN
  CALL Pr_Behavior_TeacherStudents(TeacherID, UniversityCode, CourseID, UserName);
  CALL Pr_Behavior_Posts(BeginDate, EndDate);
  SELECT s.LoginName AS 用户名, s.RealName AS 姓名, s.CourseName AS 课程, p.Kind AS 类别, p.Topic AS 主题, p.Content AS 内容, p.PostTime AS 发帖时间
  FROM tmp_BehaviorStudent s JOIN tmp_BehaviorPost p ON p.UserID = s.UserID AND p.CourseID = s.CourseID
  ORDER BY p.PostTime DESC;
  DROP TEMPORARY TABLE tmp_BehaviorStudent;
  DROP TEMPORARY TABLE tmp_BehaviorPost;
END;;

-- 教师所教的课程，按院校（空为全部）、课程（0为全部）
CREATE PROCEDURE Pr_Behavior_TeacherCourses(IN TeacherID INT, IN UniversityCode VARCHAR(5), IN CourseID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_BehaviorCourse;
  CREATE TEMPORARY TABLE tmp_BehaviorCourse AS
  SELECT DISTINCT c.CourseID, c.CourseName, c.UniversityCode, n.UniversityName
  FROM TeacherCourse tc JOIN tb_e_Course c ON c.CourseID = tc.CourseID LEFT JOIN tb_e_University n ON n.UniversityCode = c.UniversityCode
  WHERE tc.TeacherID = TeacherID AND (IFNULL(CourseID, 0) = 0 OR tc.CourseID = CourseID)
    AND (IFNULL(UniversityCode, '') = '' OR c.UniversityCode = UniversityCode);
END;;

-- 按院校-课程统计论坛数据：每门课程近期的主题、回复、评论数和发帖的人数
CREATE PROCEDURE Pr_Behavior_UniversityCourse(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherID INT)
BEGIN
  CALL Pr_Behavior_TeacherCourses(TeacherID, UniversityCode, CourseID);
  CALL Pr_Behavior_Posts(BeginDate, EndDate);
  SELECT c.UniversityName AS 院校, c.CourseName AS 课程, CAST(IFNULL(SUM(p.Kind = '论坛' AND p.Layer = 0), 0) AS INT) AS 主题数,
    CAST(IFNULL(SUM(p.Kind = '论坛' AND p.Layer > 0), 0) AS INT) AS 回复数, CAST(IFNULL(SUM(p.Kind = '评论'), 0) AS INT) AS 评论数,
    COUNT(DISTINCT p.UserID) AS 发帖人数
  FROM tmp_BehaviorCourse c LEFT JOIN tmp_BehaviorPost p ON p.CourseID = c.CourseID
  GROUP BY c.CourseID, c.UniversityName, c.CourseName ORDER BY c.UniversityName, c.CourseName;
  DROP TEMPORARY TABLE tmp_BehaviorCourse;
  DROP TEMPORARY TABLE tmp_BehaviorPost;
END;;

-- 按院校-课程统计点击量：每门课程的访问、公告阅读和课件浏览次数
CREATE PROCEDURE Pr_Behavior_UniversityCourseClickNum(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherID INT)
BEGIN
  CALL Pr_Behavior_TeacherCourses(TeacherID, UniversityCode, CourseID);
  SELECT c.UniversityName AS 院校, c.CourseName AS 课程,
    (SELECT COUNT(*) FROM tb_r_StudentCourseClick k WHERE k.CourseID = c.CourseID AND k.CreateTime >= BeginDate AND k.CreateTime < EndDate) AS 课程点击数,
    (SELECT COUNT(*) FROM tb_r_InfoClickRecord k JOIN tb_r_SendObject o ON o.SentObjectID = k.SentObjectID
     WHERE o.CourseID = c.CourseID AND k.CreateTime >= BeginDate AND k.CreateTime < EndDate) AS 公告点击数,
    (SELECT COUNT(*) FROM rs_e_CourseWareViewLog v WHERE v.CourseID = c.CourseID AND v.LoadDate >= BeginDate AND v.LoadDate < EndDate) AS 课件点击数
  FROM tmp_BehaviorCourse c ORDER BY c.UniversityName, c.CourseName;
  DROP TEMPORARY TABLE tmp_BehaviorCourse;
END;;

-- 院校里登录名如TeacherName（LIKE）的教师及其所教课程（0为全部）
CREATE PROCEDURE Pr_Behavior_NamedTeachers(IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherName VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_BehaviorTeacher;
  CREATE TEMPORARY TABLE tmp_BehaviorTeacher AS
  SELECT DISTINCT u.UserID, u.LoginName, u.RealName, c.CourseID, c.CourseName
  FROM TeacherCourse tc JOIN tb_e_Course c ON c.CourseID = tc.CourseID JOIN tb_e_UserInfo u ON u.UserID = tc.TeacherID
  WHERE (IFNULL(CourseID, 0) = 0 OR tc.CourseID = CourseID) AND (IFNULL(UniversityCode, '') = '' OR c.UniversityCode = UniversityCode)
    AND (u.LoginName LIKE IFNULL(TeacherName, '%') OR u.RealName LIKE IFNULL(TeacherName, '%'));
END;;

-- 课程评论统计：每位教师在每门课程发出的公告数、学员对其公告的评论数，学员在课程论坛发的帖数和教师的回复数
CREATE PROCEDURE Pr_Behavior_TeacherCourseStat(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherName VARCHAR(20))
BEGIN
  CALL Pr_Behavior_NamedTeachers(UniversityCode, CourseID, TeacherName);
  CALL Pr_Behavior_Posts(BeginDate, EndDate);
  SELECT t.LoginName AS 用户名, t.RealName AS 姓名, t.CourseName AS 课程,
    (SELECT COUNT(*) FROM tb_r_SendObject o JOIN tb_e_Info i ON i.ArticleID = o.ArticleID
     WHERE o.CourseID = t.CourseID AND i.CreateMan = t.LoginName AND i.CreateTime >= BeginDate AND i.CreateTime < EndDate) AS 公告数,
    CAST(IFNULL(SUM(p.Kind = '评论' AND p.UserID <> t.UserID), 0) AS INT) AS 评论数,
    CAST(IFNULL(SUM(p.Kind = '论坛' AND p.UserID <> t.UserID), 0) AS INT) AS 学员发帖数,
    CAST(IFNULL(SUM(p.UserID = t.UserID), 0) AS INT) AS 回复数
  FROM tmp_BehaviorTeacher t LEFT JOIN tmp_BehaviorPost p ON p.CourseID = t.CourseID
  GROUP BY t.UserID, t.LoginName, t.RealName, t.CourseID, t.CourseName ORDER BY t.LoginName, t.CourseName;
  DROP TEMPORARY TABLE tmp_BehaviorTeacher;
  DROP TEMPORARY TABLE tmp_BehaviorPost;
END;;

-- 教师未回复的主题：教师所教课程里学员的论坛主题和公告评论，其后该教师在同一主题（公告）下没有再发帖
CREATE PROCEDURE Pr_Behavior_TeacherUnReplyTopics(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherName VARCHAR(20))
BEGIN
  CALL Pr_Behavior_NamedTeachers(UniversityCode, CourseID, TeacherName);
  CALL Pr_Behavior_Posts('1753-01-01', '9999-12-31');
  SELECT t.LoginName AS 教师, t.CourseName AS 课程, p.Kind AS 类别, p.Topic AS 主题, u.LoginName AS 发帖人, p.Content AS 内容, p.PostTime AS 发帖时间
  FROM tmp_BehaviorTeacher t JOIN tmp_BehaviorPost p ON p.CourseID = t.CourseID AND p.UserID <> t.UserID
    LEFT JOIN tb_e_UserInfo u ON u.UserID = p.UserID
  WHERE (p.Kind = '评论' OR p.Layer = 0) AND p.PostTime >= BeginDate AND p.PostTime < EndDate
    AND NOT EXISTS (SELECT 1 FROM tb_e_Comments r
      WHERE p.Kind = '评论' AND r.SendObjectID = p.TopicID AND r.UserID = t.UserID AND r.CreateTime >= p.PostTime)
    AND NOT EXISTS (SELECT 1 FROM dnt_posts r WHERE p.Kind = '论坛' AND r.tid = p.TopicID AND r.posterid = t.UserID AND r.postdatetime >= p.PostTime)
  ORDER BY p.PostTime DESC;
  DROP TEMPORARY TABLE tmp_BehaviorTeacher;
  DROP TEMPORARY TABLE tmp_BehaviorPost;
END;;

-- 教师课堂统计：每位教师在每门课程开的答疑数、预约人数和进入人数
CREATE PROCEDURE Pr_Behavior_TeacherClassRoom(IN BeginDate DATETIME, IN EndDate DATETIME, IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherName VARCHAR(20))
BEGIN
  CALL Pr_Behavior_NamedTeachers(UniversityCode, CourseID, TeacherName);
  SELECT t.LoginName AS 用户名, t.RealName AS 姓名, t.CourseName AS 课程, COUNT(DISTINCT p.ChatPlanID) AS 答疑次数,
    COUNT(b.ChatBookingID) AS 预约人数, CAST(IFNULL(SUM(b.IsEnter <> 0), 0) AS INT) AS 进入人数
  FROM tmp_BehaviorTeacher t
    LEFT JOIN tb_e_ChatPlan p ON p.CourseID = t.CourseID AND p.CreateMan = t.LoginName AND p.Status <> -1
      AND p.BeginTime >= BeginDate AND p.BeginTime < EndDate
    LEFT JOIN tb_r_ChatBooking b ON b.ChatPlanID = p.ChatPlanID
  GROUP BY t.UserID, t.LoginName, t.RealName, t.CourseID, t.CourseName ORDER BY t.LoginName, t.CourseName;
  DROP TEMPORARY TABLE tmp_BehaviorTeacher;
END;;

-- 学员的积分：每门课程按每个积分策略所得的积分，按院校、课程（0为全部）、姓名和用户名（包含）
CREATE PROCEDURE pr_Mall_r_GetStudentCoursePoints(IN UniversityCode VARCHAR(5), IN CourseID INT, IN TeacherID INT, IN RealName VARCHAR(40), IN LoginName VARCHAR(20))
BEGIN
  CALL Pr_Behavior_TeacherStudents(TeacherID, UniversityCode, CourseID, '');
  SELECT s.StudentCode, s.LoginName AS 用户名, s.RealName AS 姓名, s.CourseID, s.CourseName AS 课程, r.PointsRuleID,
    r.PointsRuleName AS 积分策略, CAST(SUM(p.Points) AS INT) AS 积分
  FROM tmp_BehaviorStudent s JOIN Mall_r_StudentCoursePoints p ON p.StudentCode = s.StudentCode AND p.CourseID = s.CourseID
    JOIN Mall_r_PointsRuleDetail d ON d.RuleID = p.RuleID JOIN Mall_e_PointsRule r ON r.PointsRuleID = d.PointsRuleID
  WHERE (IFNULL(RealName, '') = '' OR s.RealName LIKE CONCAT('%', RealName, '%'))
    AND (IFNULL(LoginName, '') = '' OR s.LoginName LIKE CONCAT('%', LoginName, '%'))
  GROUP BY s.StudentCode, s.LoginName, s.RealName, s.CourseID, s.CourseName, r.PointsRuleID, r.PointsRuleName
  ORDER BY s.CourseName, s.LoginName, r.PointsRuleID;
  DROP TEMPORARY TABLE tmp_BehaviorStudent;
END;;

-- 学员在一门课程里按一个积分策略逐日逐项所得的积分
CREATE PROCEDURE pr_Mall_r_StudentCoursePointsDetail(IN StudentCode VARCHAR(30), IN CourseID INT, IN PointsRuleID INT)
BEGIN
  SELECT u.RealName, u.LoginName, p.PointsDate AS 日期, d.RuleExplain AS 积分规则, p.Points AS 积分
  FROM Mall_r_StudentCoursePoints p JOIN Mall_r_PointsRuleDetail d ON d.RuleID = p.RuleID
    JOIN tb_e_StudentSchoolInfo s ON s.StudentCode = p.StudentCode JOIN tb_e_UserInfo u ON u.UserID = s.StudentID
  WHERE p.StudentCode = StudentCode AND p.CourseID = CourseID AND d.PointsRuleID = PointsRuleID
  ORDER BY p.PointsDate DESC, d.RuleID;
END;;

-- 我的积分：每条积分规则所得的积分
CREATE PROCEDURE pr_Mall_GetByRuleExplainAndPointsNum(IN StudentCode VARCHAR(30))
BEGIN
  SELECT d.RuleExplain AS 积分规则, CAST(SUM(p.Points) AS INT) AS 积分
  FROM Mall_r_StudentCoursePoints p JOIN Mall_r_PointsRuleDetail d ON d.RuleID = p.RuleID
  WHERE p.StudentCode = StudentCode GROUP BY d.RuleID, d.RuleExplain ORDER BY d.RuleID;
END;;

-- 我的积分明细：每门课程每天每条规则所得的积分
CREATE PROCEDURE pr_Mall_r_GetStudentCoursePointsDetail(IN StudentCode VARCHAR(30))
BEGIN
  SELECT c.CourseName AS 课程, p.PointsDate AS 日期, d.RuleExplain AS 积分规则, p.Points AS 积分
  FROM Mall_r_StudentCoursePoints p JOIN Mall_r_PointsRuleDetail d ON d.RuleID = p.RuleID LEFT JOIN tb_e_Course c ON c.CourseID = p.CourseID
  WHERE p.StudentCode = StudentCode ORDER BY p.PointsDate DESC, c.CourseName, d.RuleID;
END;;

-- 学员所得的总积分
CREATE PROCEDURE pr_Mall_GetByMyTotalPoints(IN StudentCode VARCHAR(30))
BEGIN
  SELECT CAST(IFNULL(SUM(p.Points), 0) AS INT) AS TotalPoints FROM Mall_r_StudentCoursePoints p WHERE p.StudentCode = StudentCode;
END;;

-- 学员按一个积分策略已兑换的积分
CREATE PROCEDURE pr_Mall_GetMyExchangedPoints(IN StudentCode VARCHAR(30), IN PointsRuleID INT)
BEGIN
  SELECT CAST(IFNULL(SUM(x.ExPointsScore), 0) AS INT) AS ExchangedPoints
  FROM ex_r_ResourceExchange x WHERE x.StudentCode = StudentCode AND x.PointsRuleID = PointsRuleID;
END;;

-- 学员按一个积分策略剩余的积分：所得减已兑换
CREATE PROCEDURE pr_Mall_GetMyPointsBalance(IN StudentCode VARCHAR(30), IN PointsRuleID INT)
BEGIN
  SELECT CAST(IFNULL((SELECT SUM(p.Points) FROM Mall_r_StudentCoursePoints p JOIN Mall_r_PointsRuleDetail d ON d.RuleID = p.RuleID
      WHERE p.StudentCode = StudentCode AND d.PointsRuleID = PointsRuleID), 0)
    - IFNULL((SELECT SUM(x.ExPointsScore) FROM ex_r_ResourceExchange x WHERE x.StudentCode = StudentCode AND x.PointsRuleID = PointsRuleID), 0) AS INT) AS Balance;
END;;

-- 学员浏览课件的在线时间（“X小时Y分钟”）；寒暑假为1、2、7、8月
CREATE PROCEDURE Pr_Behavior_OnlineTime(IN LoginName VARCHAR(20), IN Vocation INT, OUT OnlineTime VARCHAR(20))
BEGIN
  DECLARE vMinutes INT;
  SELECT CAST(IFNULL(SUM(v.OnlineTime), 0) DIV 60 AS INT) INTO vMinutes FROM rs_e_CourseWareViewLog v
  WHERE v.UserName = LoginName AND (Vocation = 0 OR MONTH(v.LoadDate) IN (1, 2, 7, 8));
  SET OnlineTime = CONCAT(vMinutes DIV 60, '小时', vMinutes MOD 60, '分钟');
END;;

CREATE PROCEDURE Pr_UserLog_GetStudentOnlineTime(IN LoginName VARCHAR(20), OUT OnlineTime VARCHAR(20))
BEGIN
  CALL Pr_Behavior_OnlineTime(LoginName, 0, OnlineTime);
END;;

CREATE PROCEDURE Pr_UserLog_GetVocationStudentOnlineTime(IN LoginName VARCHAR(20), OUT OnlineTime VARCHAR(20))
BEGIN
  CALL Pr_Behavior_OnlineTime(LoginName, 1, OnlineTime);
END;;

-- 学习中心（逗号分隔）所在的省份
CREATE PROCEDURE Pr_gp_e_GetProvince(IN LCenterCode VARCHAR(100))
BEGIN
  SELECT DISTINCT p.ProvinceCode, p.ProvinceName FROM gp_e_Province p JOIN gp_r_ProvinceLCenter r ON r.ProvinceCode = p.ProvinceCode
  WHERE FIND_IN_SET(r.LCenterCode, LCenterCode) ORDER BY p.ProvinceCode;
END;;

-- 省份（逗号分隔，空为全部）里的学习中心及其省份名称，学习中心为空时不限
CREATE PROCEDURE Pr_gp_e_GetProvinceCodeNameLCenterName(IN LCenterCode VARCHAR(10), IN ProvinceCode VARCHAR(100))
BEGIN
  SELECT p.ProvinceCode, p.ProvinceName, l.LcenterCode AS LCenterCode, l.LcenterName AS LCenterName
  FROM gp_r_ProvinceLCenter r JOIN gp_e_Province p ON p.ProvinceCode = r.ProvinceCode JOIN tb_e_LCenter l ON l.LcenterCode = r.LCenterCode
  WHERE (IFNULL(LCenterCode, '') = '' OR r.LCenterCode = LCenterCode) AND (IFNULL(ProvinceCode, '') = '' OR FIND_IN_SET(r.ProvinceCode, ProvinceCode))
  ORDER BY p.ProvinceCode, l.LcenterCode;
END;;

-- 学习中心的学员数：按院校
CREATE PROCEDURE Pr_gp_e_GetStudentStatisticByLCenterCode(IN LCenterCode VARCHAR(10))
BEGIN
  SELECT s.UniversityCode, n.UniversityName, COUNT(*) AS StudentNum
  FROM tb_e_StudentSchoolInfo s LEFT JOIN tb_e_University n ON n.UniversityCode = s.UniversityCode
  WHERE s.LcenterCode = LCenterCode GROUP BY s.UniversityCode, n.UniversityName ORDER BY s.UniversityCode;
END;;

DELIMITER ;
