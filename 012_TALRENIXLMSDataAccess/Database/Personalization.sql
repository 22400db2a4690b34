-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Personalization: what the
-- personalization's pages read of the paths, control types, their policies and user controls
-- (Site's tables), and how many times each page of an environment uses a user control.

-- 环境（EnvironmentID）的页面（Path）上用户控件（ControlPath）的引用次数
CREATE TABLE Site_Config_ControlReferences (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Path VARCHAR(256) NOT NULL,
  ControlPath VARCHAR(200) NOT NULL,
  EnvironmentID INT NOT NULL,
  Refs INT NOT NULL DEFAULT 0,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  ModifyTime DATETIME NULL,
  UNIQUE KEY IX_Site_Config_ControlReferences (EnvironmentID, Path, ControlPath)
);

DELIMITER ;;

-- 页面多引用一次用户控件
CREATE PROCEDURE pr_site_config_controlreferences_Increase(IN Path VARCHAR(256), IN ControlPath VARCHAR(200), IN EnvironmentID INT, IN Creator VARCHAR(50))
BEGIN
  INSERT INTO Site_Config_ControlReferences (Path, ControlPath, EnvironmentID, Refs, Creator, CreateTime, ModifyTime)
  VALUES (Path, ControlPath, EnvironmentID, 1, Creator, NOW(), NOW())
  ON DUPLICATE KEY UPDATE Refs = Refs + 1, ModifyTime = NOW();
END;;

-- 页面少引用一次用户控件，不再引用时去掉这一行
CREATE PROCEDURE pr_site_config_controlreferences_Reduce(IN Path VARCHAR(256), IN ControlPath VARCHAR(200), IN EnvironmentID INT)
BEGIN
  UPDATE Site_Config_ControlReferences R SET R.Refs = R.Refs - 1, R.ModifyTime = NOW()
  WHERE R.EnvironmentID = EnvironmentID AND R.Path = Path AND R.ControlPath = ControlPath;
  DELETE FROM Site_Config_ControlReferences
  WHERE Site_Config_ControlReferences.EnvironmentID = EnvironmentID AND Site_Config_ControlReferences.Path = Path
    AND Site_Config_ControlReferences.ControlPath = ControlPath AND Site_Config_ControlReferences.Refs <= 0;
END;;

CREATE PROCEDURE pr_site_config_controltype_GetByID(IN TypeID INT)
BEGIN
  SELECT T.ID, T.Name, T.Description FROM Site_Config_Controltype T WHERE T.ID = TypeID;
END;;

-- 以逗号分隔的多个控件类型
CREATE PROCEDURE pr_site_config_controltype_GetByIDs(IN TypeIDs VARCHAR(100))
BEGIN
  SELECT T.ID, T.Name, T.Description FROM Site_Config_Controltype T
  WHERE FIND_IN_SET(T.ID, REPLACE(IFNULL(TypeIDs, ''), ' ', '')) > 0 ORDER BY T.ID;
END;;

-- 页面允许的控件类型（以逗号分隔），页面不是可配置的路径时没有
CREATE PROCEDURE pr_site_config_controltype_policy_GetByPath(IN Path VARCHAR(256))
BEGIN
  SELECT P.TypeIDs FROM Site_Config_Path S INNER JOIN Site_Config_Controltype_policy P ON P.PathID = S.PathId
  WHERE S.Path = Path ORDER BY S.PathId LIMIT 1;
END;;

-- 可配置的页面路径：StatusFilter -1全部、0停用、1启用
CREATE PROCEDURE pr_site_config_paths_GetList(IN StatusFilter INT)
BEGIN
  SELECT P.PathId, P.SiteID, P.Name, P.Path, P.Status, P.Description, P.IsPublic FROM Site_Config_Path P
  WHERE IFNULL(StatusFilter, -1) = -1 OR P.Status = StatusFilter ORDER BY P.PathId;
END;;

-- 某控件类型的用户控件：StatusFilter -1全部、0停用、1启用
CREATE PROCEDURE pr_site_config_usercontrols_GetByTypeID(IN TypeID INT, IN StatusFilter INT)
BEGIN
  SELECT U.ID, U.TypeID, U.Name, U.Path, U.Status, U.Description FROM Site_Config_Usercontrol U
  WHERE U.TypeID = TypeID AND (IFNULL(StatusFilter, -1) = -1 OR U.Status = StatusFilter) ORDER BY U.ID;
END;;

-- 多个控件类型（以逗号分隔）的用户控件
CREATE PROCEDURE pr_site_config_usercontrols_GetByTypeIDs(IN TypeIDs VARCHAR(256), IN StatusFilter INT)
BEGIN
  SELECT U.ID, U.TypeID, U.Name, U.Path, U.Status, U.Description FROM Site_Config_Usercontrol U
  WHERE FIND_IN_SET(U.TypeID, REPLACE(IFNULL(TypeIDs, ''), ' ', '')) > 0 AND (IFNULL(StatusFilter, -1) = -1 OR U.Status = StatusFilter)
  ORDER BY U.TypeID, U.ID;
END;;

DELIMITER ;
