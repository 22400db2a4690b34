-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/User: the accounts that sign in
-- at Login.aspx (teachers and students), the teachers' and students' base information, the
-- students' school records, and the login log.

-- 用户（教师和学员）：UserType为UserTypeEnum的名称（Teacher、Student...），教师的UserID即TeacherID，
-- 学员的UserID即StudentID；UserPassword为CrypProvider加密后的密码
CREATE TABLE tb_e_UserInfo (
  UserID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LoginName VARCHAR(20) NOT NULL,
  UserPassword VARCHAR(128) NULL,
  IsValid INT NOT NULL DEFAULT 1,
  UserType VARCHAR(50) NOT NULL,
  RealName VARCHAR(40) NULL,
  MobilePhone VARCHAR(40) NULL,
  Email VARCHAR(40) NULL,
  QQ VARCHAR(15) NULL,
  Sex VARCHAR(10) NULL,
  TeacherID INT AS (IF(UserType = 'Teacher', UserID, NULL)) VIRTUAL,
  UNIQUE KEY IX_tb_e_UserInfo_LoginName (LoginName)
);

-- 教师基本信息：UserRoleCode为教师的角色代码（Site_Role.RoleCode，"01"为管理员）
CREATE TABLE tb_e_TeacherBaseInfo (
  TeacherID INT NOT NULL PRIMARY KEY,
  UserRoleCode VARCHAR(4) NOT NULL
);

-- 教师信息（用户与教师基本信息合在一起）
CREATE VIEW tb_e_TeacherInfo AS
  SELECT T.TeacherID, U.LoginName, U.RealName, U.Sex, U.Email, U.MobilePhone, U.QQ, U.IsValid, T.UserRoleCode
  FROM tb_e_TeacherBaseInfo T INNER JOIN tb_e_UserInfo U ON U.UserID = T.TeacherID;

-- 教师所属的高校
CREATE TABLE tb_r_UniversityTeacher (
  TeacherID INT NOT NULL,
  UniversityCode VARCHAR(5) NOT NULL,
  PRIMARY KEY (TeacherID, UniversityCode)
);

-- 学员基本信息：OpenStudentCardNo为学员卡号（身份证号）
CREATE TABLE tb_e_StudentBaseInfo (
  StudentID INT NOT NULL PRIMARY KEY,
  OpenStudentCardNo VARCHAR(30) NULL,
  KEY IX_tb_e_StudentBaseInfo_OSCN (OpenStudentCardNo)
);

-- 学员的学籍（一个学员可有多个学历）：StudyType "01"学历教育，StudentStyle "01"~"03"为重修学生
CREATE TABLE tb_e_StudentSchoolInfo (
  StudentCode VARCHAR(30) NOT NULL PRIMARY KEY,
  StudentID INT NOT NULL,
  UniversityStuNo VARCHAR(30) NULL,
  StudyType VARCHAR(2) NOT NULL,
  AccountStatus INT NULL,
  StudentStyle VARCHAR(2) NULL,
  TeachPlanID INT NULL,
  RecruitBatchID INT NULL,
  UniversityCode VARCHAR(5) NOT NULL,
  LcenterCode VARCHAR(20) NULL,
  LevelID INT NULL,
  SpecialityID INT NULL,
  CreateTime DATETIME NULL,
  StudyMode INT NULL,
  KEY IX_tb_e_StudentSchoolInfo_Student (StudentID)
);

-- 用户登录日志
CREATE TABLE tb_e_UserLog (
  LogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  ClientIP VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_e_UserLog_User (UserID)
);

DELIMITER ;;

-- 按登录名取用户
CREATE PROCEDURE Pr_tb_e_UserInfo_GetByLoginName(IN LoginName VARCHAR(20))
BEGIN
  SELECT U.UserID, U.LoginName, U.UserPassword, U.IsValid, U.UserType, U.RealName, U.MobilePhone, U.Email, U.QQ, U.Sex
  FROM tb_e_UserInfo U WHERE U.LoginName = LoginName;
END;;

CREATE PROCEDURE Pr_tb_e_UserInfo_GetByUserID(IN UserID INT)
BEGIN
  SELECT U.UserID, U.LoginName, U.UserPassword, U.IsValid, U.UserType, U.RealName, U.MobilePhone, U.Email, U.QQ, U.Sex
  FROM tb_e_UserInfo U WHERE U.UserID = UserID;
END;;

-- 按学员卡号（身份证号）取学员用户
CREATE PROCEDURE Pr_tb_e_UserInfo_GetByOSCN(IN OSCN VARCHAR(20))
BEGIN
  SELECT U.UserID, U.LoginName, U.UserPassword, U.IsValid, U.UserType, U.RealName, U.MobilePhone, U.Email, U.QQ, U.Sex
  FROM tb_e_UserInfo U INNER JOIN tb_e_StudentBaseInfo S ON S.StudentID = U.UserID
  WHERE S.OpenStudentCardNo = OSCN
  ORDER BY U.UserID;
END;;

CREATE PROCEDURE Pr_tb_e_UserInfo_ChangePassword(IN UserId INT, IN UserPassword VARCHAR(128))
BEGIN
  UPDATE tb_e_UserInfo U SET U.UserPassword = UserPassword WHERE U.UserID = UserId;
END;;

