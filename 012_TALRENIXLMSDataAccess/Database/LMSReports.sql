-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/LMSReports: the report folders
-- (roots) and the reports in them, in the order that the report pages move them to, and which
-- teacher roles (Site_Role.RoleCode, the teachers' UserRoleCode) may see which report.

-- 报表分类：OrderId从1起；State 1启用
CREATE TABLE ReportRootList (
  RootID UUID NOT NULL PRIMARY KEY,
  RootName VARCHAR(100) NULL,
  OrderId INT NOT NULL DEFAULT 0,
  State INT NOT NULL DEFAULT 1
);

-- 报表：PostUrl为报表服务器上的报表路径；OrderId为在分类中的序号，从1起；State 1启用
CREATE TABLE ReportResourceList (
  SourceId UUID NOT NULL PRIMARY KEY,
  SourceGroup VARCHAR(100) NULL,
  SourceName VARCHAR(100) NULL,
  Description VARCHAR(1000) NULL,
  PostUrl VARCHAR(1000) NULL,
  OrderId INT NOT NULL DEFAULT 0,
  State INT NOT NULL DEFAULT 1,
  RootId UUID NULL,
  KEY IX_ReportResourceList_Root (RootId, OrderId)
);

-- 角色可以看的报表
CREATE TABLE ReportForUserRoles (
  SourceID UUID NOT NULL,
  UserRoleCode VARCHAR(8) NOT NULL,
  PRIMARY KEY (SourceID, UserRoleCode)
);

DELIMITER ;;

-- ReportRootListDataAccess
CREATE PROCEDURE Pr_ReportRootList_Insert(IN RootID UUID, IN RootName VARCHAR(100), IN OrderId INT, IN State INT)
BEGIN
  INSERT INTO ReportRootList (RootID, RootName, OrderId, State) VALUES (IFNULL(RootID, UUID()), RootName, IFNULL(OrderId, 0), IFNULL(State, 1));
END;;

CREATE PROCEDURE Pr_ReportRootList_Update(IN RootID UUID, IN RootName VARCHAR(100), IN OrderId INT, IN State INT)
BEGIN
  UPDATE ReportRootList SET ReportRootList.RootName = RootName, ReportRootList.OrderId = IFNULL(OrderId, 0),
    ReportRootList.State = IFNULL(State, 1)
  WHERE ReportRootList.RootID = RootID;
END;;

-- 删除分类；分类下还有报表时不能删除
CREATE PROCEDURE Pr_ReportRootList_Delete(IN RootID UUID)
BEGIN
  IF EXISTS (SELECT 1 FROM ReportResourceList r WHERE r.RootId = RootID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '此报表分类下还有报表，不能删除';
  END IF;
  DELETE FROM ReportRootList WHERE ReportRootList.RootID = RootID;
END;;

CREATE PROCEDURE Pr_ReportRootList_GetByPK(IN RootID UUID)
BEGIN
  SELECT * FROM ReportRootList WHERE ReportRootList.RootID = RootID;
END;;

CREATE PROCEDURE Pr_ReportRootGetByOrderID(IN OrderID INT)
BEGIN
  SELECT * FROM ReportRootList WHERE ReportRootList.OrderId = OrderID LIMIT 1;
END;;

CREATE PROCEDURE Pr_ReportRootList_GetAll()
BEGIN
  SELECT * FROM ReportRootList ORDER BY OrderId, RootName;
END;;

CREATE PROCEDURE Pr_ReportRootList_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('ReportRootList', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'OrderId, RootName'), Criteria, ReturnValue);
END;;

-- 角色可以看的报表所在的分类（报表和分类的状态为State）
CREATE PROCEDURE Pr_ReportRootList_GetByRoleCode(IN UserRoleCode VARCHAR(4), IN State INT)
BEGIN
  SELECT DISTINCT t.* FROM ReportRootList t INNER JOIN ReportResourceList r ON r.RootId = t.RootID
    INNER JOIN ReportForUserRoles ur ON ur.SourceID = r.SourceId
  WHERE ur.UserRoleCode = UserRoleCode AND t.State = State AND r.State = State
  ORDER BY t.OrderId, t.RootName;
END;;

-- ReportResourceListDataAccess
CREATE PROCEDURE Pr_ReportResourceList_Insert(IN SourceGroup VARCHAR(100), IN SourceId UUID, IN SourceName VARCHAR(100),
  IN Description VARCHAR(1000), IN PostUrl VARCHAR(1000), IN OrderId INT, IN State INT, IN RootId UUID)
BEGIN
  INSERT INTO ReportResourceList (SourceGroup, SourceId, SourceName, Description, PostUrl, OrderId, State, RootId)
  VALUES (SourceGroup, IFNULL(SourceId, UUID()), SourceName, Description, PostUrl, IFNULL(OrderId, 0), IFNULL(State, 1), RootId);
END;;

CREATE PROCEDURE Pr_ReportResourceList_Update(IN SourceGroup VARCHAR(100), IN SourceId UUID, IN SourceName VARCHAR(100),
  IN Description VARCHAR(1000), IN PostUrl VARCHAR(1000), IN OrderId INT, IN State INT, IN RootId UUID)
BEGIN
  UPDATE ReportResourceList SET ReportResourceList.SourceGroup = SourceGroup, ReportResourceList.SourceName = SourceName,
    ReportResourceList.Description = Description, ReportResourceList.PostUrl = PostUrl,
    ReportResourceList.OrderId = IFNULL(OrderId, 0), ReportResourceList.State = IFNULL(State, 1), ReportResourceList.RootId = RootId
  WHERE ReportResourceList.SourceId = SourceId;
END;;

-- 删除报表连同其授权
CREATE PROCEDURE Pr_ReportResourceList_Delete(IN SourceId UUID)
BEGIN
  DELETE FROM ReportForUserRoles WHERE ReportForUserRoles.SourceID = SourceId;
  DELETE FROM ReportResourceList WHERE ReportResourceList.SourceId = SourceId;
END;;

CREATE PROCEDURE Pr_ReportResourceList_GetByPK(IN SourceId UUID)
BEGIN
  SELECT * FROM ReportResourceList WHERE ReportResourceList.SourceId = SourceId;
END;;

CREATE PROCEDURE Pr_ReportResourceList_GetAll()
BEGIN
  SELECT r.* FROM ReportResourceList r LEFT JOIN ReportRootList t ON t.RootID = r.RootId
  ORDER BY t.OrderId, r.OrderId, r.SourceName;
END;;

-- 一个分类中某状态的报表，按序号
CREATE PROCEDURE Pr_ReportResourceList_GetByRootId(IN RootId UUID, IN State INT)
BEGIN
  SELECT * FROM ReportResourceList r WHERE r.RootId = RootId AND r.State = State ORDER BY r.OrderId, r.SourceName;
END;;

-- 角色在一个分类中可以看的启用的报表
CREATE PROCEDURE Pr_ReportResourceList_GetByRoleIdAndRootID(IN UserRoleCode VARCHAR(4), IN RootId UUID)
BEGIN
  SELECT r.* FROM ReportResourceList r INNER JOIN ReportForUserRoles ur ON ur.SourceID = r.SourceId
  WHERE ur.UserRoleCode = UserRoleCode AND r.RootId = RootId AND r.State = 1
  ORDER BY r.OrderId, r.SourceName;
END;;

-- 角色可以看的报表
CREATE PROCEDURE Pr_ReportResourceList_GetByRoleId(IN UserRoleCode VARCHAR(4))
BEGIN
  SELECT r.* FROM ReportResourceList r INNER JOIN ReportForUserRoles ur ON ur.SourceID = r.SourceId
    LEFT JOIN ReportRootList t ON t.RootID = r.RootId
  WHERE ur.UserRoleCode = UserRoleCode
  ORDER BY t.OrderId, r.OrderId, r.SourceName;
END;;

CREATE PROCEDURE Pr_ReportResourceList_GetByOrderId(IN RootId UUID, IN OrderId INT)
BEGIN
  SELECT * FROM ReportResourceList r WHERE r.RootId = RootId AND r.OrderId = OrderId LIMIT 1;
END;;

CREATE PROCEDURE Pr_ReportResourceList_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('ReportResourceList', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'OrderId, SourceName'), Criteria, ReturnValue);
END;;

