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

-- 分页查询的公用部分（各文件的GetPagedList都用它）：TableName为表、联接或派生表"(SELECT ...) t"，
-- Criteria为调用方拼好的条件（可以" AND "开头，空为全部），SortExpression为排序；MaximumRows为0或更小时不限；
-- 返回该页的行，Total为符合条件的总行数
CREATE PROCEDURE Site_PagedList(IN TableName TEXT, IN ColumnList TEXT, IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression VARCHAR(1000), IN Criteria TEXT, OUT Total INT)
BEGIN
  DECLARE c TEXT DEFAULT REGEXP_REPLACE(IFNULL(Criteria, ''), '^[[:space:]]+|[[:space:]]+$', '');
  IF c = '' THEN
    SET c = '';
  ELSEIF c REGEXP '^(and|or)[[:space:](]' THEN
    SET c = CONCAT(' WHERE 1=1 ', c);
  ELSEIF c REGEXP '^where[[:space:](]' THEN
    SET c = CONCAT(' ', c);
  ELSE
    SET c = CONCAT(' WHERE ', c);
  END IF;
  SET @site_paged_sql = CONCAT('SELECT COUNT(*) INTO @site_paged_total FROM ', TableName, c);
  PREPARE site_paged_stmt FROM @site_paged_sql;
  EXECUTE site_paged_stmt;
  DEALLOCATE PREPARE site_paged_stmt;
  SET Total = @site_paged_total;
  SET @site_paged_sql = CONCAT('SELECT ', ColumnList, ' FROM ', TableName, c, ' ORDER BY ', SortExpression, ' LIMIT ?, ?');
  SET @site_paged_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @site_paged_rows = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  PREPARE site_paged_stmt FROM @site_paged_sql;
  EXECUTE site_paged_stmt USING @site_paged_start, @site_paged_rows;
  DEALLOCATE PREPARE site_paged_stmt;
END;;

CREATE PROCEDURE Pr_Site_Environment_Insert(OUT ID INT, IN Name VARCHAR(100), IN Type VARCHAR(100), IN Parm VARCHAR(100))
BEGIN
  INSERT INTO Site_Environment (Name, Type, Parm) VALUES (Name, Type, Parm);
  SET ID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Environment_Update(IN ID INT, IN Name VARCHAR(100), IN Type VARCHAR(100), IN Parm VARCHAR(100))
BEGIN
  UPDATE Site_Environment T SET T.Name = Name, T.Type = Type, T.Parm = Parm
  WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Environment_Delete(IN ID INT)
BEGIN
  DELETE FROM Site_Environment WHERE Site_Environment.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Environment_GetByPK(IN ID INT)
BEGIN
  SELECT T.ID, T.Name, T.Type, T.Parm FROM Site_Environment T WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Environment_GetAll()
BEGIN
  SELECT T.ID, T.Name, T.Type, T.Parm FROM Site_Environment T ORDER BY T.ID;
END;;

CREATE PROCEDURE Pr_Site_Environment_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Environment', 'ID, Name, Type, Parm', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_Insert(OUT ID INT, IN TypeCode VARCHAR(50), IN TypeName VARCHAR(50))
BEGIN
  INSERT INTO Site_EnvironmentType (TypeCode, TypeName) VALUES (TypeCode, TypeName);
  SET ID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_Update(IN ID INT, IN TypeCode VARCHAR(50), IN TypeName VARCHAR(50))
BEGIN
  UPDATE Site_EnvironmentType T SET T.TypeCode = TypeCode, T.TypeName = TypeName
  WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_Delete(IN ID INT)
BEGIN
  DELETE FROM Site_EnvironmentType WHERE Site_EnvironmentType.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_GetByPK(IN ID INT)
BEGIN
  SELECT T.ID, T.TypeCode, T.TypeName FROM Site_EnvironmentType T WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_GetAll()
BEGIN
  SELECT T.ID, T.TypeCode, T.TypeName FROM Site_EnvironmentType T ORDER BY T.ID;
END;;

