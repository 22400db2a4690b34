-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Site: the environments (a
-- university, a learning centre, ...) and their types, the sites' settings, templates and styles,
-- the function types, and the personalization's paths, control types and user controls.

-- 环境：Type为Site_EnvironmentType.TypeCode，Parm为环境的参数（如高校代码）
CREATE TABLE Site_Environment (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Type VARCHAR(100) NOT NULL,
  Parm VARCHAR(100) NULL
);

-- 环境类型
CREATE TABLE Site_EnvironmentType (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TypeCode VARCHAR(50) NOT NULL,
  TypeName VARCHAR(50) NOT NULL
);

-- 站点设置：SettingID是PortalConfig的站点编号，SiteID是站点的环境（Site_Environment.ID）
CREATE TABLE Site_Setting (
  SettingID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SiteID INT NOT NULL,
  Title VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  IconUrl VARCHAR(100) NULL,
  Metas VARCHAR(200) NULL,
  TemplateID INT NOT NULL,
  StyleID INT NOT NULL,
  HeaderNavigates VARCHAR(200) NULL,
  FooterNavigates VARCHAR(200) NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NULL
);

-- 站点模板（Path为母版页）
CREATE TABLE Site_Template (
  TemplateID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SiteID INT NOT NULL,
  Name VARCHAR(50) NOT NULL,
  Path VARCHAR(100) NOT NULL,
  ImageUrl VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NULL
);

-- 站点样式（Path为样式表）
CREATE TABLE Site_Style (
  StyleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SiteID INT NOT NULL,
  Name VARCHAR(50) NOT NULL,
  Path VARCHAR(100) NOT NULL,
  ImageUrl VARCHAR(100) NULL,
  Description VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NULL
);

-- 功能分类
CREATE TABLE Site_FunctionType (
  TypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TypeName VARCHAR(50) NOT NULL,
  OrderNO INT NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 1
);

-- 个性化：可配置的页面路径
CREATE TABLE Site_Config_Path (
  PathId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SiteID INT NOT NULL DEFAULT 0,
  Name VARCHAR(100) NOT NULL,
  Path VARCHAR(256) NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  Description VARCHAR(100) NULL,
  IsPublic INT NOT NULL DEFAULT 0
);

-- 个性化：控件类型
CREATE TABLE Site_Config_Controltype (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(1000) NULL
);

-- 个性化：页面路径允许的控件类型（TypeIDs以逗号分隔）
CREATE TABLE Site_Config_Controltype_policy (
  PathID INT NOT NULL PRIMARY KEY,
  TypeIDs VARCHAR(100) NULL
);

-- 个性化：用户控件
CREATE TABLE Site_Config_Usercontrol (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TypeID INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Path VARCHAR(200) NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  Description VARCHAR(1000) NULL
);

DELIMITER ;;

DELIMITER ;