-- 教师的角色（Site_Role：教师的UserRoleCode为其RoleCode）
CREATE PROCEDURE Pr_tb_e_UserRole_GetAll()
BEGIN
  SELECT r.RoleCode AS UserRoleCode, r.RoleName AS UserRoleName, r.Description FROM Site_Role r
  WHERE r.State = 1 AND CHAR_LENGTH(r.RoleCode) <= 4
  ORDER BY r.RoleCode;
END;;

-- ReportForUserRolesDataAccess
CREATE PROCEDURE Pr_ReportForUserRoles_Insert(IN SourceID UUID, IN UserRoleCode VARCHAR(8))
BEGIN
  INSERT IGNORE INTO ReportForUserRoles (SourceID, UserRoleCode) VALUES (SourceID, UserRoleCode);
END;;

-- 授权只由报表和角色组成：保存即确保这条授权存在
CREATE PROCEDURE Pr_ReportForUserRoles_Update(IN SourceID UUID, IN UserRoleCode VARCHAR(8))
BEGIN
  CALL Pr_ReportForUserRoles_Insert(SourceID, UserRoleCode);
END;;

CREATE PROCEDURE Pr_ReportForUserRoles_Delete(IN SourceID UUID, IN UserRoleCode VARCHAR(8))
BEGIN
  DELETE FROM ReportForUserRoles WHERE ReportForUserRoles.SourceID = SourceID AND ReportForUserRoles.UserRoleCode = UserRoleCode;
END;;

CREATE PROCEDURE Pr_ReportForUserRoles_GetByPK(IN SourceID UUID, IN UserRoleCode VARCHAR(8))
BEGIN
  SELECT * FROM ReportForUserRoles ur WHERE ur.SourceID = SourceID AND ur.UserRoleCode = UserRoleCode;
END;;

CREATE PROCEDURE Pr_ReportForUserRoles_GetAll()
BEGIN
  SELECT * FROM ReportForUserRoles ORDER BY UserRoleCode, SourceID;
END;;

CREATE PROCEDURE Pr_ReportForUserRoles_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('ReportForUserRoles', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'UserRoleCode, SourceID'), Criteria, ReturnValue);
END;;

DELIMITER ;
