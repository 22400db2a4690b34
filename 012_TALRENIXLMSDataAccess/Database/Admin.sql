-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Admin: the rights of the teachers' roles,
-- that is the function groups, the functions and their pages (Security's tables) and which role
-- has which function.

DELIMITER ;;

-- 功能组及其功能数
CREATE PROCEDURE AdminPower_GetfunctiongroupList()
BEGIN
  SELECT G.GroupID, G.GroupName, G.GroupCode, G.ParentID, G.State, G.Description, G.OrderNo,
    (SELECT COUNT(*) FROM Site_Function F WHERE F.FunctionGroupID = G.GroupID) AS FunctionCount
  FROM Site_FunctionGroup G ORDER BY G.OrderNo, G.GroupCode, G.GroupID;
END;;

-- 教师的角色
CREATE PROCEDURE AdminPower_GetTeacherRoleList()
BEGIN
  SELECT R.RoleID, R.RoleCode AS UserRoleCode, R.RoleName, R.RoleCode, R.State, R.Description
  FROM Site_Role R ORDER BY R.OrderNo, R.RoleCode;
END;;

CREATE PROCEDURE AdminPower_GetFunctionByID(IN FunctionID INT)
BEGIN
  SELECT F.FunctionID, F.FunctionName, F.FunctionType, F.Description, F.Status, F.OrderNo, F.FunctionGroupID, G.GroupName
  FROM Site_Function F LEFT JOIN Site_FunctionGroup G ON G.GroupID = F.FunctionGroupID
  WHERE F.FunctionID = FunctionID;
END;;

-- 角色（UserRoleCode）拥有的功能
CREATE PROCEDURE AdminPower_GetFunctionListByTeacherRole(IN UserRoleCode VARCHAR(4))
BEGIN
  SELECT DISTINCT F.FunctionID, F.FunctionName, F.FunctionType, F.Description, F.Status, F.OrderNo, F.FunctionGroupID, G.GroupName, G.OrderNo AS GroupOrderNo
  FROM Site_Role R
    INNER JOIN Site_RoleFunction RF ON RF.RoleID = R.RoleID
    INNER JOIN Site_Function F ON F.FunctionID = RF.FunctionID
    LEFT JOIN Site_FunctionGroup G ON G.GroupID = F.FunctionGroupID
  WHERE R.RoleCode = UserRoleCode
  ORDER BY GroupOrderNo, F.FunctionGroupID, F.OrderNo, F.FunctionID;
END;;

-- 某组的全部功能，IsSelected为1的是角色（UserRoleCode）已有的
CREATE PROCEDURE AdminPower_GetFunctionByGroupName(IN UserRoleCode VARCHAR(4), IN GroupName VARCHAR(100))
BEGIN
  SELECT F.FunctionID, F.FunctionName, F.FunctionType, F.Description, F.Status, F.OrderNo, F.FunctionGroupID, G.GroupName,
    IF(EXISTS (SELECT 1 FROM Site_RoleFunction RF INNER JOIN Site_Role R ON R.RoleID = RF.RoleID
               WHERE R.RoleCode = UserRoleCode AND RF.FunctionID = F.FunctionID), 1, 0) AS IsSelected
  FROM Site_Function F INNER JOIN Site_FunctionGroup G ON G.GroupID = F.FunctionGroupID
  WHERE G.GroupName = GroupName
  ORDER BY F.OrderNo, F.FunctionID;
END;;

-- 功能的页面，入口页在前
CREATE PROCEDURE AdminPower_GetPageUrlListByFunctionID(IN FunctionID INT)
BEGIN
  SELECT P.PageID AS PageCode, P.PageID, P.FunctionID, P.PageURL AS PageUrl, P.IsMainPage, P.Status, P.Description
  FROM Site_PageUrl P WHERE P.FunctionID = FunctionID
  ORDER BY P.IsMainPage DESC, P.PageID;
END;;

-- 设置角色的功能：FunctionList为以$分隔的功能编号，角色原有的功能被替换；1成功，0失败（没有这个角色）
CREATE PROCEDURE AdminPower_SetFunctionForTeacherRole(IN UserRoleCode VARCHAR(4), IN FunctionList VARCHAR(2000), OUT ReturnValue INT)
BEGIN
  DECLARE role INT DEFAULT (SELECT R.RoleID FROM Site_Role R WHERE R.RoleCode = UserRoleCode ORDER BY R.RoleID LIMIT 1);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SET ReturnValue = 0; END;
  IF role IS NULL THEN
    SET ReturnValue = 0;
  ELSE
    START TRANSACTION;
    DELETE FROM Site_RoleFunction WHERE Site_RoleFunction.RoleID = role;
    INSERT INTO Site_RoleFunction (RoleID, FunctionGroupID, FunctionID, Creator, CreateTime)
    SELECT role, F.FunctionGroupID, F.FunctionID, NULL, NOW() FROM Site_Function F
    WHERE FIND_IN_SET(F.FunctionID, REPLACE(REPLACE(IFNULL(FunctionList, ''), '$', ','), ' ', '')) > 0;
    COMMIT;
    SET ReturnValue = 1;
  END IF;
END;;

-- 新增功能到名为GroupName的组：-1同名功能已存在，1成功，-11失败（如没有这个组）
CREATE PROCEDURE AdminPower_AddFunction(IN FunctionName VARCHAR(50), IN FunctionType INT, IN Description VARCHAR(200), IN Status INT,
  IN GroupName VARCHAR(100), OUT ReturnValue INT)
BEGIN
  DECLARE grp INT DEFAULT (SELECT G.GroupID FROM Site_FunctionGroup G WHERE G.GroupName = GroupName ORDER BY G.GroupID LIMIT 1);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SET ReturnValue = -11;
  IF EXISTS (SELECT 1 FROM Site_Function F WHERE F.FunctionName = FunctionName) THEN
    SET ReturnValue = -1;
  ELSEIF grp IS NULL THEN
    SET ReturnValue = -11;
  ELSE
    INSERT INTO Site_Function (FunctionGroupID, FunctionName, Description, Status, OrderNo, FunctionType)
    VALUES (grp, FunctionName, Description, IFNULL(Status, 1),
      (SELECT IFNULL(MAX(F.OrderNo), 0) + 1 FROM Site_Function F WHERE F.FunctionGroupID = grp), IFNULL(FunctionType, 1));
    SET ReturnValue = 1;
  END IF;
END;;

-- 新增一级功能组（根组"00"下，代码为"00"加两位序号）：-1同名组已存在，1成功，-11失败
CREATE PROCEDURE AdminPower_AddGroup(IN GroupName VARCHAR(50), OUT ReturnValue INT)
BEGIN
  DECLARE root INT DEFAULT IFNULL((SELECT G.GroupID FROM Site_FunctionGroup G WHERE G.GroupCode = '00' ORDER BY G.GroupID LIMIT 1), 0);
  DECLARE prefix VARCHAR(50) DEFAULT IF(root = 0, '', '00');
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SET ReturnValue = -11;
  IF EXISTS (SELECT 1 FROM Site_FunctionGroup G WHERE G.GroupName = GroupName) THEN
    SET ReturnValue = -1;
  ELSE
    INSERT INTO Site_FunctionGroup (GroupName, ParentID, GroupCode, State, Description, Creator, CreateTime, Modifier, ModifyTime, OrderNo)
    SELECT GroupName, root, CONCAT(prefix, LPAD(IFNULL(MAX(CAST(RIGHT(G.GroupCode, 2) AS UNSIGNED)), 0) + 1, 2, '0')), 1, '', '', NOW(), '', NOW(),
      IFNULL(MAX(G.OrderNo), 0) + 1
    FROM Site_FunctionGroup G WHERE G.ParentID = root AND G.GroupID <> root;
    SET ReturnValue = 1;
  END IF;
END;;

-- 修改组名：-1别的组已用这个名字，1成功，-11失败（如没有这个组）
CREATE PROCEDURE AdminPower_EditGroup(IN GroupID INT, IN GroupName VARCHAR(50), OUT ReturnValue INT)
BEGIN
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SET ReturnValue = -11;
  IF EXISTS (SELECT 1 FROM Site_FunctionGroup G WHERE G.GroupName = GroupName AND G.GroupID <> GroupID) THEN
    SET ReturnValue = -1;
  ELSEIF NOT EXISTS (SELECT 1 FROM Site_FunctionGroup G WHERE G.GroupID = GroupID) THEN
    SET ReturnValue = -11;
  ELSE
    UPDATE Site_FunctionGroup G SET G.GroupName = GroupName, G.ModifyTime = NOW() WHERE G.GroupID = GroupID;
    SET ReturnValue = 1;
  END IF;
END;;

-- 修改功能：-1别的功能已用这个名字，1成功，-11失败（如没有这个功能或这个组）
CREATE PROCEDURE AdminPower_EditFunction(IN FunctionID INT, IN FunctionName VARCHAR(50), IN FunctionType INT, IN Description VARCHAR(200),
  IN Status INT, IN GroupName VARCHAR(100), OUT ReturnValue INT)
BEGIN
  DECLARE grp INT DEFAULT (SELECT G.GroupID FROM Site_FunctionGroup G WHERE G.GroupName = GroupName ORDER BY G.GroupID LIMIT 1);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SET ReturnValue = -11;
  IF EXISTS (SELECT 1 FROM Site_Function F WHERE F.FunctionName = FunctionName AND F.FunctionID <> FunctionID) THEN
    SET ReturnValue = -1;
  ELSEIF grp IS NULL OR NOT EXISTS (SELECT 1 FROM Site_Function F WHERE F.FunctionID = FunctionID) THEN
    SET ReturnValue = -11;
  ELSE
    UPDATE Site_Function F SET F.FunctionName = FunctionName, F.FunctionType = IFNULL(FunctionType, F.FunctionType), F.Description = Description,
      F.Status = IFNULL(Status, F.Status), F.FunctionGroupID = grp
    WHERE F.FunctionID = FunctionID;
    UPDATE Site_RoleFunction RF SET RF.FunctionGroupID = grp WHERE RF.FunctionID = FunctionID;
    SET ReturnValue = 1;
  END IF;
END;;

-- 给功能增加页面：-1该功能已有这个页面，1成功，-11失败（如没有这个功能）；入口页只有一个
CREATE PROCEDURE AdminPower_AddPageUrl(IN FunctionID INT, IN PageUrl VARCHAR(5000), IN IsMainPage INT, IN Status INT, OUT ReturnValue INT)
BEGIN
  DECLARE EXIT HANDLER FOR SQLEXCEPTION SET ReturnValue = -11;
  IF EXISTS (SELECT 1 FROM Site_PageUrl P WHERE P.FunctionID = FunctionID AND P.PageURL = PageUrl) THEN
    SET ReturnValue = -1;
  ELSEIF NOT EXISTS (SELECT 1 FROM Site_Function F WHERE F.FunctionID = FunctionID) THEN
    SET ReturnValue = -11;
  ELSE
    IF IFNULL(IsMainPage, 0) = 1 THEN
      UPDATE Site_PageUrl P SET P.IsMainPage = 0 WHERE P.FunctionID = FunctionID;
    END IF;
    INSERT INTO Site_PageUrl (FunctionID, PageURL, IsMainPage, Status) VALUES (FunctionID, PageUrl, IFNULL(IsMainPage, 0), IFNULL(Status, 1));
    SET ReturnValue = 1;
  END IF;
END;;

-- 删除页面：1成功，0没有这个页面
CREATE PROCEDURE AdminPower_DeletePageUrl(IN PageCode INT, OUT ReturnValue INT)
BEGIN
  DELETE FROM Site_PageUrl WHERE Site_PageUrl.PageID = PageCode;
  SET ReturnValue = IF(ROW_COUNT() > 0, 1, 0);
END;;

DELIMITER ;
