-- Tables and procedures of part 013's personalization provider (013_TALRENIXLMSWebBase/src/
-- Provider): the Web Parts layout of each page for each environment and role (shared, UserID 0)
-- or user, and the layouts that administrators stage for a role before they apply them.

-- 页面的个性化设置：UserID为0的是角色共用的，否则是该用户自己的
CREATE TABLE Site_Config_PageSettings (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EnvironmentID INT NOT NULL,
  RoleCode VARCHAR(50) NOT NULL,
  Path VARCHAR(256) NOT NULL,
  UserID INT NOT NULL DEFAULT 0,
  PageSettings LONGBLOB NULL,
  LastUpdatedDate DATETIME NULL,
  UNIQUE KEY IX_Site_Config_PageSettings (EnvironmentID, RoleCode, Path, UserID)
);

-- 管理员为角色暂存的个性化设置（每次修改一批），应用后成为角色共用的设置
CREATE TABLE Site_Config_History (
  BatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EnvironmentID INT NOT NULL,
  RoleCode VARCHAR(50) NOT NULL,
  Path VARCHAR(256) NOT NULL,
  PageSettings LONGBLOB NULL,
  LastUpdatedDate DATETIME NULL,
  OperatorRoleCode VARCHAR(50) NULL,
  KEY IX_Site_Config_History (EnvironmentID, RoleCode, Path)
);

DELIMITER ;;

-- 用户在页面上的设置：有自己的用自己的，否则用角色共用的
CREATE PROCEDURE pr_site_config_GetPageSettings(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN UserID INT)
BEGIN
  SELECT S.PageSettings FROM Site_Config_PageSettings S
  WHERE S.EnvironmentID = EnvironmentID AND S.RoleCode = RoleCode AND S.Path = Path AND S.UserID IN (IFNULL(UserID, 0), 0)
  ORDER BY S.UserID DESC LIMIT 1;
END;;

-- 保存用户在页面上的设置
CREATE PROCEDURE pr_site_config_SetPageSettings(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN PageSettings LONGBLOB,
  IN CurrentTimeUtc DATETIME, IN UserID INT)
BEGIN
  INSERT INTO Site_Config_PageSettings (EnvironmentID, RoleCode, Path, UserID, PageSettings, LastUpdatedDate)
  VALUES (EnvironmentID, IFNULL(RoleCode, ''), Path, IFNULL(UserID, 0), PageSettings, CurrentTimeUtc)
  ON DUPLICATE KEY UPDATE PageSettings = VALUES(PageSettings), LastUpdatedDate = VALUES(LastUpdatedDate);
END;;

-- 暂存管理员为角色做的一批修改
CREATE PROCEDURE pr_site_config_history_Save(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN PageSettings LONGBLOB,
  IN LastUpdatedDate DATETIME, IN OperatorRoleCode VARCHAR(50))
BEGIN
  INSERT INTO Site_Config_History (EnvironmentID, RoleCode, Path, PageSettings, LastUpdatedDate, OperatorRoleCode)
  VALUES (EnvironmentID, RoleCode, Path, PageSettings, IFNULL(LastUpdatedDate, NOW()), OperatorRoleCode);
END;;

-- 角色在页面上暂存的各批修改（该角色的管理员做的），新的在前
CREATE PROCEDURE pr_site_config_history_GetList(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN OperatorRoleCode VARCHAR(50))
BEGIN
  SELECT H.BatchID AS batchid, H.LastUpdatedDate, H.OperatorRoleCode FROM Site_Config_History H
  WHERE H.EnvironmentID = EnvironmentID AND H.RoleCode = RoleCode AND H.Path = Path AND H.OperatorRoleCode = OperatorRoleCode
  ORDER BY H.LastUpdatedDate DESC, H.BatchID DESC;
END;;

CREATE PROCEDURE pr_site_config_history_GetByID(IN BatchID INT)
BEGIN
  SELECT H.PageSettings FROM Site_Config_History H WHERE H.BatchID = BatchID;
END;;

-- 最近暂存的一批修改
CREATE PROCEDURE pr_site_config_history_GetLast(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN OperatorRoleCode VARCHAR(50))
BEGIN
  SELECT H.PageSettings FROM Site_Config_History H
  WHERE H.EnvironmentID = EnvironmentID AND H.RoleCode = RoleCode AND H.Path = Path AND H.OperatorRoleCode = OperatorRoleCode
  ORDER BY H.LastUpdatedDate DESC, H.BatchID DESC LIMIT 1;
END;;

-- 应用修改：最近暂存的一批（本环境的，没有时为全平台环境0的）成为角色在本环境的共用设置
CREATE PROCEDURE pr_site_config_history_apply(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256), IN OperatorRoleCode VARCHAR(50))
BEGIN
  INSERT INTO Site_Config_PageSettings (EnvironmentID, RoleCode, Path, UserID, PageSettings, LastUpdatedDate)
  SELECT EnvironmentID, RoleCode, Path, 0, H.PageSettings, NOW() FROM Site_Config_History H
  WHERE H.EnvironmentID IN (EnvironmentID, 0) AND H.RoleCode = RoleCode AND H.Path = Path AND H.OperatorRoleCode = OperatorRoleCode
  ORDER BY H.EnvironmentID = EnvironmentID DESC, H.LastUpdatedDate DESC, H.BatchID DESC LIMIT 1
  ON DUPLICATE KEY UPDATE PageSettings = VALUES(PageSettings), LastUpdatedDate = VALUES(LastUpdatedDate);
END;;

-- 清除角色在页面上暂存的修改
CREATE PROCEDURE pr_site_config_history_Clear(IN EnvironmentID INT, IN RoleCode VARCHAR(50), IN Path VARCHAR(256))
BEGIN
  DELETE FROM Site_Config_History
  WHERE Site_Config_History.EnvironmentID = EnvironmentID AND Site_Config_History.RoleCode = RoleCode AND Site_Config_History.Path = Path;
END;;

DELIMITER ;
