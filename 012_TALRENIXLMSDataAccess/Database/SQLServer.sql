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

-- 日程（日历）：BeginDate、EndDate含时刻（全天日程为当天零点）；IsAllDay、IsTip为"1"或"0"，
-- CalendarLevel为"高"或"低"，TipTime为提前提醒的分钟数（-1不提醒）
CREATE TABLE Calendar (
  CalendarID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  Title VARCHAR(100) NOT NULL,
  Content LONGTEXT NULL,
  BeginDate DATETIME NOT NULL,
  EndDate DATETIME NOT NULL,
  IsAllDay CHAR(1) NOT NULL DEFAULT '0',
  CalendarLevel VARCHAR(2) NULL,
  IsTip CHAR(1) NOT NULL DEFAULT '0',
  TipTime INT NOT NULL DEFAULT -1,
  CreateTime DATETIME NULL,
  KEY IX_Calendar_User (UserID, BeginDate)
);

DELIMITER ;;

-- 教师是否有该课程（任教该课程或其主课程）：1有，0没有
CREATE PROCEDURE TeacherCourse_IsValid(IN TeacherID INT, IN CourseID INT)
BEGIN
  SELECT IF(EXISTS(SELECT 1 FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID AND TC.CourseID = CourseID)
         OR EXISTS(SELECT 1 FROM TeacherCourse TC INNER JOIN tb_r_MasterSlaveCourse MS ON MS.MasterCourseID = TC.CourseID
                   WHERE TC.TeacherID = TeacherID AND MS.SlaveCourseID = CourseID), 1, 0) AS IsValid;
END;;

-- 角色的某类功能的入口页（教师中心的工具栏）：FunctionType为功能分类
CREATE PROCEDURE Security_GetTeacherPowerByTeacherRole(IN TeacherID INT, IN UserRoleCode VARCHAR(4), IN FunctionType INT)
BEGIN
  SELECT P.PageURL, F.FunctionName, F.Description AS description, F.FunctionID
  FROM Site_Role R
    INNER JOIN Site_RoleFunction RF ON RF.RoleID = R.RoleID
    INNER JOIN Site_Function F ON F.FunctionID = RF.FunctionID
    INNER JOIN Site_PageUrl P ON P.FunctionID = F.FunctionID AND P.IsMainPage = 1
  WHERE R.RoleCode = UserRoleCode AND F.FunctionType = FunctionType AND F.Status = 1 AND P.Status = 1
  ORDER BY F.OrderNo, F.FunctionID;
END;;

-- 角色可访问的页面
CREATE PROCEDURE Security_GetPageUrlByRole(IN UserRoleCode VARCHAR(4))
BEGIN
  SELECT DISTINCT P.PageURL AS PageUrl, P.Description
  FROM Site_Role R
    INNER JOIN Site_RoleFunction RF ON RF.RoleID = R.RoleID
    INNER JOIN Site_PageUrl P ON P.FunctionID = RF.FunctionID
  WHERE R.RoleCode = UserRoleCode;
END;;

-- 所有受权限控制的页面及其描述
CREATE PROCEDURE Security_GetAllPageUrl()
BEGIN
  SELECT P.PageURL AS PageUrl, P.Description, F.FunctionName
  FROM Site_PageUrl P LEFT JOIN Site_Function F ON F.FunctionID = P.FunctionID
  ORDER BY P.PageID;
END;;

-- 用户在FromDate～ToDate间（有交集）、另满足Conditions的日程，按OrderBy排：BeginDate、EndDate为日期，
-- BeginTime、EndTime为"HH:mm"（页面的时刻下拉框的值）
CREATE PROCEDURE Calendar_Select(IN Conditions VARCHAR(2000), IN OrderBy VARCHAR(200), IN UserID INT, IN FromDate VARCHAR(30), IN ToDate VARCHAR(30))
BEGIN
  SET @calendar_sql = CONCAT('SELECT C.CalendarID, C.UserID, C.Title, C.Content, CAST(C.BeginDate AS DATE) AS BeginDate, ',
    'DATE_FORMAT(C.BeginDate, ''%H:%i'') AS BeginTime, CAST(C.EndDate AS DATE) AS EndDate, DATE_FORMAT(C.EndDate, ''%H:%i'') AS EndTime, ',
    'C.IsAllDay, C.CalendarLevel, C.IsTip, C.TipTime, C.CreateTime FROM Calendar C WHERE C.UserID = ? ',
    'AND CAST(C.BeginDate AS DATE) <= ? AND CAST(C.EndDate AS DATE) >= ?', Conditions, ' ORDER BY ', OrderBy);
  SET @calendar_user = UserID, @calendar_to = CAST(ToDate AS DATE), @calendar_from = CAST(FromDate AS DATE);
  PREPARE calendar_stmt FROM @calendar_sql;
  EXECUTE calendar_stmt USING @calendar_user, @calendar_to, @calendar_from;
  DEALLOCATE PREPARE calendar_stmt;