-- 注册的用户（在学籍库中已有编号）：一个有效的学员，OpenStuNo为学员卡号
CREATE PROCEDURE Pr_tb_e_UserInfo_Insert(IN UserId INT, IN Loginname VARCHAR(20), IN UserPassword VARCHAR(128), IN Email VARCHAR(40), IN OpenStuNo VARCHAR(30))
BEGIN
  INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, Email)
  VALUES (UserId, Loginname, UserPassword, 1, 'Student', Email);
  INSERT INTO tb_e_StudentBaseInfo (StudentID, OpenStudentCardNo) VALUES (UserId, OpenStuNo);
END;;

CREATE PROCEDURE Pr_tb_e_StudentBaseInfo_GetByPk(IN StudentID INT)
BEGIN
  SELECT S.StudentID, S.OpenStudentCardNo FROM tb_e_StudentBaseInfo S WHERE S.StudentID = StudentID;
END;;

-- 增加学员：用户和学员基本信息
CREATE PROCEDURE Pr_tb_e_StudentBaseInfo_InsertUser(IN UserID INT, IN LoginName VARCHAR(20), IN UserPassword VARCHAR(128), IN IsValid INT,
  IN UserType VARCHAR(50), IN RealName VARCHAR(40), IN MobilePhone VARCHAR(40), IN Email VARCHAR(40), IN QQ VARCHAR(15), IN OpenStudentCardNo VARCHAR(30))
BEGIN
  INSERT INTO tb_e_UserInfo (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ)
  VALUES (UserID, LoginName, UserPassword, IsValid, UserType, RealName, MobilePhone, Email, QQ);
  INSERT INTO tb_e_StudentBaseInfo (StudentID, OpenStudentCardNo) VALUES (UserID, OpenStudentCardNo);
END;;

-- 更改学员的登录名、邮箱和密码
CREATE PROCEDURE Pr_Student_ChangeUserAccount(IN StudentID INT, IN UserName VARCHAR(20), IN Email VARCHAR(40), IN Password VARCHAR(128))
BEGIN
  UPDATE tb_e_UserInfo U SET U.LoginName = UserName, U.Email = Email, U.UserPassword = Password WHERE U.UserID = StudentID;
END;;

CREATE PROCEDURE Pr_tb_e_StudentSchoolInfo_GetByPk(IN StudentCode VARCHAR(30))
BEGIN
  SELECT S.StudentCode, S.StudentID, S.UniversityStuNo, S.StudyType, S.AccountStatus, S.StudentStyle, S.TeachPlanID, S.RecruitBatchID,
    S.UniversityCode, S.LcenterCode, S.LevelID, S.SpecialityID, S.CreateTime, S.StudyMode
  FROM tb_e_StudentSchoolInfo S WHERE S.StudentCode = StudentCode;
END;;

-- 学员的各个学籍，学历类型在前，同类型的新学籍在前
CREATE PROCEDURE Pr_tb_e_StudentSchoolInfo_GetByStudentId(IN StudentID INT)
BEGIN
  SELECT S.StudentCode, S.StudentID, S.UniversityStuNo, S.StudyType, S.AccountStatus, S.StudentStyle, S.TeachPlanID, S.RecruitBatchID,
    S.UniversityCode, S.LcenterCode, S.LevelID, S.SpecialityID, S.CreateTime, S.StudyMode
  FROM tb_e_StudentSchoolInfo S WHERE S.StudentID = StudentID
  ORDER BY S.StudyType, S.CreateTime DESC;
END;;

CREATE PROCEDURE Pr_tb_e_StudentSchoolInfo_GetByStudentIdAndUniversityCode(IN StudentID INT, IN UniversityCode VARCHAR(5))
BEGIN
  SELECT S.StudentCode, S.StudentID, S.UniversityStuNo, S.StudyType, S.AccountStatus, S.StudentStyle, S.TeachPlanID, S.RecruitBatchID,
    S.UniversityCode, S.LcenterCode, S.LevelID, S.SpecialityID, S.CreateTime, S.StudyMode
  FROM tb_e_StudentSchoolInfo S WHERE S.StudentID = StudentID AND S.UniversityCode = UniversityCode
  ORDER BY S.StudyType, S.CreateTime DESC;
END;;

CREATE PROCEDURE Pr_tb_e_TeacherBaseInfo_GetByPk(IN TeacherID INT)
BEGIN
  SELECT T.TeacherID, T.UserRoleCode FROM tb_e_TeacherBaseInfo T WHERE T.TeacherID = TeacherID;
END;;

CREATE PROCEDURE Pr_tb_e_UserLog_Insert(OUT LogID INT, IN UserID INT, IN ClientIP VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_e_UserLog (UserID, ClientIP, CreateTime) VALUES (UserID, ClientIP, IFNULL(CreateTime, NOW()));
  SET LogID = LAST_INSERT_ID();
END;;

-- 用户最近的一次登录
CREATE PROCEDURE Pr_tb_e_UserLog_GetByPk(IN UserID INT)
BEGIN
  SELECT L.LogID, L.UserID, L.ClientIP, L.CreateTime FROM tb_e_UserLog L
  WHERE L.UserID = UserID ORDER BY L.CreateTime DESC, L.LogID DESC LIMIT 1;
END;;

DELIMITER ;
