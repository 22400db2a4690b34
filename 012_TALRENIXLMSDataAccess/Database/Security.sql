-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Security: the administrators
-- (Site_User), the role tree (Site_Role), the function groups, functions and their page links,
-- and what each role, administrator and environment is granted.

-- 后台管理用户
CREATE TABLE Site_User (
  UserID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  LoginName VARCHAR(50) NOT NULL,
  RealName VARCHAR(50) NULL,
  PassWord VARCHAR(50) NULL,
  Email VARCHAR(50) NULL,
  Telphone VARCHAR(50) NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  RoleID INT NOT NULL DEFAULT 0,
  KEY IX_Site_User_LoginName (LoginName)
);

-- 角色树：RoleCode每级两位（"01"、"0101"...），ParentID为0的是一级角色
CREATE TABLE Site_Role (
  RoleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RoleName VARCHAR(50) NOT NULL,
  ParentID INT NOT NULL DEFAULT 0,
  RoleCode VARCHAR(50) NOT NULL,
  RoleMapCode VARCHAR(50) NULL,
  State INT NOT NULL DEFAULT 1,
  Description VARCHAR(200) NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  OrderNo INT NOT NULL DEFAULT 0,
  KEY IX_Site_Role_RoleCode (RoleCode)
);

-- 功能组树
CREATE TABLE Site_FunctionGroup (
  GroupID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupName VARCHAR(50) NOT NULL,
  ParentID INT NOT NULL DEFAULT 0,
  GroupCode VARCHAR(50) NOT NULL,
  State INT NOT NULL DEFAULT 1,
  Description VARCHAR(200) NOT NULL DEFAULT '',
  Creator VARCHAR(50) NOT NULL DEFAULT '',
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Modifier VARCHAR(50) NOT NULL DEFAULT '',
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  OrderNo INT NOT NULL DEFAULT 0
);

-- 功能（菜单项）：FunctionType为功能分类（Site_FunctionType.TypeID），教师中心按它分组显示
CREATE TABLE Site_Function (
  FunctionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FunctionGroupID INT NOT NULL,
  FunctionName VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  OrderNo INT NOT NULL DEFAULT 0,
  FunctionType INT NOT NULL DEFAULT 1,
  KEY IX_Site_Function_Group (FunctionGroupID)
);

-- 功能的页面链接；IsMainPage为1的是功能（菜单）的入口页
CREATE TABLE Site_PageUrl (
  PageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FunctionID INT NOT NULL,
  PageURL VARCHAR(256) NOT NULL,
  IsMainPage INT NOT NULL DEFAULT 0,
  HelpID INT NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  KEY IX_Site_PageUrl_Function (FunctionID)
);

-- 角色的功能
CREATE TABLE Site_RoleFunction (
  RoleFunctionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RoleID INT NOT NULL,
  FunctionGroupID INT NOT NULL DEFAULT 0,
  FunctionID INT NOT NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY IX_Site_RoleFunction_Role (RoleID)
);

-- 单独授予管理用户的功能
CREATE TABLE Site_UserFunction (
  UserFunctionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  FunctionGroupID INT NOT NULL DEFAULT 0,
  FunctionID INT NOT NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY IX_Site_UserFunction_User (UserID)
);

-- 角色可管理的环境（Site_Environment）
CREATE TABLE Site_Role_Environment (
  RoleEnvironmentID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RoleID INT NOT NULL,
  EnvironmentID INT NOT NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY IX_Site_Role_Environment_Role (RoleID)
);

DELIMITER ;;

CREATE PROCEDURE Pr_Site_User_Insert(OUT UserID INT, IN LoginName VARCHAR(50), IN RealName VARCHAR(50), IN PassWord VARCHAR(50), IN Email VARCHAR(50), IN Telphone VARCHAR(50), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME, IN RoleID INT)
BEGIN
  INSERT INTO Site_User (LoginName, RealName, PassWord, Email, Telphone, Description, Status, Creator, CreateTime, Modifier, ModifyTime, RoleID) VALUES (LoginName, RealName, PassWord, Email, Telphone, Description, Status, Creator, CreateTime, Modifier, ModifyTime, RoleID);
  SET UserID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_User_Update(IN UserID INT, IN LoginName VARCHAR(50), IN RealName VARCHAR(50), IN PassWord VARCHAR(50), IN Email VARCHAR(50), IN Telphone VARCHAR(50), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME, IN RoleID INT)