END;;

-- 一天的时间格（每半小时一行，共48行）：第一列上午/下午，第二列整点，日视图按列合并相同的格
CREATE PROCEDURE Calendar_GetCalendarsByType(IN currentdate VARCHAR(30), IN ShowType VARCHAR(10))
BEGIN
  WITH RECURSIVE Slot(SlotNo) AS (SELECT 1 UNION ALL SELECT S.SlotNo + 1 FROM Slot S WHERE S.SlotNo < 48)
  SELECT IF(S.SlotNo <= 24, '上午', '下午') AS Period, CONCAT(LPAD((S.SlotNo - 1) DIV 2, 2, '0'), ':00') AS HourText,
    CONCAT(LPAD((S.SlotNo - 1) DIV 2, 2, '0'), IF(S.SlotNo % 2 = 1, ':00', ':30')) AS SlotTime, CAST(S.SlotNo AS INT) AS SlotNo
  FROM Slot S ORDER BY S.SlotNo;
END;;

-- 用户某天的日程：ShowType "day"为日视图的非全天日程及其所占的时间格（第beginrow格起、到第endrow格前），
-- 其他（"week"）为当天的全部日程，全天日程在前
CREATE PROCEDURE Calendar_GetCalendarsByUserID(IN UserID INT, IN currentdate VARCHAR(30), IN ShowType VARCHAR(10))
BEGIN
  DECLARE d DATE DEFAULT CAST(currentdate AS DATE);
  IF ShowType = 'day' THEN
    SELECT T.keyid, T.title, CAST(T.beginrow AS INT) AS beginrow, CAST(GREATEST(T.endrow, T.beginrow + 1) AS INT) AS endrow
    FROM (SELECT C.CalendarID AS keyid, C.Title AS title,
            IF(CAST(C.BeginDate AS DATE) < d, 1, HOUR(C.BeginDate) * 2 + MINUTE(C.BeginDate) DIV 30 + 1) AS beginrow,
            IF(CAST(C.EndDate AS DATE) > d, 49, HOUR(C.EndDate) * 2 + CEILING(MINUTE(C.EndDate) / 30) + 1) AS endrow,
            C.BeginDate
          FROM Calendar C
          WHERE C.UserID = UserID AND C.IsAllDay <> '1' AND CAST(C.BeginDate AS DATE) <= d AND CAST(C.EndDate AS DATE) >= d) T
    ORDER BY T.BeginDate, T.keyid;
  ELSE
    CALL Calendar_Select('', 'C.IsAllDay DESC, C.BeginDate, C.CalendarID', UserID, currentdate, currentdate);
  END IF;
END;;

-- 用户最近的10条日程：尚未结束的，按开始时间
CREATE PROCEDURE Calendar_GetCalendarsTopByUserID(IN UserID INT)
BEGIN
  SELECT C.CalendarID, C.Title, CAST(C.BeginDate AS DATE) AS BeginDate, DATE_FORMAT(C.BeginDate, '%H:%i') AS BeginTime,
    CAST(C.EndDate AS DATE) AS EndDate, DATE_FORMAT(C.EndDate, '%H:%i') AS EndTime, C.IsAllDay, C.CalendarLevel
  FROM Calendar C WHERE C.UserID = UserID AND C.EndDate >= CURDATE()
  ORDER BY C.BeginDate, C.CalendarID LIMIT 10;
END;;

