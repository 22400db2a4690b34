-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Mall: the points strategies
-- (Mall_e_PointsRule) and their rules (how many points a point item gives a unit, up to a day's
-- maximum), the point items and units, and the points that students earn by the day under those
-- rules, which the points mall exchanges for resources.

-- 积分策略：Status 1启用
CREATE TABLE Mall_e_PointsRule (
  PointsRuleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PointsRuleName VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  Creator VARCHAR(20) NULL,
  CreateTime DATETIME NULL
);

-- 积分项目：CommandFunc为计算该项积分的命令
CREATE TABLE Mall_e_PointItem (
  PointItemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PointItemCode VARCHAR(10) NULL,
  PointItemName VARCHAR(100) NULL,
  CommandFunc VARCHAR(200) NULL
);

-- 积分单位
CREATE TABLE Mall_e_PointUnit (
  PointUnitCode VARCHAR(50) NOT NULL PRIMARY KEY,
  PointUnitName VARCHAR(50) NULL,
  Remark VARCHAR(100) NULL
);

-- 积分策略明细：每PointUnitCode得UnitPoints分，每天最多MaxPoints分；Status 1启用、0停用
CREATE TABLE Mall_r_PointsRuleDetail (
  RuleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PointsRuleID INT NOT NULL,
  PointItemID INT NOT NULL,
  Status INT NOT NULL DEFAULT 1,
  UnitPoints INT NOT NULL DEFAULT 0,
  MaxPoints INT NOT NULL DEFAULT 0,
  PreDays INT NOT NULL DEFAULT 0,
  PointUnitCode VARCHAR(50) NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  RuleExplain VARCHAR(500) NULL
);

-- 按日积分：学员在一门课程里按一条积分策略明细一天所得的积分
CREATE TABLE Mall_r_StudentCoursePoints (
  StudentCode VARCHAR(30) NOT NULL,
  CourseID INT NOT NULL,
  RuleID INT NOT NULL,
  PointsDate DATE NOT NULL,
  Points INT NOT NULL DEFAULT 0,
  PRIMARY KEY (StudentCode, CourseID, RuleID, PointsDate),
  KEY IX_Mall_r_StudentCoursePoints_Rule (RuleID)
);

DELIMITER ;;

-- Mall_e_PointsRuleDataAccess
CREATE PROCEDURE Pr_Mall_e_PointsRule_Insert(OUT PointsRuleID INT, IN PointsRuleName VARCHAR(200), IN Status INT, IN Creator VARCHAR(20),
  IN CreateTime DATETIME)
BEGIN
  INSERT INTO Mall_e_PointsRule (PointsRuleName, Status, Creator, CreateTime) VALUES (PointsRuleName, IFNULL(Status, 1), Creator, CreateTime);
  SET PointsRuleID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Mall_e_PointsRule_Update(IN PointsRuleID INT, IN PointsRuleName VARCHAR(200), IN Status INT, IN Creator VARCHAR(20),
  IN CreateTime DATETIME)
BEGIN
  UPDATE Mall_e_PointsRule SET Mall_e_PointsRule.PointsRuleName = PointsRuleName, Mall_e_PointsRule.Status = IFNULL(Status, 1),
    Mall_e_PointsRule.Creator = Creator, Mall_e_PointsRule.CreateTime = CreateTime
  WHERE Mall_e_PointsRule.PointsRuleID = PointsRuleID;
END;;

-- 删除积分策略；还有明细的策略不能删除
CREATE PROCEDURE Pr_Mall_e_PointsRule_Delete(IN PointsRuleID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Mall_r_PointsRuleDetail d WHERE d.PointsRuleID = PointsRuleID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '此积分策略还有明细，不能删除';
  END IF;
  DELETE FROM Mall_e_PointsRule WHERE Mall_e_PointsRule.PointsRuleID = PointsRuleID;
END;;

CREATE PROCEDURE Pr_Mall_e_PointsRule_GetByPk(IN PointsRuleID INT)
BEGIN
  SELECT * FROM Mall_e_PointsRule WHERE Mall_e_PointsRule.PointsRuleID = PointsRuleID;
END;;

CREATE PROCEDURE Pr_Mall_e_PointsRule_GetAll()
BEGIN
  SELECT * FROM Mall_e_PointsRule ORDER BY PointsRuleID;
END;;

CREATE PROCEDURE Pr_Mall_e_PointsRule_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('Mall_e_PointsRule', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'PointsRuleID'), Criteria, ReturnValue);
END;;

