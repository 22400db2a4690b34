-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Logging: the business log (the
-- sign-ins among it), the error log, the log's function and operation types, and the page and
-- courseware visit logs.

-- 业务日志：OperationType为LogEventEnum的值
CREATE TABLE LmsBusinessLog (
  LogId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateTime DATETIME NULL,
  UserName VARCHAR(50) NULL,
  UserType VARCHAR(20) NULL,
  OperationType INT NOT NULL,
  Target VARCHAR(256) NULL,
  ServerName VARCHAR(32) NULL,
  IpAddress VARCHAR(15) NULL,
  PageURL VARCHAR(256) NULL,
  Remark VARCHAR(512) NULL,
  KEY IX_LmsBusinessLog_CreateTime (CreateTime)
);

-- 错误日志
CREATE TABLE LmsErrorLog (
  LogId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreateTime DATETIME NULL,
  UserName VARCHAR(50) NULL,
  UserType VARCHAR(20) NULL,
  ErrorPriority INT NOT NULL DEFAULT 0,
  NotifyMessage VARCHAR(128) NULL,
  BaseErrorMessage VARCHAR(128) NULL,
  Trace LONGTEXT NULL,
  ErrorMethods VARCHAR(128) NULL,
  Remark VARCHAR(512) NULL
);

-- 日志的功能分类，及其包含的操作类型（LmsFuncOper）
CREATE TABLE LmsFunctionType (
  FunctionTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FunctionTypeName VARCHAR(128) NOT NULL,
  Comment VARCHAR(128) NULL
);

-- 日志的操作类型：OperationType为LogEventEnum的值，由管理员给定
CREATE TABLE LmsOperationType (
  OperationType INT NOT NULL PRIMARY KEY,
  OperationTypeName VARCHAR(128) NOT NULL,
  Comment VARCHAR(128) NULL
);

CREATE TABLE LmsFuncOper (
  FunctionTypeID INT NOT NULL,
  OperationType INT NOT NULL,
  PRIMARY KEY (FunctionTypeID, OperationType),
  KEY IX_LmsFuncOper_Operation (OperationType)
);

-- 页面访问日志：一次访问一行（RequestPageID），离开页面时记下UnloadTime
CREATE TABLE LmsUserRequestLog (
  RequestPageID UUID NOT NULL PRIMARY KEY,
  UserName VARCHAR(30) NULL,
  CurrentPage VARCHAR(512) NULL,
  LoginDate DATETIME NULL,
  UserType VARCHAR(30) NULL,
  RemoteIP VARCHAR(30) NULL,
  VisitFrom VARCHAR(80) NULL,
  LoadTime DATETIME NOT NULL,
  UnloadTime DATETIME NULL,
  KEY IX_LmsUserRequestLog_LoadTime (LoadTime)
);

-- 要记访问日志的页面：页面地址含Url的访问才记（Enabled为1时）
CREATE TABLE UserLog_PageKeyType (
  PageKeyTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Url VARCHAR(256) NOT NULL,
  Description VARCHAR(100) NULL,
  Enabled INT NOT NULL DEFAULT 1
);

-- 课件访问日志：一次访问一行（RequestPageID），离开课件时记下UnloadDate
CREATE TABLE CourseWareLog (
  RequestPageID UUID NOT NULL PRIMARY KEY,
  StudentCode VARCHAR(30) NULL,
  UserName VARCHAR(20) NULL,
  ClassName VARCHAR(50) NULL,
  CourseID INT NOT NULL DEFAULT 0,
  CourseName VARCHAR(100) NULL,
  CoursewareID INT NOT NULL DEFAULT 0,
  CoursewareName VARCHAR(200) NULL,
  UserType VARCHAR(50) NULL,
  ClientIP VARCHAR(20) NULL,
  LoadDate DATETIME NOT NULL,
  UnloadDate DATETIME NULL,
  KEY IX_CourseWareLog_Student (StudentCode),
  KEY IX_CourseWareLog_Courseware (CourseID, CoursewareID)
);

DELIMITER ;;

CREATE PROCEDURE Pr_LmsBusinessLog_Insert(OUT LogId INT, IN CreateTime DATETIME, IN UserName VARCHAR(50),
  IN UserType VARCHAR(20), IN OperationType INT, IN Target VARCHAR(256), IN ServerName VARCHAR(32),
  IN IpAddress VARCHAR(15), IN PageURL VARCHAR(256), IN Remark VARCHAR(512))