-- 查找日程：与BeginDate～EndDate有交集的；TimeType 0全部、1全天、2非全天；SearchContent在SearchType
-- （Title主题或Content内容）中查找，空为不限
CREATE PROCEDURE Calendar_GetCalendarsSearch(IN UserID INT, IN BeginDate VARCHAR(30), IN EndDate VARCHAR(30), IN TimeType VARCHAR(20),
  IN SearchContent VARCHAR(100), IN SearchType VARCHAR(20))
BEGIN
  SET @calendar_like = CONCAT('%', IFNULL(SearchContent, ''), '%');
  CALL Calendar_Select(CONCAT(CASE TimeType WHEN '1' THEN ' AND C.IsAllDay = ''1''' WHEN '2' THEN ' AND C.IsAllDay <> ''1''' ELSE '' END,
      IF(IFNULL(SearchContent, '') = '', '', IF(SearchType = 'Content', ' AND C.Content LIKE @calendar_like', ' AND C.Title LIKE @calendar_like'))),
    'C.BeginDate, C.CalendarID', UserID, BeginDate, EndDate);
END;;

-- 用户在BeginDate～EndDate间（有交集）的日程，月历据此标出有日程的日子
CREATE PROCEDURE Calendar_GetCalendarsByDateTime(IN UserID INT, IN BeginDate VARCHAR(30), IN EndDate VARCHAR(30))
BEGIN
  CALL Calendar_Select('', 'C.BeginDate, C.CalendarID', UserID, BeginDate, EndDate);
END;;

-- 用户某天的全天日程
CREATE PROCEDURE Calendar_GetCalendarsAllDayByUserID(IN UserID INT, IN currentdate VARCHAR(30))
BEGIN
  CALL Calendar_Select(' AND C.IsAllDay = ''1''', 'C.BeginDate, C.CalendarID', UserID, currentdate, currentdate);
END;;

CREATE PROCEDURE Calendar_GetCalendarByCalendarID(IN CalendarID INT)
BEGIN
  SELECT C.CalendarID, C.UserID, C.Title, C.Content, CAST(C.BeginDate AS DATE) AS BeginDate, DATE_FORMAT(C.BeginDate, '%H:%i') AS BeginTime,
    CAST(C.EndDate AS DATE) AS EndDate, DATE_FORMAT(C.EndDate, '%H:%i') AS EndTime, C.IsAllDay, C.CalendarLevel, C.IsTip, C.TipTime, C.CreateTime
  FROM Calendar C WHERE C.CalendarID = CalendarID;
END;;

-- 新建日程：BeginDate、EndDate为"yyyy-MM-dd HH:mm"（全天日程只有日期）；影响的行数为1
CREATE PROCEDURE Calendar_InsertCalendar(IN UserID INT, IN Title VARCHAR(100), IN Content LONGTEXT, IN BeginDate VARCHAR(20), IN EndDate VARCHAR(20),
  IN IsAllDay CHAR(1), IN CalendarLevel VARCHAR(2), IN IsTip CHAR(1), IN TipTime INT)
BEGIN
  INSERT INTO Calendar (UserID, Title, Content, BeginDate, EndDate, IsAllDay, CalendarLevel, IsTip, TipTime, CreateTime)
  VALUES (UserID, Title, Content, CAST(BeginDate AS DATETIME), CAST(EndDate AS DATETIME), IsAllDay, CalendarLevel, IFNULL(IsTip, '0'), IFNULL(TipTime, -1), NOW());
END;;

-- 修改日程；影响的行数为0时没有这个日程
CREATE PROCEDURE Calendar_UpdateCalendar(IN Title VARCHAR(100), IN Content LONGTEXT, IN BeginDate VARCHAR(20), IN EndDate VARCHAR(20),
  IN IsAllDay CHAR(1), IN CalendarLevel VARCHAR(2), IN IsTip CHAR(1), IN TipTime INT, IN CalendarID INT)
BEGIN
  UPDATE Calendar C SET C.Title = Title, C.Content = Content, C.BeginDate = CAST(BeginDate AS DATETIME), C.EndDate = CAST(EndDate AS DATETIME),
    C.IsAllDay = IsAllDay, C.CalendarLevel = CalendarLevel, C.IsTip = IFNULL(IsTip, '0'), C.TipTime = IFNULL(TipTime, -1)
  WHERE C.CalendarID = CalendarID;
END;;