BEGIN
  UPDATE Site_User T SET T.LoginName = LoginName, T.RealName = RealName, T.PassWord = PassWord, T.Email = Email, T.Telphone = Telphone, T.Description = Description, T.Status = Status, T.Creator = Creator, T.CreateTime = CreateTime, T.Modifier = Modifier, T.ModifyTime = ModifyTime, T.RoleID = RoleID
  WHERE T.UserID = UserID;
END;;

CREATE PROCEDURE Pr_Site_User_Delete(IN UserID INT)
BEGIN
  DELETE FROM Site_User WHERE Site_User.UserID = UserID;
END;;

CREATE PROCEDURE Pr_Site_User_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_User', 'UserID, LoginName, RealName, PassWord, Email, Telphone, Description, Status, Creator, CreateTime, Modifier, ModifyTime, RoleID', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'UserID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Role_Environment_Insert(OUT RoleEnvironmentID INT, IN RoleID INT, IN EnvironmentID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Site_Role_Environment (RoleID, EnvironmentID, Creator, CreateTime) VALUES (RoleID, EnvironmentID, Creator, CreateTime);
  SET RoleEnvironmentID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Role_Environment_Update(IN RoleEnvironmentID INT, IN RoleID INT, IN EnvironmentID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  UPDATE Site_Role_Environment T SET T.RoleID = RoleID, T.EnvironmentID = EnvironmentID, T.Creator = Creator, T.CreateTime = CreateTime
  WHERE T.RoleEnvironmentID = RoleEnvironmentID;
END;;

CREATE PROCEDURE Pr_Site_Role_Environment_Delete(IN RoleEnvironmentID INT)
BEGIN
  DELETE FROM Site_Role_Environment WHERE Site_Role_Environment.RoleEnvironmentID = RoleEnvironmentID;
END;;

CREATE PROCEDURE Pr_Site_RoleFunction_Insert(OUT RoleFunctionID INT, IN RoleID INT, IN FunctionGroupID INT, IN FunctionID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime) VALUES (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime);
  SET RoleFunctionID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_RoleFunction_Update(IN RoleFunctionID INT, IN RoleID INT, IN FunctionGroupID INT, IN FunctionID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  UPDATE Site_RoleFunction T SET T.RoleID = RoleID, T.FunctionGroupID = FunctionGroupID, T.FunctionID = FunctionID, T.Creator = Creator, T.CreateTime = CreateTime
  WHERE T.RoleFunctionID = RoleFunctionID;
END;;

CREATE PROCEDURE Pr_Site_RoleFunction_Delete(IN RoleFunctionID INT)
BEGIN
  DELETE FROM Site_RoleFunction WHERE Site_RoleFunction.RoleFunctionID = RoleFunctionID;
END;;

CREATE PROCEDURE Pr_Site_UserFunction_Insert(OUT UserFunctionID INT, IN UserID INT, IN FunctionGroupID INT, IN FunctionID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Site_UserFunction (UserID, FunctionGroupID, FunctionID, Creator, CreateTime) VALUES (UserID, FunctionGroupID, FunctionID, Creator, CreateTime);
  SET UserFunctionID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_UserFunction_Update(IN UserFunctionID INT, IN UserID INT, IN FunctionGroupID INT, IN FunctionID INT, IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  UPDATE Site_UserFunction T SET T.UserID = UserID, T.FunctionGroupID = FunctionGroupID, T.FunctionID = FunctionID, T.Creator = Creator, T.CreateTime = CreateTime
  WHERE T.UserFunctionID = UserFunctionID;
END;;

CREATE PROCEDURE Pr_Site_UserFunction_Delete(IN UserFunctionID INT)
BEGIN
  DELETE FROM Site_UserFunction WHERE Site_UserFunction.UserFunctionID = UserFunctionID;
END;;

DELIMITER ;
