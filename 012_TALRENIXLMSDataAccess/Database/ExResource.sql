-- Extended resources (012 src/SQLServer/ExResource): resources that students exchange for their
-- points, the exchanges, and the resource dictionaries.

-- The resource dictionaries, which the generic dictionary pages list and edit: the code first, the
-- name second, then Remark.
CREATE TABLE ex_b_ResourceType (ResTypeCode VARCHAR(50) NOT NULL PRIMARY KEY, ResTypeName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE ex_b_ResourceFrom (ResFromCode VARCHAR(50) NOT NULL PRIMARY KEY, ResFromName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE ex_b_ResourceFormat (ResFormatCode VARCHAR(50) NOT NULL PRIMARY KEY, ResFormatName VARCHAR(50), Remark VARCHAR(100));

-- ResourceState: 0 stopped, 1 in use, 2 deleted.
CREATE TABLE ex_e_Resource (ResourceID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ResourceName VARCHAR(100),
  ResourceLocation VARCHAR(200), ResourceDesc VARCHAR(1000), ResTypeCode VARCHAR(50), ResFromCode VARCHAR(50),
  ResFormatCode VARCHAR(50), PointsRuleID INT NOT NULL DEFAULT 0, ExPointsScore INT NOT NULL DEFAULT 0,
  ResourceState INT NOT NULL DEFAULT 0, CreatorID INT NOT NULL DEFAULT 0, Creator VARCHAR(20), CreateTime DATETIME,
  ModifierID INT NOT NULL DEFAULT 0, Modifier VARCHAR(20), ModifyTime DATETIME);
CREATE TABLE ex_r_ResourceExchange (ResourceExchangeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ResourceID INT NOT NULL, StudentCode VARCHAR(30), PointsRuleID INT NOT NULL DEFAULT 0,
  ExPointsScore INT NOT NULL DEFAULT 0, ExchangeTime DATETIME, BeAdded INT NOT NULL DEFAULT 0,
  KEY (ResourceID), KEY (StudentCode));

DELIMITER //

-- Ex_e_ResourceDataAccess
CREATE PROCEDURE Pr_ex_e_Resource_Insert(OUT ResourceID INT, IN ResourceName VARCHAR(100), IN ResourceLocation VARCHAR(200),
  IN ResourceDesc VARCHAR(1000), IN ResTypeCode VARCHAR(50), IN ResFromCode VARCHAR(50), IN ResFormatCode VARCHAR(50),
  IN PointsRuleID INT, IN ExPointsScore INT, IN ResourceState INT, IN CreatorID INT, IN Creator VARCHAR(20),
  IN CreateTime DATETIME, IN ModifierID INT, IN Modifier VARCHAR(20), IN ModifyTime DATETIME)
BEGIN
  INSERT INTO ex_e_Resource (ResourceName, ResourceLocation, ResourceDesc, ResTypeCode, ResFromCode, ResFormatCode,
    PointsRuleID, ExPointsScore, ResourceState, CreatorID, Creator, CreateTime, ModifierID, Modifier, ModifyTime)
  VALUES (ResourceName, ResourceLocation, ResourceDesc, ResTypeCode, ResFromCode, ResFormatCode, IFNULL(PointsRuleID, 0),
    IFNULL(ExPointsScore, 0), IFNULL(ResourceState, 0), IFNULL(CreatorID, 0), Creator, CreateTime, IFNULL(ModifierID, 0),
    Modifier, ModifyTime);
  SET ResourceID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_ex_e_Resource_Delete(IN ResourceID INT)
BEGIN
  DELETE FROM ex_e_Resource WHERE ex_e_Resource.ResourceID = ResourceID;
END//

-- 1 when saved; 0 (and nothing saved) when a resource that students have exchanged is to be deleted.
CREATE PROCEDURE Pr_ex_e_Resource_Update(IN ResourceID INT, IN ResourceName VARCHAR(100), IN ResourceLocation VARCHAR(200),
  IN ResourceDesc VARCHAR(1000), IN ResTypeCode VARCHAR(50), IN ResFromCode VARCHAR(50), IN ResFormatCode VARCHAR(50),
  IN PointsRuleID INT, IN ExPointsScore INT, IN ResourceState INT, IN CreatorID INT, IN Creator VARCHAR(20),
  IN CreateTime DATETIME, IN ModifierID INT, IN Modifier VARCHAR(20), IN ModifyTime DATETIME, OUT ReturnValue INT)
BEGIN
  IF ResourceState = 2 AND EXISTS (SELECT 1 FROM ex_r_ResourceExchange x WHERE x.ResourceID = ResourceID) THEN
    SET ReturnValue = 0;
  ELSE
    UPDATE ex_e_Resource r SET r.ResourceName = ResourceName, r.ResourceLocation = ResourceLocation,
      r.ResourceDesc = ResourceDesc, r.ResTypeCode = ResTypeCode, r.ResFromCode = ResFromCode,
      r.ResFormatCode = ResFormatCode, r.PointsRuleID = IFNULL(PointsRuleID, 0), r.ExPointsScore = IFNULL(ExPointsScore, 0),
      r.ResourceState = IFNULL(ResourceState, 0), r.CreatorID = IFNULL(CreatorID, 0), r.Creator = Creator,
      r.CreateTime = CreateTime, r.ModifierID = IFNULL(ModifierID, 0), r.Modifier = Modifier, r.ModifyTime = ModifyTime
    WHERE r.ResourceID = ResourceID;
    SET ReturnValue = 1;
  END IF;
END//

CREATE PROCEDURE Pr_ex_e_Resource_GetByPK(IN ResourceID INT)
BEGIN
  SELECT * FROM ex_e_Resource r WHERE r.ResourceID = ResourceID;
END//

CREATE PROCEDURE Pr_ex_e_Resource_GetAll()
BEGIN
  SELECT * FROM ex_e_Resource WHERE ResourceState <> 2 ORDER BY ResourceID;
END//

CREATE PROCEDURE Pr_ex_e_Resource_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('ex_e_Resource', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ResourceID'),
    Criteria, ReturnValue);
END//

-- The search page: type, source (empty for all), state (-1 for all), a part of the name; the
-- deleted ones are left out; the newest first.
CREATE PROCEDURE Pr_ex_e_Resource_GetPagedListByBaseCond(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN ResTypeCode VARCHAR(50), IN ResFromCode VARCHAR(50), IN ResourceState INT, IN ResourceName VARCHAR(100),
  OUT ReturnValue INT)
BEGIN
  SET @ex_type = IFNULL(ResTypeCode, ''), @ex_from = IFNULL(ResFromCode, ''), @ex_state = IFNULL(ResourceState, -1),
    @ex_name = IFNULL(ResourceName, '');
  SET @ex_where = ' FROM (SELECT r.*, ty.ResTypeName, fr.ResFromName, fo.ResFormatName FROM ex_e_Resource r
      LEFT JOIN ex_b_ResourceType ty ON ty.ResTypeCode = r.ResTypeCode
      LEFT JOIN ex_b_ResourceFrom fr ON fr.ResFromCode = r.ResFromCode
      LEFT JOIN ex_b_ResourceFormat fo ON fo.ResFormatCode = r.ResFormatCode) t
    WHERE t.ResourceState <> 2 AND (? = '''' OR t.ResTypeCode = ?) AND (? = '''' OR t.ResFromCode = ?)
      AND (? = -1 OR t.ResourceState = ?) AND t.ResourceName LIKE CONCAT(''%'', ?, ''%'')';
  SET @ex_sql = CONCAT('SELECT COUNT(*) INTO @ex_total', @ex_where);
  PREPARE ex_stmt FROM @ex_sql;
  EXECUTE ex_stmt USING @ex_type, @ex_type, @ex_from, @ex_from, @ex_state, @ex_state, @ex_name;
  DEALLOCATE PREPARE ex_stmt;
  SET ReturnValue = @ex_total;
  SET @ex_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @ex_max = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SET @ex_sql = CONCAT('SELECT t.*', @ex_where, ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', 'ResourceID DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE ex_stmt FROM @ex_sql;
  EXECUTE ex_stmt USING @ex_type, @ex_type, @ex_from, @ex_from, @ex_state, @ex_state, @ex_name, @ex_start, @ex_max;
  DEALLOCATE PREPARE ex_stmt;
END//

-- What a student may exchange under a points rule: the resources in use, within the points
-- (a bound of -1 is none), of a type (empty for all), with a name that holds the text; each with
-- the times that the student has exchanged it.
CREATE PROCEDURE Pr_ex_e_Resource_GetPagedListForExchange(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Studentcode VARCHAR(30), IN PointsRuleID INT, IN ExPointsFrom INT, IN ExPointsTo INT, IN ResTypeCode VARCHAR(50),
  IN ResourceName VARCHAR(100), OUT ReturnValue INT)
BEGIN
  SET @ex_student = IFNULL(Studentcode, ''), @ex_rule = IFNULL(PointsRuleID, 0), @ex_min = IFNULL(ExPointsFrom, -1),
    @ex_max2 = IFNULL(ExPointsTo, -1), @ex_type = IFNULL(ResTypeCode, ''), @ex_name = IFNULL(ResourceName, '');
  SET @ex_where = ' FROM (SELECT r.*, ty.ResTypeName, (SELECT COUNT(*) FROM ex_r_ResourceExchange x
      WHERE x.ResourceID = r.ResourceID AND x.StudentCode = ?) AS ExchangedCount
      FROM ex_e_Resource r LEFT JOIN ex_b_ResourceType ty ON ty.ResTypeCode = r.ResTypeCode) t
    WHERE t.ResourceState = 1 AND t.PointsRuleID = ? AND (? = -1 OR t.ExPointsScore >= ?) AND (? = -1 OR t.ExPointsScore <= ?)
      AND (? = '''' OR t.ResTypeCode = ?) AND t.ResourceName LIKE CONCAT(''%'', ?, ''%'')';
  SET @ex_sql = CONCAT('SELECT COUNT(*) INTO @ex_total', @ex_where);
  PREPARE ex_stmt FROM @ex_sql;
  EXECUTE ex_stmt USING @ex_student, @ex_rule, @ex_min, @ex_min, @ex_max2, @ex_max2, @ex_type, @ex_type, @ex_name;
  DEALLOCATE PREPARE ex_stmt;
  SET ReturnValue = @ex_total;
  SET @ex_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @ex_max = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SET @ex_sql = CONCAT('SELECT t.*', @ex_where, ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', 'ResourceID DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE ex_stmt FROM @ex_sql;
  EXECUTE ex_stmt USING @ex_student, @ex_rule, @ex_min, @ex_min, @ex_max2, @ex_max2, @ex_type, @ex_type, @ex_name,
    @ex_start, @ex_max;
  DEALLOCATE PREPARE ex_stmt;
END//

-- Ex_r_ResourceExchangeDataAccess
CREATE PROCEDURE Pr_ex_r_ResourceExchange_Insert(OUT ResourceExchangeID INT, IN ResourceID INT, IN StudentCode VARCHAR(30),
  IN PointsRuleID INT, IN ExPointsScore INT, IN ExchangeTime DATETIME, IN BeAdded INT)
BEGIN
  INSERT INTO ex_r_ResourceExchange (ResourceID, StudentCode, PointsRuleID, ExPointsScore, ExchangeTime, BeAdded)
  VALUES (ResourceID, StudentCode, IFNULL(PointsRuleID, 0), IFNULL(ExPointsScore, 0), ExchangeTime, IFNULL(BeAdded, 0));
  SET ResourceExchangeID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_ex_r_ResourceExchange_Delete(IN ResourceExchangeID INT)
BEGIN
  DELETE FROM ex_r_ResourceExchange WHERE ex_r_ResourceExchange.ResourceExchangeID = ResourceExchangeID;
END//

CREATE PROCEDURE Pr_ex_r_ResourceExchange_Update(IN ResourceExchangeID INT, IN ResourceID INT, IN StudentCode VARCHAR(30),
  IN PointsRuleID INT, IN ExPointsScore INT, IN ExchangeTime DATETIME, IN BeAdded INT)
BEGIN
  UPDATE ex_r_ResourceExchange x SET x.ResourceID = ResourceID, x.StudentCode = StudentCode,
    x.PointsRuleID = IFNULL(PointsRuleID, 0), x.ExPointsScore = IFNULL(ExPointsScore, 0), x.ExchangeTime = ExchangeTime,
    x.BeAdded = IFNULL(BeAdded, 0)
  WHERE x.ResourceExchangeID = ResourceExchangeID;
END//

CREATE PROCEDURE Pr_ex_r_ResourceExchange_GetByPK(IN ResourceExchangeID INT)
BEGIN
  SELECT * FROM ex_r_ResourceExchange x WHERE x.ResourceExchangeID = ResourceExchangeID;
END//

CREATE PROCEDURE Pr_ex_r_ResourceExchange_GetAll()
BEGIN
  SELECT * FROM ex_r_ResourceExchange ORDER BY ResourceExchangeID;
END//

CREATE PROCEDURE Pr_ex_r_ResourceExchange_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('ex_r_ResourceExchange', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'ResourceExchangeID'), Criteria, ReturnValue);
END//

-- Who exchanged the resource, and when; the latest first.
CREATE PROCEDURE Pr_ex_r_ResourceExchange_GetByResourceID(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN ResourceID INT, OUT ReturnValue INT)
BEGIN
  SET @ex_resource = ResourceID;
  SET @ex_where = ' FROM (SELECT x.ResourceExchangeID, x.StudentCode, r.ResourceName, x.ExPointsScore, x.ExchangeTime
      FROM ex_r_ResourceExchange x JOIN ex_e_Resource r ON r.ResourceID = x.ResourceID WHERE x.ResourceID = ?) t';
  SET @ex_sql = CONCAT('SELECT COUNT(*) INTO @ex_total', @ex_where);
  PREPARE ex_stmt FROM @ex_sql; EXECUTE ex_stmt USING @ex_resource; DEALLOCATE PREPARE ex_stmt;
  SET ReturnValue = @ex_total;
  SET @ex_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @ex_max = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SET @ex_sql = CONCAT('SELECT t.*', @ex_where, ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', 'ResourceExchangeID DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE ex_stmt FROM @ex_sql; EXECUTE ex_stmt USING @ex_resource, @ex_start, @ex_max; DEALLOCATE PREPARE ex_stmt;
END//

-- What the student has exchanged under a points rule, of a type (empty for all), with a name
-- that holds the text; the latest first.
CREATE PROCEDURE Pr_ex_r_ResourceExchange_GetByStudent(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN StudentCode VARCHAR(30), IN PointsRuleID INT, IN ResTypeCode VARCHAR(50), IN ResourceName VARCHAR(100),
  OUT ReturnValue INT)
BEGIN
  SET @ex_student = IFNULL(StudentCode, ''), @ex_rule = IFNULL(PointsRuleID, 0), @ex_type = IFNULL(ResTypeCode, ''),
    @ex_name = IFNULL(ResourceName, '');
  SET @ex_where = ' FROM (SELECT x.ResourceExchangeID, x.ResourceID, x.StudentCode, x.PointsRuleID, x.ExPointsScore,
      x.ExchangeTime, x.BeAdded, r.ResourceName, r.ResourceLocation, r.ResourceDesc, r.ResTypeCode, r.ResFormatCode
      FROM ex_r_ResourceExchange x JOIN ex_e_Resource r ON r.ResourceID = x.ResourceID) t
    WHERE t.StudentCode = ? AND t.PointsRuleID = ? AND (? = '''' OR t.ResTypeCode = ?)
      AND t.ResourceName LIKE CONCAT(''%'', ?, ''%'')';
  SET @ex_sql = CONCAT('SELECT COUNT(*) INTO @ex_total', @ex_where);
  PREPARE ex_stmt FROM @ex_sql; EXECUTE ex_stmt USING @ex_student, @ex_rule, @ex_type, @ex_type, @ex_name;
  DEALLOCATE PREPARE ex_stmt;
  SET ReturnValue = @ex_total;
  SET @ex_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @ex_max = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SET @ex_sql = CONCAT('SELECT t.*', @ex_where, ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', 'ResourceExchangeID DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE ex_stmt FROM @ex_sql;
  EXECUTE ex_stmt USING @ex_student, @ex_rule, @ex_type, @ex_type, @ex_name, @ex_start, @ex_max;
  DEALLOCATE PREPARE ex_stmt;
END//

-- The points that a student has left under a points rule: those earned under its rules (the
-- mall's points by the day) less those exchanged.
CREATE FUNCTION ex_PointsBalance(pStudentCode VARCHAR(30), pPointsRuleID INT) RETURNS INT READS SQL DATA
RETURN IFNULL((SELECT SUM(s.Points) FROM Mall_r_StudentCoursePoints s JOIN Mall_r_PointsRuleDetail d ON d.RuleID = s.RuleID
    WHERE s.StudentCode = pStudentCode AND d.PointsRuleID = pPointsRuleID), 0)
  - IFNULL((SELECT SUM(x.ExPointsScore) FROM ex_r_ResourceExchange x
    WHERE x.StudentCode = pStudentCode AND x.PointsRuleID = pPointsRuleID), 0)//

-- A student exchanges a resource in use for its points, when the points left under its rule
-- (those earned less those exchanged) cover it: 1 done, 0 refused with the reason.
CREATE PROCEDURE Pr_ex_r_ResourceExchange_AddExchange(IN ResourceID INT, IN StudentCode VARCHAR(30),
  OUT ErrorMessage VARCHAR(100), OUT ReturnValue INT)
BEGIN
  DECLARE vRule, vScore INT;
  SELECT r.PointsRuleID, r.ExPointsScore INTO vRule, vScore FROM ex_e_Resource r
  WHERE r.ResourceID = ResourceID AND r.ResourceState = 1;
  IF vRule IS NULL THEN
    SET ErrorMessage = '该资源不存在或已停用！', ReturnValue = 0;
  ELSEIF ex_PointsBalance(StudentCode, vRule) < vScore THEN
    SET ErrorMessage = '您的可用积分不足，不能兑换该资源！', ReturnValue = 0;
  ELSE
    INSERT INTO ex_r_ResourceExchange (ResourceID, StudentCode, PointsRuleID, ExPointsScore, ExchangeTime, BeAdded)
    VALUES (ResourceID, StudentCode, vRule, vScore, NOW(), 0);
    SET ErrorMessage = '', ReturnValue = 1;
  END IF;
END//
DELIMITER ;