-- 删除用户的日程：CalendarIDList为以逗号分隔的日程编号，别人的日程不删
CREATE PROCEDURE Calendar_DeleteCalendarByList(IN CalendarIDList LONGTEXT, IN UserID INT)
BEGIN
  DELETE FROM Calendar WHERE Calendar.UserID = UserID AND FIND_IN_SET(Calendar.CalendarID, REPLACE(CalendarIDList, ' ', '')) > 0;
END;;

-- 教师任教的课程及其选课学员数，前Top门（0为全部）
CREATE PROCEDURE TeacherCourse_GetCourseNameListByTeacherID(IN TeacherID INT, IN Top INT)
BEGIN
  DECLARE n INT DEFAULT IF(IFNULL(Top, 0) > 0, Top, 2147483647);
  SELECT C.CourseID, C.CourseName, C.CourseCode, C.UniversityCode,
    (SELECT COUNT(*) FROM StudentCourse SC WHERE SC.CourseID = C.CourseID) AS StudentNum
  FROM TeacherCourse TC INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
  WHERE TC.TeacherID = TeacherID
  ORDER BY C.CourseID
  LIMIT n;
END;;

-- 教师任教的某高校的课程
CREATE PROCEDURE TeacherCourse_GetUniversityCourseListByTeacherID(IN TeacherID INT, IN UniversityCode VARCHAR(5))
BEGIN
  SELECT C.CourseID, C.CourseName, C.CourseCode, C.UniversityCode
  FROM TeacherCourse TC INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
  WHERE TC.TeacherID = TeacherID AND C.UniversityCode = UniversityCode
  ORDER BY C.CourseID;
END;;

-- 教师任教的课程：编号和名称，各一行
CREATE PROCEDURE TeacherCourse_GetCourseListByTeacherID(IN TeacherID INT)
BEGIN
  SELECT C.CourseID, C.CourseName
  FROM TeacherCourse TC INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
  WHERE TC.TeacherID = TeacherID
  ORDER BY C.CourseID;
END;;

-- 选课学员：CourseID为0时为所有课程（TeacherID非空时为该教师任教的课程），LoginName、RealName为空时不限
CREATE PROCEDURE TeacherCourse_StudentList(IN CourseID INT, IN LoginName VARCHAR(20), IN RealName VARCHAR(20), IN TeacherID INT)
BEGIN
  SELECT U.UserID AS StudentID, U.LoginName, U.RealName, U.Sex, SC.StudentCode, C.CourseID, C.CourseName,
    L.LcenterName, U.Email, U.MobilePhone
  FROM StudentCourse SC
    INNER JOIN tb_e_UserInfo U ON U.UserID = SC.StudentID
    INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
    LEFT JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = SC.StudentCode
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE (IFNULL(CourseID, 0) = 0 OR SC.CourseID = CourseID)
    AND (TeacherID IS NULL OR EXISTS (SELECT 1 FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID AND TC.CourseID = SC.CourseID))
    AND (IFNULL(LoginName, '') = '' OR U.LoginName LIKE CONCAT('%', LoginName, '%'))
    AND (IFNULL(RealName, '') = '' OR U.RealName LIKE CONCAT('%', RealName, '%'))
  ORDER BY C.CourseID, U.LoginName;
END;;

CREATE PROCEDURE TeacherCourse_GetStudentListByCourseID(IN CourseID INT, IN LoginName VARCHAR(20), IN RealName VARCHAR(20))
BEGIN
  CALL TeacherCourse_StudentList(CourseID, LoginName, RealName, NULL);
END;;

CREATE PROCEDURE TeacherCourse_GetStudentListByCourseID_GP(IN CourseID INT, IN LoginName VARCHAR(20), IN RealName VARCHAR(20), IN TeacherID INT)
BEGIN
  CALL TeacherCourse_StudentList(CourseID, LoginName, RealName, IFNULL(TeacherID, 0));
END;;