BEGIN
  INSERT INTO LmsBusinessLog (CreateTime, UserName, UserType, OperationType, Target, ServerName, IpAddress, PageURL, Remark)
  VALUES (IFNULL(CreateTime, NOW()), UserName, UserType, OperationType, Target, ServerName, IpAddress, PageURL, Remark);
  SET LogId = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_LmsErrorLog_Insert(OUT LogId INT, IN CreateTime DATETIME, IN UserName VARCHAR(50),
  IN UserType VARCHAR(20), IN ErrorPriority INT, IN NotifyMessage VARCHAR(128), IN BaseErrorMessage VARCHAR(128),
  IN Trace LONGTEXT, IN ErrorMethods VARCHAR(128), IN Remark VARCHAR(512))
BEGIN
  INSERT INTO LmsErrorLog (CreateTime, UserName, UserType, ErrorPriority, NotifyMessage, BaseErrorMessage, Trace, ErrorMethods, Remark)
  VALUES (IFNULL(CreateTime, NOW()), UserName, UserType, IFNULL(ErrorPriority, 0), LEFT(NotifyMessage, 128), LEFT(BaseErrorMessage, 128), Trace, LEFT(ErrorMethods, 128), Remark);
  SET LogId = LAST_INSERT_ID();
END;;

-- 业务日志：starttime～endtime间的，username为空时不限（否则含username），functionTypeID为0时不限
-- （否则为该功能分类的操作），operationtype为0时不限
CREATE PROCEDURE Pr_LmsBusinessLogGet(IN starttime DATETIME, IN endtime DATETIME, IN username VARCHAR(50), IN functionTypeID INT, IN operationtype INT)
BEGIN
  SELECT L.LogId, L.CreateTime, L.UserName, L.UserType, L.OperationType, O.OperationTypeName, L.Target, L.ServerName,
    L.IpAddress, L.PageURL, L.Remark
  FROM LmsBusinessLog L LEFT JOIN LmsOperationType O ON O.OperationType = L.OperationType
  WHERE L.CreateTime BETWEEN starttime AND endtime
    AND (IFNULL(username, '') = '' OR L.UserName LIKE CONCAT('%', username, '%'))
    AND (IFNULL(functionTypeID, 0) = 0 OR EXISTS (SELECT 1 FROM LmsFuncOper F WHERE F.FunctionTypeID = functionTypeID AND F.OperationType = L.OperationType))
    AND (IFNULL(operationtype, 0) = 0 OR L.OperationType = operationtype)
  ORDER BY L.CreateTime DESC, L.LogId DESC;
END;;

