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

DELIMITER ;