-- 按学员卡号查学员：一行（学历类型在前、新学籍在前的学籍），列名即页面显示的标题
CREATE PROCEDURE TeacherCourse_GetStudentByOpenStudentCardNo(IN OpenStudentCardNo VARCHAR(25))
BEGIN
  SELECT U.LoginName AS `登录名`, U.RealName AS `姓名`, U.Sex AS `性别`, B.OpenStudentCardNo AS `学员卡号`,
    S.StudentCode AS `学籍号`, S.UniversityStuNo AS `学号`, UN.UniversityName AS `高校`, L.LcenterName AS `学习中心`,
    U.Email AS `Email`, U.MobilePhone AS `手机`
  FROM tb_e_StudentBaseInfo B
    INNER JOIN tb_e_UserInfo U ON U.UserID = B.StudentID
    LEFT JOIN tb_e_StudentSchoolInfo S ON S.StudentID = B.StudentID
    LEFT JOIN tb_e_University UN ON UN.UniversityCode = S.UniversityCode
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
  WHERE B.OpenStudentCardNo = OpenStudentCardNo
  ORDER BY S.StudyType, S.CreateTime DESC
  LIMIT 1;
END;;

-- 主课程的从课程（分班）个数，不含主课程自身
CREATE PROCEDURE TeacherCourse_GetSlaveCourseCount(IN CourseID INT)
BEGIN
  SELECT CAST(COUNT(*) AS INT) AS SlaveCourseCount FROM tb_r_MasterSlaveCourse MS
  WHERE MS.MasterCourseID = CourseID AND MS.SlaveCourseID <> CourseID;
END;;

-- 主课程的从课程
CREATE PROCEDURE TeacherCourse_GetSlaveCourseDetail(IN CourseID INT)
BEGIN
  SELECT C.CourseID, CONCAT(IFNULL(U.UniversityName, ''), ' ', C.CourseName) AS SlaveCourseName, C.CourseName, C.CourseCode,
    C.UniversityCode, U.UniversityName
  FROM tb_r_MasterSlaveCourse MS
    INNER JOIN tb_e_Course C ON C.CourseID = MS.SlaveCourseID
    LEFT JOIN tb_e_University U ON U.UniversityCode = C.UniversityCode
  WHERE MS.MasterCourseID = CourseID AND MS.SlaveCourseID <> CourseID
  ORDER BY C.CourseID;
END;;

CREATE PROCEDURE TeacherCourse_GetCourseDetail(IN CourseID INT)
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, U.UniversityName, C.Status, C.CreditHour, C.CreateTime
  FROM tb_e_Course C LEFT JOIN tb_e_University U ON U.UniversityCode = C.UniversityCode
  WHERE C.CourseID = CourseID;
END;;

-- 教师在某高校（空为全部）任教的、名称含CourseName的课程
CREATE PROCEDURE University_GetTeacherCoursesByInquiry(IN TeacherID INT, IN UniversityCode VARCHAR(5), IN CourseName VARCHAR(100))
BEGIN
  SELECT C.CourseID, C.CourseName, C.CourseCode, C.UniversityCode, U.UniversityName
  FROM TeacherCourse TC
    INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
    LEFT JOIN tb_e_University U ON U.UniversityCode = C.UniversityCode
  WHERE TC.TeacherID = TeacherID AND (IFNULL(UniversityCode, '') = '' OR C.UniversityCode = UniversityCode)
    AND C.CourseName LIKE CONCAT('%', IFNULL(CourseName, ''), '%')
  ORDER BY C.CourseID;
END;;

-- 文章还可发往的课程：教师在某高校（空为全部）任教的、名称含CourseName的、文章尚未发往的课程
CREATE PROCEDURE University_GetTeacherCoursesByArticleID(IN TeacherID INT, IN ArticleID INT, IN UniversityCode VARCHAR(5), IN CourseName VARCHAR(100))
BEGIN
  SELECT C.CourseID, C.CourseName, C.CourseCode, C.UniversityCode, U.UniversityName
  FROM TeacherCourse TC
    INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
    LEFT JOIN tb_e_University U ON U.UniversityCode = C.UniversityCode
  WHERE TC.TeacherID = TeacherID AND (IFNULL(UniversityCode, '') = '' OR C.UniversityCode = UniversityCode)
    AND C.CourseName LIKE CONCAT('%', IFNULL(CourseName, ''), '%')
    AND NOT EXISTS (SELECT 1 FROM tb_r_SendObject SO WHERE SO.ArticleID = ArticleID AND SO.CourseID = C.CourseID)
  ORDER BY C.CourseID;
END;;

DELIMITER ;
