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

-- 功能（菜单项）
CREATE TABLE Site_Function (
  FunctionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FunctionGroupID INT NOT NULL,
  FunctionName VARCHAR(100) NOT NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  OrderNo INT NOT NULL DEFAULT 0,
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

DELIMITER ;