-- Mall_e_PointItemDataAccess
CREATE PROCEDURE Pr_Mall_e_PointItem_Insert(OUT PointItemID INT, IN PointItemCode VARCHAR(10), IN PointItemName VARCHAR(100),
  IN CommandFunc VARCHAR(200))
BEGIN
  INSERT INTO Mall_e_PointItem (PointItemCode, PointItemName, CommandFunc) VALUES (PointItemCode, PointItemName, CommandFunc);
  SET PointItemID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Mall_e_PointItem_Update(IN PointItemID INT, IN PointItemCode VARCHAR(10), IN PointItemName VARCHAR(100),
  IN CommandFunc VARCHAR(200))
BEGIN
  UPDATE Mall_e_PointItem SET Mall_e_PointItem.PointItemCode = PointItemCode, Mall_e_PointItem.PointItemName = PointItemName,
    Mall_e_PointItem.CommandFunc = CommandFunc
  WHERE Mall_e_PointItem.PointItemID = PointItemID;
END;;

-- 删除积分项目；策略明细用到的项目不能删除
CREATE PROCEDURE Pr_Mall_e_PointItem_Delete(IN PointItemID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Mall_r_PointsRuleDetail d WHERE d.PointItemID = PointItemID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '此积分项目已用于积分策略明细，不能删除';
  END IF;
  DELETE FROM Mall_e_PointItem WHERE Mall_e_PointItem.PointItemID = PointItemID;
END;;

CREATE PROCEDURE Pr_Mall_e_PointItem_GetByPk(IN PointItemID INT)
BEGIN
  SELECT * FROM Mall_e_PointItem WHERE Mall_e_PointItem.PointItemID = PointItemID;
END;;

CREATE PROCEDURE Pr_Mall_e_PointItem_GetAll()
BEGIN
  SELECT * FROM Mall_e_PointItem ORDER BY PointItemID;
END;;

-- Mall_e_PointUnitDataAccess
CREATE PROCEDURE Pr_Mall_e_PointUnit_Insert(IN PointUnitCode VARCHAR(50), IN PointUnitName VARCHAR(50), IN Remark VARCHAR(100))
BEGIN
  INSERT INTO Mall_e_PointUnit (PointUnitCode, PointUnitName, Remark) VALUES (PointUnitCode, PointUnitName, Remark);
END;;

CREATE PROCEDURE Pr_Mall_e_PointUnit_Update(IN PointUnitCode VARCHAR(50), IN PointUnitName VARCHAR(50), IN Remark VARCHAR(100))
BEGIN
  UPDATE Mall_e_PointUnit SET Mall_e_PointUnit.PointUnitName = PointUnitName, Mall_e_PointUnit.Remark = Remark
  WHERE Mall_e_PointUnit.PointUnitCode = PointUnitCode;
END;;

-- 删除积分单位；策略明细用到的单位不能删除
CREATE PROCEDURE Pr_Mall_e_PointUnit_Delete(IN PointUnitCode VARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM Mall_r_PointsRuleDetail d WHERE d.PointUnitCode = PointUnitCode) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '此积分单位已用于积分策略明细，不能删除';
  END IF;
  DELETE FROM Mall_e_PointUnit WHERE Mall_e_PointUnit.PointUnitCode = PointUnitCode;
END;;

CREATE PROCEDURE Pr_Mall_e_PointUnit_GetByPk(IN PointUnitCode VARCHAR(50))
BEGIN
  SELECT * FROM Mall_e_PointUnit WHERE Mall_e_PointUnit.PointUnitCode = PointUnitCode;
END;;

CREATE PROCEDURE Pr_Mall_e_PointUnit_GetAll()
BEGIN
  SELECT * FROM Mall_e_PointUnit ORDER BY PointUnitCode;
END;;

-- Mall_r_PointsRuleDetailDataAccess
CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_Insert(OUT RuleID INT, IN PointsRuleID INT, IN PointItemID INT, IN Status INT,
  IN UnitPoints INT, IN MaxPoints INT, IN PreDays INT, IN PointUnitCode VARCHAR(50), IN Creator VARCHAR(50), IN CreateTime DATETIME,
  IN RuleExplain VARCHAR(500))
BEGIN
  INSERT INTO Mall_r_PointsRuleDetail (PointsRuleID, PointItemID, Status, UnitPoints, MaxPoints, PreDays, PointUnitCode, Creator,
    CreateTime, RuleExplain)
  VALUES (PointsRuleID, PointItemID, IFNULL(Status, 1), IFNULL(UnitPoints, 0), IFNULL(MaxPoints, 0), IFNULL(PreDays, 0),
    PointUnitCode, Creator, CreateTime, RuleExplain);
  SET RuleID = LAST_INSERT_ID();
END;;

-- 修改明细的提前天数、说明、单位积分、单位和最高积分
CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_UpdatePreDays(IN RuleId INT, IN PreDays INT, IN RuleExplain VARCHAR(500), IN UnitPoints INT,
  IN PointUnitCode VARCHAR(50), IN MaxPoints INT)
BEGIN
  UPDATE Mall_r_PointsRuleDetail SET Mall_r_PointsRuleDetail.PreDays = IFNULL(PreDays, 0),
    Mall_r_PointsRuleDetail.RuleExplain = RuleExplain, Mall_r_PointsRuleDetail.UnitPoints = IFNULL(UnitPoints, 0),
    Mall_r_PointsRuleDetail.PointUnitCode = PointUnitCode, Mall_r_PointsRuleDetail.MaxPoints = IFNULL(MaxPoints, 0)
  WHERE Mall_r_PointsRuleDetail.RuleID = RuleId;
END;;

CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_UpdateStatus(IN RuleID INT, IN status INT)
BEGIN
  UPDATE Mall_r_PointsRuleDetail SET Mall_r_PointsRuleDetail.Status = status WHERE Mall_r_PointsRuleDetail.RuleID = RuleID;
END;;

-- 删除明细；按日积分表中已有该明细的积分时不能删除
CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_Delete(IN RuleID INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Mall_r_StudentCoursePoints p WHERE p.RuleID = RuleID) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '此积分策略明细在按日积分表中存在，不能删除';
  END IF;
  DELETE FROM Mall_r_PointsRuleDetail WHERE Mall_r_PointsRuleDetail.RuleID = RuleID;
END;;

CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_GetByPk(IN RuleID INT)
BEGIN
  SELECT * FROM Mall_r_PointsRuleDetail WHERE Mall_r_PointsRuleDetail.RuleID = RuleID;
END;;

-- 一种状态的全部明细，带策略、项目和单位的名称
CREATE PROCEDURE Pr_Mall_r_PointsRuleDetail_GetAllRuleDetail(IN Status INT)
BEGIN
  SELECT d.RuleID, r.PointsRuleName, i.PointItemName, u.PointUnitName, d.UnitPoints, d.MaxPoints, d.PreDays, d.RuleExplain,
    d.Status, d.Creator, d.CreateTime, d.PointsRuleID, d.PointItemID, d.PointUnitCode
  FROM Mall_r_PointsRuleDetail d LEFT JOIN Mall_e_PointsRule r ON r.PointsRuleID = d.PointsRuleID
    LEFT JOIN Mall_e_PointItem i ON i.PointItemID = d.PointItemID
    LEFT JOIN Mall_e_PointUnit u ON u.PointUnitCode = d.PointUnitCode
  WHERE d.Status = Status
  ORDER BY d.PointsRuleID, d.RuleID;
END;;

-- 按日积分表中该明细已记的积分总数
CREATE PROCEDURE pr_Mall_r_PointsRuleDetail_GetbyRuleID(IN RuleID INT)
BEGIN
  SELECT CAST(IFNULL(SUM(p.Points), 0) AS INT) AS Points FROM Mall_r_StudentCoursePoints p WHERE p.RuleID = RuleID;
END;;

DELIMITER ;