-- 用户（UserName为空时为全部）的错误日志，新的在前；ReturnValue为总条数
CREATE PROCEDURE Pr_LmsErrorLog_GetPagedListByUser(IN StartRowIndex INT, IN MaximumRows INT, IN UserName VARCHAR(50), OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM LmsErrorLog E WHERE IFNULL(UserName, '') = '' OR E.UserName = UserName;
  SELECT E.LogId, E.CreateTime, E.UserName, E.UserType, E.ErrorPriority, E.NotifyMessage, E.BaseErrorMessage, E.Trace, E.ErrorMethods, E.Remark
  FROM LmsErrorLog E WHERE IFNULL(UserName, '') = '' OR E.UserName = UserName
  ORDER BY E.CreateTime DESC, E.LogId DESC
  LIMIT StartRowIndex, MaximumRows;
END;;

CREATE PROCEDURE Pr_LmsFunctionType_GetAll()
BEGIN
  SELECT T.FunctionTypeID, T.FunctionTypeName, T.Comment FROM LmsFunctionType T ORDER BY T.FunctionTypeID;
END;;

CREATE PROCEDURE Pr_LmsFunctionType_GetByPK(IN FunctionTypeID INT)
BEGIN
  SELECT T.FunctionTypeID, T.FunctionTypeName, T.Comment FROM LmsFunctionType T WHERE T.FunctionTypeID = FunctionTypeID;
END;;

CREATE PROCEDURE Pr_LmsFunctionType_Insert(OUT FunctionTypeID INT, IN FunctionTypeName VARCHAR(128), IN Comment VARCHAR(128))
BEGIN
  INSERT INTO LmsFunctionType (FunctionTypeName, Comment) VALUES (FunctionTypeName, Comment);
  SET FunctionTypeID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_LmsFunctionType_Update(IN FunctionTypeID INT, IN FunctionTypeName VARCHAR(128), IN Comment VARCHAR(128))
BEGIN
  UPDATE LmsFunctionType T SET T.FunctionTypeName = FunctionTypeName, T.Comment = Comment WHERE T.FunctionTypeID = FunctionTypeID;
END;;

-- 删除功能分类，连同它与操作类型的关联
CREATE PROCEDURE Pr_LmsFunctionType_Delete(IN FunctionTypeID INT)
BEGIN
  DELETE FROM LmsFuncOper WHERE LmsFuncOper.FunctionTypeID = FunctionTypeID;
  DELETE FROM LmsFunctionType WHERE LmsFunctionType.FunctionTypeID = FunctionTypeID;
END;;

-- 把以逗号分隔的操作类型（OperationTypeList）关联到功能分类
CREATE PROCEDURE Pr_LmsFuncOper_InsertBatch(IN FunctionTypeID INT, IN OperationTypeList LONGTEXT)
BEGIN
  INSERT IGNORE INTO LmsFuncOper (FunctionTypeID, OperationType)
  SELECT FunctionTypeID, O.OperationType FROM LmsOperationType O
  WHERE FIND_IN_SET(O.OperationType, REPLACE(IFNULL(OperationTypeList, ''), ' ', '')) > 0;
END;;

CREATE PROCEDURE Pr_LmsFuncOper_Insert(IN FunctionTypeID INT, IN OperationType INT)
BEGIN
  INSERT IGNORE INTO LmsFuncOper (FunctionTypeID, OperationType) VALUES (FunctionTypeID, OperationType);
END;;

-- 解除操作类型与功能分类的关联
CREATE PROCEDURE Pr_LmsFuncOper_Delete(IN OperationType INT)
BEGIN
  DELETE FROM LmsFuncOper WHERE LmsFuncOper.OperationType = OperationType;
END;;

-- 功能分类包含的操作类型
CREATE PROCEDURE Pr_LmsOperationType_GetByFunction(IN FunctionTypeID INT)
BEGIN
  SELECT O.OperationType, O.OperationTypeName, O.Comment
  FROM LmsOperationType O INNER JOIN LmsFuncOper F ON F.OperationType = O.OperationType
  WHERE F.FunctionTypeID = FunctionTypeID
  ORDER BY O.OperationType;
END;;

-- 尚未归入任何功能分类的操作类型
CREATE PROCEDURE Pr_LmsOperationType_GetNoRelatedFunction()
BEGIN
  SELECT O.OperationType, O.OperationTypeName, O.Comment
  FROM LmsOperationType O
  WHERE NOT EXISTS (SELECT 1 FROM LmsFuncOper F WHERE F.OperationType = O.OperationType)
  ORDER BY O.OperationType;
END;;

CREATE PROCEDURE Pr_LmsOperationType_GetByPK(IN OperationType INT)
BEGIN
  SELECT O.OperationType, O.OperationTypeName, O.Comment FROM LmsOperationType O WHERE O.OperationType = OperationType;
END;;

CREATE PROCEDURE Pr_LmsOperationType_Insert(IN OperationType INT, IN OperationTypeName VARCHAR(128), IN Comment VARCHAR(128))
BEGIN
  INSERT INTO LmsOperationType (OperationType, OperationTypeName, Comment) VALUES (OperationType, OperationTypeName, Comment);
END;;

CREATE PROCEDURE Pr_LmsOperationType_Update(IN OperationType INT, IN OperationTypeName VARCHAR(128), IN Comment VARCHAR(128))
BEGIN
  UPDATE LmsOperationType O SET O.OperationTypeName = OperationTypeName, O.Comment = Comment WHERE O.OperationType = OperationType;
END;;

-- 删除操作类型，连同它与功能分类的关联
CREATE PROCEDURE Pr_LmsOperationType_Delete(IN OperationType INT)
BEGIN
  DELETE FROM LmsFuncOper WHERE LmsFuncOper.OperationType = OperationType;
  DELETE FROM LmsOperationType WHERE LmsOperationType.OperationType = OperationType;
END;;

-- 进入页面：记一次访问
CREATE PROCEDURE AddUserLog(IN RequestPageID UUID, IN UserName VARCHAR(30), IN CurrentPage VARCHAR(512), IN LoginDate DATETIME,
  IN UserType VARCHAR(30), IN remoteip VARCHAR(30), IN vwhere VARCHAR(80))
BEGIN
  INSERT INTO LmsUserRequestLog (RequestPageID, UserName, CurrentPage, LoginDate, UserType, RemoteIP, VisitFrom, LoadTime)
  VALUES (RequestPageID, UserName, CurrentPage, LoginDate, UserType, remoteip, vwhere, NOW());
END;;

-- 离开页面：记下这次访问的离开时间
CREATE PROCEDURE AddUserLogUnload(IN RequestPageID UUID)
BEGIN
  UPDATE LmsUserRequestLog L SET L.UnloadTime = NOW() WHERE L.RequestPageID = RequestPageID;
END;;

-- 要记访问日志的页面地址
CREATE PROCEDURE Pr_UserLog_PageKeyType_GetEnabledUrl()
BEGIN
  SELECT P.Url FROM UserLog_PageKeyType P WHERE P.Enabled = 1 AND IFNULL(P.Url, '') <> '' ORDER BY P.PageKeyTypeID;
END;;

-- 打开课件：记一次访问
CREATE PROCEDURE AddCourseWareLog(IN RequestPageID UUID, IN StudentCode VARCHAR(30), IN UserName VARCHAR(20), IN ClassName VARCHAR(50),
  IN CourseID INT, IN CourseName VARCHAR(100), IN CoursewareID INT, IN CoursewareName VARCHAR(200), IN Usertype VARCHAR(50), IN ClientIP VARCHAR(20))
BEGIN
  INSERT INTO CourseWareLog (RequestPageID, StudentCode, UserName, ClassName, CourseID, CourseName, CoursewareID, CoursewareName, UserType, ClientIP, LoadDate)
  VALUES (RequestPageID, StudentCode, UserName, ClassName, IFNULL(CourseID, 0), CourseName, IFNULL(CoursewareID, 0), CoursewareName, Usertype, ClientIP, NOW());
END;;

CREATE PROCEDURE AddCourseWareLogUnload(IN RequestPageID UUID)
BEGIN
  UPDATE CourseWareLog L SET L.UnloadDate = NOW() WHERE L.RequestPageID = RequestPageID;
END;;

-- 课件浏览日志（课件的rs_e_CourseWareViewLog）：新记录的编号由CourseWareViewID带回
CREATE PROCEDURE AddCourseWareViewLog(OUT CourseWareViewID INT, IN StudentCode VARCHAR(30), IN UserName VARCHAR(20), IN ClassName VARCHAR(50),
  IN CourseID INT, IN CourseName VARCHAR(100), IN CoursewareID INT, IN CoursewareName VARCHAR(200), IN Usertype VARCHAR(50), IN ClientIP VARCHAR(20))
BEGIN
  INSERT INTO rs_e_CourseWareViewLog (StudentCode, UserName, CourseID, CoursewareID, UserType, LoadDate, OnlineTime, ClientIP)
  VALUES (StudentCode, UserName, IFNULL(CourseID, 0), IFNULL(CoursewareID, 0), Usertype, NOW(), 0, ClientIP);
  SET CourseWareViewID = LAST_INSERT_ID();
END;;

-- 离开课件：记下离开时间和在线时长（秒）
CREATE PROCEDURE AddCourseWareViewLogUnload(IN CourseWareViewID INT)
BEGIN
  UPDATE rs_e_CourseWareViewLog V SET V.UnloadDate = NOW(), V.OnlineTime = TIMESTAMPDIFF(SECOND, V.LoadDate, NOW())
  WHERE V.CourseWareViewID = CourseWareViewID;
END;;

-- 课程的课件每天的浏览人次：StartDate～EndDate（不含）间
CREATE PROCEDURE GetViewCountByEachDays(IN CourseID INT, IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
  SELECT CAST(V.LoadDate AS DATE) AS ViewDate, COUNT(*) AS ViewCount, COUNT(DISTINCT V.UserName) AS UserCount
  FROM rs_e_CourseWareViewLog V
  WHERE V.CourseID = CourseID AND V.LoadDate >= StartDate AND V.LoadDate < EndDate
  GROUP BY CAST(V.LoadDate AS DATE)
  ORDER BY ViewDate;
END;;

-- 学员（学籍）的课件学习记录，新的在前
CREATE PROCEDURE getCoursewareLogByUser(IN studentCode VARCHAR(30))
BEGIN
  SELECT L.CourseName AS `课程`, L.CoursewareName AS `课件`, L.LoadDate AS `开始时间`, L.UnloadDate AS `结束时间`,
    CAST(IFNULL(TIMESTAMPDIFF(MINUTE, L.LoadDate, L.UnloadDate), 0) AS INT) AS `学习时长（分钟）`
  FROM CourseWareLog L WHERE L.StudentCode = studentCode
  ORDER BY L.LoadDate DESC;
END;;

-- 高校（及学习中心，空为不限）学员的课件学习次数和时长，按课程、课件
CREATE PROCEDURE getCoursewareLogforSolrarix(IN UniversityCode VARCHAR(10), IN Lcentercode VARCHAR(10))
BEGIN
  SELECT L.CourseID, L.CourseName, L.CoursewareID, L.CoursewareName, COUNT(*) AS ViewCount,
    COUNT(DISTINCT L.StudentCode) AS StudentCount,
    CAST(IFNULL(SUM(TIMESTAMPDIFF(MINUTE, L.LoadDate, L.UnloadDate)), 0) AS INT) AS StudyMinutes
  FROM CourseWareLog L INNER JOIN tb_e_StudentSchoolInfo S ON S.StudentCode = L.StudentCode
  WHERE S.UniversityCode = UniversityCode AND (IFNULL(Lcentercode, '') = '' OR S.LcenterCode = Lcentercode)
  GROUP BY L.CourseID, L.CourseName, L.CoursewareID, L.CoursewareName
  ORDER BY L.CourseID, L.CoursewareID;
END;;

-- 高校的课件点击量排行：CourseID为0时为该高校的所有课程；hotstatus "asc"为点击最少在前，否则最多在前；前count名
CREATE PROCEDURE Pr_CourseWare_ClickStatistic(IN UniversityCode VARCHAR(5), IN CourseID INT, IN hotstatus VARCHAR(5), IN count INT)
BEGIN
  SELECT T.CourseName AS `课程`, T.CoursewareName AS `课件`, T.Clicks AS `点击量`, T.Students AS `学员数`
  FROM (SELECT C.CourseID, C.CourseName, W.CoursewareID, W.CoursewareName,
          (SELECT COUNT(*) FROM rs_e_CourseWareViewLog V WHERE V.CourseID = P.CourseID AND V.CoursewareID = P.CoursewareID) AS Clicks,
          (SELECT COUNT(DISTINCT V.UserName) FROM rs_e_CourseWareViewLog V WHERE V.CourseID = P.CourseID AND V.CoursewareID = P.CoursewareID) AS Students
        FROM rs_r_CoursewarePromulgate P
          INNER JOIN tb_e_Course C ON C.CourseID = P.CourseID
          INNER JOIN rs_e_Courseware W ON W.CoursewareID = P.CoursewareID
        WHERE C.UniversityCode = UniversityCode AND (IFNULL(CourseID, 0) = 0 OR P.CourseID = CourseID)) T
  ORDER BY IF(hotstatus = 'asc', T.Clicks, -T.Clicks), T.CourseID, T.CoursewareID
  LIMIT count;
END;;

-- 课程的某课件的学员点击情况
CREATE PROCEDURE Pr_CourseWare_StudentClickList(IN CourseID INT, IN CoursewareID INT)
BEGIN
  SELECT V.UserName AS `用户名`, U.RealName AS `姓名`, V.StudentCode AS `学籍号`, COUNT(*) AS `点击次数`,
    MAX(V.LoadDate) AS `最近点击时间`, CAST(IFNULL(SUM(V.OnlineTime), 0) AS INT) AS `在线时长（秒）`
  FROM rs_e_CourseWareViewLog V LEFT JOIN tb_e_UserInfo U ON U.LoginName = V.UserName
  WHERE V.CourseID = CourseID AND V.CoursewareID = CoursewareID
  GROUP BY V.UserName, U.RealName, V.StudentCode
  ORDER BY COUNT(*) DESC, V.UserName;
END;;

-- 高校在某终端上有可播放课件的课程：以逗号分隔的课程编号（没有时为空串）
CREATE PROCEDURE Pr_Courseware_GetCourseListbyTerminal(IN UniversityCode VARCHAR(5), IN TerminalType VARCHAR(5))
BEGIN
  SELECT IFNULL(GROUP_CONCAT(DISTINCT P.CourseID ORDER BY P.CourseID SEPARATOR ','), '') AS CourseList
  FROM rs_r_CoursewarePromulgate P
    INNER JOIN tb_e_Course C ON C.CourseID = P.CourseID
    INNER JOIN rs_e_Courseware W ON W.CoursewareID = P.CoursewareID
  WHERE C.UniversityCode = UniversityCode AND P.PromulgateState = 1 AND W.CoursewareState = 1
    AND (IFNULL(TerminalType, '0') IN ('', '0')
         OR EXISTS (SELECT 1 FROM rs_r_CoursewareTerminal T WHERE T.CoursewareID = P.CoursewareID AND T.TerminalTypeCode = TerminalType));
END;;

DELIMITER ;
