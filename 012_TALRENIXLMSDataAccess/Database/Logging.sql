-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Logging: the business log (the
-- sign-ins among it), the error log, and the log's function and operation types.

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

DELIMITER ;