CREATE PROCEDURE Pr_Site_EnvironmentType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_EnvironmentType', 'ID, TypeCode, TypeName', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Setting_Insert(OUT SettingID INT, IN SiteID INT, IN Title VARCHAR(100), IN Description VARCHAR(200), IN IconUrl VARCHAR(100), IN Metas VARCHAR(200), IN TemplateID INT, IN StyleID INT, IN HeaderNavigates VARCHAR(200), IN FooterNavigates VARCHAR(200), IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  INSERT INTO Site_Setting (SiteID, Title, Description, IconUrl, Metas, TemplateID, StyleID, HeaderNavigates, FooterNavigates, Creator, CreateTime, Modifier, ModifyTime) VALUES (SiteID, Title, Description, IconUrl, Metas, TemplateID, StyleID, HeaderNavigates, FooterNavigates, Creator, CreateTime, Modifier, ModifyTime);
  SET SettingID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Setting_Update(IN SettingID INT, IN SiteID INT, IN Title VARCHAR(100), IN Description VARCHAR(200), IN IconUrl VARCHAR(100), IN Metas VARCHAR(200), IN TemplateID INT, IN StyleID INT, IN HeaderNavigates VARCHAR(200), IN FooterNavigates VARCHAR(200), IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  UPDATE Site_Setting T SET T.SiteID = SiteID, T.Title = Title, T.Description = Description, T.IconUrl = IconUrl, T.Metas = Metas, T.TemplateID = TemplateID, T.StyleID = StyleID, T.HeaderNavigates = HeaderNavigates, T.FooterNavigates = FooterNavigates, T.Creator = Creator, T.CreateTime = CreateTime, T.Modifier = Modifier, T.ModifyTime = ModifyTime
  WHERE T.SettingID = SettingID;
END;;

CREATE PROCEDURE Pr_Site_Setting_Delete(IN SettingID INT)
BEGIN
  DELETE FROM Site_Setting WHERE Site_Setting.SettingID = SettingID;
END;;

CREATE PROCEDURE Pr_Site_Setting_GetByPK(IN SettingID INT)
BEGIN
  SELECT T.SettingID, T.SiteID, T.Title, T.Description, T.IconUrl, T.Metas, T.TemplateID, T.StyleID, T.HeaderNavigates, T.FooterNavigates, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Setting T WHERE T.SettingID = SettingID;
END;;

CREATE PROCEDURE Pr_Site_Setting_GetAll()
BEGIN
  SELECT T.SettingID, T.SiteID, T.Title, T.Description, T.IconUrl, T.Metas, T.TemplateID, T.StyleID, T.HeaderNavigates, T.FooterNavigates, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Setting T ORDER BY T.SettingID;
END;;

CREATE PROCEDURE Pr_Site_Setting_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Setting', 'SettingID, SiteID, Title, Description, IconUrl, Metas, TemplateID, StyleID, HeaderNavigates, FooterNavigates, Creator, CreateTime, Modifier, ModifyTime', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'SettingID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Template_Insert(OUT TemplateID INT, IN SiteID INT, IN Name VARCHAR(50), IN Path VARCHAR(100), IN ImageUrl VARCHAR(100), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  INSERT INTO Site_Template (SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime) VALUES (SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime);
  SET TemplateID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Template_Update(IN TemplateID INT, IN SiteID INT, IN Name VARCHAR(50), IN Path VARCHAR(100), IN ImageUrl VARCHAR(100), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  UPDATE Site_Template T SET T.SiteID = SiteID, T.Name = Name, T.Path = Path, T.ImageUrl = ImageUrl, T.Description = Description, T.Status = Status, T.Creator = Creator, T.CreateTime = CreateTime, T.Modifier = Modifier, T.ModifyTime = ModifyTime
  WHERE T.TemplateID = TemplateID;
END;;

CREATE PROCEDURE Pr_Site_Template_Delete(IN TemplateID INT)
BEGIN
  DELETE FROM Site_Template WHERE Site_Template.TemplateID = TemplateID;
END;;

CREATE PROCEDURE Pr_Site_Template_GetByPK(IN TemplateID INT)
BEGIN
  SELECT T.TemplateID, T.SiteID, T.Name, T.Path, T.ImageUrl, T.Description, T.Status, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Template T WHERE T.TemplateID = TemplateID;
END;;

CREATE PROCEDURE Pr_Site_Template_GetAll()
BEGIN
  SELECT T.TemplateID, T.SiteID, T.Name, T.Path, T.ImageUrl, T.Description, T.Status, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Template T ORDER BY T.TemplateID;
END;;

CREATE PROCEDURE Pr_Site_Template_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Template', 'TemplateID, SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'TemplateID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Style_Insert(OUT StyleID INT, IN SiteID INT, IN Name VARCHAR(50), IN Path VARCHAR(100), IN ImageUrl VARCHAR(100), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  INSERT INTO Site_Style (SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime) VALUES (SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime);
  SET StyleID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Style_Update(IN StyleID INT, IN SiteID INT, IN Name VARCHAR(50), IN Path VARCHAR(100), IN ImageUrl VARCHAR(100), IN Description VARCHAR(200), IN Status INT, IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  UPDATE Site_Style T SET T.SiteID = SiteID, T.Name = Name, T.Path = Path, T.ImageUrl = ImageUrl, T.Description = Description, T.Status = Status, T.Creator = Creator, T.CreateTime = CreateTime, T.Modifier = Modifier, T.ModifyTime = ModifyTime
  WHERE T.StyleID = StyleID;
END;;

CREATE PROCEDURE Pr_Site_Style_Delete(IN StyleID INT)
BEGIN
  DELETE FROM Site_Style WHERE Site_Style.StyleID = StyleID;
END;;

CREATE PROCEDURE Pr_Site_Style_GetByPK(IN StyleID INT)
BEGIN
  SELECT T.StyleID, T.SiteID, T.Name, T.Path, T.ImageUrl, T.Description, T.Status, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Style T WHERE T.StyleID = StyleID;
END;;

CREATE PROCEDURE Pr_Site_Style_GetAll()
BEGIN
  SELECT T.StyleID, T.SiteID, T.Name, T.Path, T.ImageUrl, T.Description, T.Status, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime FROM Site_Style T ORDER BY T.StyleID;
END;;

CREATE PROCEDURE Pr_Site_Style_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Style', 'StyleID, SiteID, Name, Path, ImageUrl, Description, Status, Creator, CreateTime, Modifier, ModifyTime', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'StyleID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_FunctionType_Insert(OUT TypeID INT, IN TypeName VARCHAR(50), IN OrderNO INT, IN Status INT)
BEGIN
  INSERT INTO Site_FunctionType (TypeName, OrderNO, Status) VALUES (TypeName, OrderNO, Status);
  SET TypeID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_FunctionType_Update(IN TypeID INT, IN TypeName VARCHAR(50), IN OrderNO INT, IN Status INT)
BEGIN
  UPDATE Site_FunctionType T SET T.TypeName = TypeName, T.OrderNO = OrderNO, T.Status = Status
  WHERE T.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_Site_FunctionType_Delete(IN TypeID INT)
BEGIN
  DELETE FROM Site_FunctionType WHERE Site_FunctionType.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_Site_FunctionType_GetByPK(IN TypeID INT)
BEGIN
  SELECT T.TypeID, T.TypeName, T.OrderNO, T.Status FROM Site_FunctionType T WHERE T.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_Site_FunctionType_GetAll()
BEGIN
  SELECT T.TypeID, T.TypeName, T.OrderNO, T.Status FROM Site_FunctionType T ORDER BY T.OrderNO, T.TypeID;
END;;

CREATE PROCEDURE Pr_Site_FunctionType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_FunctionType', 'TypeID, TypeName, OrderNO, Status', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'OrderNO, TypeID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Config_Path_Insert(OUT PathId INT, IN Name VARCHAR(100), IN Path VARCHAR(256), IN Status INT, IN Description VARCHAR(100), IN IsPublic INT, IN SiteID INT)
BEGIN
  INSERT INTO Site_Config_Path (Name, Path, Status, Description, IsPublic, SiteID) VALUES (Name, Path, Status, Description, IsPublic, SiteID);
  SET PathId = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Config_Path_Update(IN PathId INT, IN Name VARCHAR(100), IN Path VARCHAR(256), IN Status INT, IN Description VARCHAR(100), IN IsPublic INT, IN SiteID INT)
BEGIN
  UPDATE Site_Config_Path T SET T.Name = Name, T.Path = Path, T.Status = Status, T.Description = Description, T.IsPublic = IsPublic, T.SiteID = SiteID
  WHERE T.PathId = PathId;
END;;

CREATE PROCEDURE Pr_Site_Config_Path_Delete(IN PathId INT)
BEGIN
  DELETE FROM Site_Config_Path WHERE Site_Config_Path.PathId = PathId;
END;;

CREATE PROCEDURE Pr_Site_Config_Path_GetByPK(IN PathId INT)
BEGIN
  SELECT T.PathId, T.SiteID, T.Name, T.Path, T.Status, T.Description, T.IsPublic FROM Site_Config_Path T WHERE T.PathId = PathId;
END;;

CREATE PROCEDURE Pr_Site_Config_Path_GetAll()
BEGIN
  SELECT T.PathId, T.SiteID, T.Name, T.Path, T.Status, T.Description, T.IsPublic FROM Site_Config_Path T ORDER BY T.PathId;
END;;

CREATE PROCEDURE Pr_Site_Config_Path_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Config_Path', 'PathId, SiteID, Name, Path, Status, Description, IsPublic', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'PathId'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_Insert(OUT ID INT, IN Name VARCHAR(100), IN Description VARCHAR(1000))
BEGIN
  INSERT INTO Site_Config_Controltype (Name, Description) VALUES (Name, Description);
  SET ID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_Update(IN ID INT, IN Name VARCHAR(100), IN Description VARCHAR(1000))
BEGIN
  UPDATE Site_Config_Controltype T SET T.Name = Name, T.Description = Description
  WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_Delete(IN ID INT)
BEGIN
  DELETE FROM Site_Config_Controltype WHERE Site_Config_Controltype.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_GetByPK(IN ID INT)
BEGIN
  SELECT T.ID, T.Name, T.Description FROM Site_Config_Controltype T WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_GetAll()
BEGIN
  SELECT T.ID, T.Name, T.Description FROM Site_Config_Controltype T ORDER BY T.ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Config_Controltype', 'ID, Name, Description', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_Insert(IN PathID INT, IN TypeIDs VARCHAR(100))
BEGIN
  INSERT INTO Site_Config_Controltype_policy (PathID, TypeIDs) VALUES (PathID, TypeIDs);
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_Update(IN PathID INT, IN TypeIDs VARCHAR(100))
BEGIN
  UPDATE Site_Config_Controltype_policy T SET T.TypeIDs = TypeIDs
  WHERE T.PathID = PathID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_Delete(IN PathID INT)
BEGIN
  DELETE FROM Site_Config_Controltype_policy WHERE Site_Config_Controltype_policy.PathID = PathID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_GetByPK(IN PathID INT)
BEGIN
  SELECT T.PathID, T.TypeIDs FROM Site_Config_Controltype_policy T WHERE T.PathID = PathID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_GetAll()
BEGIN
  SELECT T.PathID, T.TypeIDs FROM Site_Config_Controltype_policy T ORDER BY T.PathID;
END;;

CREATE PROCEDURE Pr_Site_Config_Controltype_policy_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Config_Controltype_policy', 'PathID, TypeIDs', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'PathID'), Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_Insert(OUT ID INT, IN Name VARCHAR(100), IN Path VARCHAR(200), IN Status INT, IN Description VARCHAR(1000), IN TypeID INT)
BEGIN
  INSERT INTO Site_Config_Usercontrol (Name, Path, Status, Description, TypeID) VALUES (Name, Path, Status, Description, TypeID);
  SET ID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_Update(IN ID INT, IN Name VARCHAR(100), IN Path VARCHAR(200), IN Status INT, IN Description VARCHAR(1000), IN TypeID INT)
BEGIN
  UPDATE Site_Config_Usercontrol T SET T.Name = Name, T.Path = Path, T.Status = Status, T.Description = Description, T.TypeID = TypeID
  WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_Delete(IN ID INT)
BEGIN
  DELETE FROM Site_Config_Usercontrol WHERE Site_Config_Usercontrol.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_GetByPK(IN ID INT)
BEGIN
  SELECT T.ID, T.TypeID, T.Name, T.Path, T.Status, T.Description FROM Site_Config_Usercontrol T WHERE T.ID = ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_GetAll()
BEGIN
  SELECT T.ID, T.TypeID, T.Name, T.Path, T.Status, T.Description FROM Site_Config_Usercontrol T ORDER BY T.ID;
END;;

CREATE PROCEDURE Pr_Site_Config_Usercontrol_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Site_Config_Usercontrol', 'ID, TypeID, Name, Path, Status, Description', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END;;


-- 站点（环境）的设置，有多行时取最先建的一行
CREATE PROCEDURE Pr_Site_Setting_GetBySiteID(IN SiteID INT)
BEGIN
  SELECT T.SettingID, T.SiteID, T.Title, T.Description, T.IconUrl, T.Metas, T.TemplateID, T.StyleID, T.HeaderNavigates,
    T.FooterNavigates, T.Creator, T.CreateTime, T.Modifier, T.ModifyTime
  FROM Site_Setting T WHERE T.SiteID = SiteID ORDER BY T.SettingID;
END;;

DELIMITER ;
