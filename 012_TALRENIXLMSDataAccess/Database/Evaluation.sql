-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Evaluation: evaluation plates
-- (scales) and their items, where a plate is distributed, and the students' scores and remarks.

-- 评价对象
CREATE TABLE Evaluation_b_ObjType (
  ObjTypeCode VARCHAR(4) NOT NULL PRIMARY KEY,
  ObjTypeName VARCHAR(50) NULL
);

-- 评价量表：Status 1启用；Repeat 1允许重复评价；ViewResult 1允许查看结果；Other 1有“其他意见”，其标题为OtherTitle
CREATE TABLE Evaluation_e_Plate (
  PlateID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PlateName VARCHAR(500) NULL,
  ObjTypeCode VARCHAR(4) NULL,
  Status INT NOT NULL DEFAULT 1,
  `Repeat` INT NOT NULL DEFAULT 0,
  ViewResult INT NOT NULL DEFAULT 1,
  Other INT NOT NULL DEFAULT 0,
  OtherTitle VARCHAR(200) NULL,
  Creator VARCHAR(20) NULL,
  CreateTime DATETIME NULL
);

-- 评价项：Score为满分（星数）
CREATE TABLE Evaluation_e_Item (
  ItemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PlateID INT NOT NULL,
  ItemName VARCHAR(500) NULL,
  Score INT NOT NULL DEFAULT 5,
  Creator VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  KEY IX_Evaluation_e_Item_Plate (PlateID)
);

-- 量表的发布：Level 0全部（Extent为空）、1院校（高校代码）、2课程（CourseID）、3课件（“CourseID,CoursewareID”）；
-- Status 1有效，-1已删除
CREATE TABLE Evaluation_r_Distribute (
  DistributeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PlateID INT NOT NULL,
  Level INT NOT NULL DEFAULT 0,
  Extent VARCHAR(50) NULL,
  BeginTime DATETIME NULL,
  EndTime DATETIME NULL,
  Creator VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  Status INT NOT NULL DEFAULT 1,
  KEY IX_Evaluation_r_Distribute_Plate (PlateID)
);

-- 学员对评价项的打分
CREATE TABLE Evaluation_e_Result (
  ResultID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30) NULL,
  UniversityCode VARCHAR(5) NULL,
  CourseID INT NOT NULL DEFAULT 0,
  CoursewareID INT NOT NULL DEFAULT 0,
  PlateID INT NOT NULL,
  ItemID INT NOT NULL,
  Score INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  KEY IX_Evaluation_e_Result_Plate (PlateID, CourseID, CoursewareID)
);

-- 学员的其他意见
CREATE TABLE Evaluation_e_ResultSubjective (
  ResultSubID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30) NULL,
  UniversityCode VARCHAR(5) NULL,
  CourseID INT NOT NULL DEFAULT 0,
  CoursewareID INT NOT NULL DEFAULT 0,
  PlateID INT NOT NULL,
  Remark VARCHAR(2000) NULL,
  CreateTime DATETIME NULL
);

DELIMITER ;;

-- 评价对象
CREATE PROCEDURE Pr_evaluation_b_ObjType_Insert(IN ObjTypeCode VARCHAR(4), IN ObjTypeName VARCHAR(50))
BEGIN
  INSERT INTO Evaluation_b_ObjType (ObjTypeCode, ObjTypeName) VALUES (ObjTypeCode, ObjTypeName);
END;;

CREATE PROCEDURE Pr_evaluation_b_ObjType_Update(IN ObjTypeCode VARCHAR(4), IN ObjTypeName VARCHAR(50))
BEGIN
  UPDATE Evaluation_b_ObjType o SET o.ObjTypeName = ObjTypeName WHERE o.ObjTypeCode = ObjTypeCode;
END;;

CREATE PROCEDURE Pr_evaluation_b_ObjType_Delete(IN ObjTypeCode VARCHAR(4))
BEGIN
  DELETE o FROM Evaluation_b_ObjType o WHERE o.ObjTypeCode = ObjTypeCode;
END;;

CREATE PROCEDURE Pr_evaluation_b_ObjType_GetByPK(IN ObjTypeCode VARCHAR(4))
BEGIN
  SELECT * FROM Evaluation_b_ObjType o WHERE o.ObjTypeCode = ObjTypeCode;
END;;

CREATE PROCEDURE Pr_evaluation_b_ObjType_GetAll()
BEGIN
  SELECT * FROM Evaluation_b_ObjType ORDER BY ObjTypeCode;
END;;

CREATE PROCEDURE Pr_evaluation_b_ObjType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_b_ObjType', 'ObjTypeCode', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 评价量表
CREATE PROCEDURE Pr_evaluation_e_Plate_Insert(OUT PlateID INT, IN PlateName VARCHAR(500), IN ObjTypeCode VARCHAR(4), IN Status INT,
  IN `Repeat` INT, IN ViewResult INT, IN Other INT, IN OtherTitle VARCHAR(200), IN Creator VARCHAR(20), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Evaluation_e_Plate (PlateName, ObjTypeCode, Status, `Repeat`, ViewResult, Other, OtherTitle, Creator, CreateTime)
  VALUES (PlateName, ObjTypeCode, IFNULL(Status, 1), IFNULL(`Repeat`, 0), IFNULL(ViewResult, 1), IFNULL(Other, 0), OtherTitle, Creator,
    IFNULL(CreateTime, NOW()));
  SET PlateID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_evaluation_e_Plate_Update(IN PlateID INT, IN PlateName VARCHAR(500), IN ObjTypeCode VARCHAR(4), IN Status INT,
  IN `Repeat` INT, IN ViewResult INT, IN Other INT, IN OtherTitle VARCHAR(200), IN Creator VARCHAR(20), IN CreateTime DATETIME)
BEGIN
  UPDATE Evaluation_e_Plate p SET p.PlateName = PlateName, p.ObjTypeCode = ObjTypeCode, p.Status = Status, p.`Repeat` = `Repeat`,
    p.ViewResult = ViewResult, p.Other = Other, p.OtherTitle = OtherTitle, p.Creator = Creator, p.CreateTime = CreateTime
  WHERE p.PlateID = PlateID;
END;;

-- 删除量表连同其评价项和发布：ReturnValue 1已删除，0已有学员评价而不能删除
CREATE PROCEDURE Pr_evaluation_e_Plate_Delete(IN PlateID INT, OUT ReturnValue INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Evaluation_e_Result r WHERE r.PlateID = PlateID)
    OR EXISTS (SELECT 1 FROM Evaluation_e_ResultSubjective s WHERE s.PlateID = PlateID) THEN
    SET ReturnValue = 0;
  ELSE
    DELETE d FROM Evaluation_r_Distribute d WHERE d.PlateID = PlateID;
    DELETE i FROM Evaluation_e_Item i WHERE i.PlateID = PlateID;
    DELETE p FROM Evaluation_e_Plate p WHERE p.PlateID = PlateID;
    SET ReturnValue = 1;
  END IF;
END;;

CREATE PROCEDURE Pr_evaluation_e_Plate_GetByPK(IN PlateID INT)
BEGIN
  SELECT * FROM Evaluation_e_Plate p WHERE p.PlateID = PlateID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Plate_GetAll()
BEGIN
  SELECT * FROM Evaluation_e_Plate ORDER BY PlateID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Plate_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_e_Plate', 'PlateID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 查找量表：评价对象为空、状态为-1时不限，量表名称为包含；连同评价对象的名称，新建的在前
CREATE PROCEDURE Pr_evaluation_e_Plate_GetPagedListByCond(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN ObjTypeCode VARCHAR(4), IN Status VARCHAR(10), IN PlateName VARCHAR(500), OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM Evaluation_e_Plate p
  WHERE (IFNULL(ObjTypeCode, '') = '' OR p.ObjTypeCode = ObjTypeCode) AND (IFNULL(Status, '-1') = '-1' OR p.Status = Status)
    AND (IFNULL(PlateName, '') = '' OR p.PlateName LIKE CONCAT('%', PlateName, '%'));
  SET @eva_sql = CONCAT('SELECT p.*, o.ObjTypeName FROM Evaluation_e_Plate p LEFT JOIN Evaluation_b_ObjType o ON o.ObjTypeCode = p.ObjTypeCode
    WHERE (? = '''' OR p.ObjTypeCode = ?) AND (? = ''-1'' OR p.Status = ?) AND (? = '''' OR p.PlateName LIKE CONCAT(''%'', ?, ''%''))
    ORDER BY ', IF(TRIM(IFNULL(SortExpression, '')) = '', 'p.PlateID DESC', SortExpression), ' LIMIT ?, ?');
  SET @eva_obj = IFNULL(ObjTypeCode, ''), @eva_status = IFNULL(Status, '-1'), @eva_name = IFNULL(PlateName, ''),
    @eva_start = GREATEST(IFNULL(StartRowIndex, 0), 0), @eva_rows = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  PREPARE eva_stmt FROM @eva_sql;
  EXECUTE eva_stmt USING @eva_obj, @eva_obj, @eva_status, @eva_status, @eva_name, @eva_name, @eva_start, @eva_rows;
  DEALLOCATE PREPARE eva_stmt;
END;;

-- 评价项
CREATE PROCEDURE Pr_evaluation_e_Item_Insert(OUT ItemID INT, IN PlateID INT, IN ItemName VARCHAR(500), IN Score INT, IN Creator VARCHAR(20), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Evaluation_e_Item (PlateID, ItemName, Score, Creator, CreateTime) VALUES (PlateID, ItemName, IFNULL(Score, 5), Creator, IFNULL(CreateTime, NOW()));
  SET ItemID = LAST_INSERT_ID();
END;;

-- 修改评价项：ReturnValue 1已修改，0已有学员按它评价而不能修改
CREATE PROCEDURE Pr_evaluation_e_Item_Update(IN ItemID INT, IN PlateID INT, IN ItemName VARCHAR(500), IN Score INT, IN Creator VARCHAR(20),
  IN CreateTime DATETIME, OUT ReturnValue INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Evaluation_e_Result r WHERE r.ItemID = ItemID) THEN
    SET ReturnValue = 0;
  ELSE
    UPDATE Evaluation_e_Item i SET i.PlateID = PlateID, i.ItemName = ItemName, i.Score = Score, i.Creator = Creator, i.CreateTime = CreateTime
    WHERE i.ItemID = ItemID;
    SET ReturnValue = 1;
  END IF;
END;;

-- 删除评价项：ReturnValue 1已删除，0已有学员按它评价而不能删除
CREATE PROCEDURE Pr_evaluation_e_Item_Delete(IN ItemID INT, OUT ReturnValue INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Evaluation_e_Result r WHERE r.ItemID = ItemID) THEN
    SET ReturnValue = 0;
  ELSE
    DELETE i FROM Evaluation_e_Item i WHERE i.ItemID = ItemID;
    SET ReturnValue = 1;
  END IF;
END;;

CREATE PROCEDURE Pr_evaluation_e_Item_GetByPK(IN ItemID INT)
BEGIN
  SELECT * FROM Evaluation_e_Item i WHERE i.ItemID = ItemID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Item_GetAll()
BEGIN
  SELECT * FROM Evaluation_e_Item ORDER BY PlateID, ItemID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Item_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_e_Item', 'ItemID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_evaluation_e_Item_GetByPlate(IN PlateID INT)
BEGIN
  SELECT * FROM Evaluation_e_Item i WHERE i.PlateID = PlateID ORDER BY i.ItemID;
END;;

-- 加入量表的评价项：ItemList为以逗号分隔的评价项名称，空的略过，每项满分5
CREATE PROCEDURE Pr_evaluation_e_Item_AddList(IN PlateID INT, IN ItemList TEXT, IN Creator VARCHAR(20), IN CreateTIme DATETIME)
BEGIN
  DECLARE vRest TEXT DEFAULT REPLACE(IFNULL(ItemList, ''), '，', ',');
  DECLARE vName TEXT;
  WHILE vRest <> '' DO
    SET vName = TRIM(SUBSTRING_INDEX(vRest, ',', 1));
    SET vRest = IF(LOCATE(',', vRest) = 0, '', SUBSTRING(vRest, LOCATE(',', vRest) + 1));
    IF vName <> '' THEN
      INSERT INTO Evaluation_e_Item (PlateID, ItemName, Score, Creator, CreateTime) VALUES (PlateID, vName, 5, Creator, IFNULL(CreateTIme, NOW()));
    END IF;
  END WHILE;
END;;

-- 换掉量表的评价项：ReturnValue 1已换，0量表已发布或已有评价而不能换
CREATE PROCEDURE Pr_evaluation_e_Item_UpdateList(IN PlateID INT, IN ItemList TEXT, IN Creator VARCHAR(20), IN CreateTime DATETIME, OUT ReturnValue INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Evaluation_r_Distribute d WHERE d.PlateID = PlateID AND d.Status <> -1)
    OR EXISTS (SELECT 1 FROM Evaluation_e_Result r WHERE r.PlateID = PlateID) THEN
    SET ReturnValue = 0;
  ELSE
    DELETE i FROM Evaluation_e_Item i WHERE i.PlateID = PlateID;
    CALL Pr_evaluation_e_Item_AddList(PlateID, ItemList, Creator, CreateTime);
    SET ReturnValue = 1;
  END IF;
END;;

-- 量表的发布
CREATE PROCEDURE Pr_Evaluation_r_Distribute_Insert(OUT DistributeID INT, IN PlateID INT, IN Level INT, IN Extent VARCHAR(50),
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Creator VARCHAR(20), IN CreateTime DATETIME, IN Status INT)
BEGIN
  INSERT INTO Evaluation_r_Distribute (PlateID, Level, Extent, BeginTime, EndTime, Creator, CreateTime, Status)
  VALUES (PlateID, IFNULL(Level, 0), Extent, BeginTime, EndTime, Creator, IFNULL(CreateTime, NOW()), IFNULL(Status, 1));
  SET DistributeID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Evaluation_r_Distribute_Update(IN DistributeID INT, IN PlateID INT, IN Level INT, IN Extent VARCHAR(50),
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Creator VARCHAR(20), IN CreateTime DATETIME, IN Status INT)
BEGIN
  UPDATE Evaluation_r_Distribute d SET d.PlateID = PlateID, d.Level = Level, d.Extent = Extent, d.BeginTime = BeginTime, d.EndTime = EndTime,
    d.Creator = Creator, d.CreateTime = CreateTime, d.Status = Status
  WHERE d.DistributeID = DistributeID;
END;;

CREATE PROCEDURE Pr_Evaluation_r_Distribute_Delete(IN DistributeID INT)
BEGIN
  DELETE d FROM Evaluation_r_Distribute d WHERE d.DistributeID = DistributeID;
END;;

CREATE PROCEDURE Pr_Evaluation_r_Distribute_GetByPK(IN DistributeID INT)
BEGIN
  SELECT * FROM Evaluation_r_Distribute d WHERE d.DistributeID = DistributeID;
END;;

CREATE PROCEDURE Pr_Evaluation_r_Distribute_GetAll()
BEGIN
  SELECT * FROM Evaluation_r_Distribute ORDER BY DistributeID;
END;;

CREATE PROCEDURE Pr_Evaluation_r_Distribute_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_r_Distribute', 'DistributeID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 量表未删除的发布，新发布的在前
CREATE PROCEDURE Pr_Evaluation_r_Distribute_GetByPlate(IN PlateID INT)
BEGIN
  SELECT * FROM Evaluation_r_Distribute d WHERE d.PlateID = PlateID AND d.Status <> -1 ORDER BY d.DistributeID DESC;
END;;

-- 课件当前适用的启用量表：按课件、课程、院校、全部的顺序取最具体的有效发布，没有时为0
CREATE PROCEDURE Pr_Evaluation_r_Distribute_GetByCourseware(IN UniversityCode VARCHAR(5), IN CourseID INT, IN CoursewareID INT, OUT PlateID INT)
BEGIN
  SELECT IFNULL((SELECT d.PlateID FROM Evaluation_r_Distribute d JOIN Evaluation_e_Plate p ON p.PlateID = d.PlateID
    WHERE d.Status = 1 AND p.Status = 1 AND NOW() BETWEEN IFNULL(d.BeginTime, NOW()) AND IFNULL(d.EndTime, NOW())
      AND ((d.Level = 3 AND d.Extent = CONCAT(CourseID, ',', CoursewareID)) OR (d.Level = 2 AND d.Extent = CAST(CourseID AS CHAR))
        OR (d.Level = 1 AND d.Extent = UniversityCode) OR d.Level = 0)
    ORDER BY d.Level DESC, d.DistributeID DESC LIMIT 1), 0) INTO PlateID;
END;;

-- 打分
CREATE PROCEDURE Pr_evaluation_e_Result_Insert(OUT ResultID INT, IN StudentCode VARCHAR(30), IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN CoursewareID INT, IN PlateID INT, IN ItemID INT, IN Score INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO Evaluation_e_Result (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, ItemID, Score, CreateTime)
  VALUES (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, ItemID, Score, IFNULL(CreateTime, NOW()));
  SET ResultID = LAST_INSERT_ID();
END;;

-- 学员一次评价的打分：ItemIDList与ScoreList为以逗号分隔、一一对应的评价项和分数；Remark为其他意见
CREATE PROCEDURE Pr_evaluation_e_Result_insertList(IN StudentCode VARCHAR(30), IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN CoursewareID INT, IN PlateID INT, IN ItemIDList VARCHAR(2000), IN ScoreList VARCHAR(2000), IN Remark VARCHAR(2000))
BEGIN
  DECLARE vItems TEXT DEFAULT IFNULL(ItemIDList, '');
  DECLARE vScores TEXT DEFAULT IFNULL(ScoreList, '');
  WHILE vItems <> '' DO
    INSERT INTO Evaluation_e_Result (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, ItemID, Score, CreateTime)
    VALUES (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, CAST(SUBSTRING_INDEX(vItems, ',', 1) AS INT),
      CAST(IFNULL(NULLIF(SUBSTRING_INDEX(vScores, ',', 1), ''), '0') AS INT), NOW());
    SET vItems = IF(LOCATE(',', vItems) = 0, '', SUBSTRING(vItems, LOCATE(',', vItems) + 1));
    SET vScores = IF(LOCATE(',', vScores) = 0, '', SUBSTRING(vScores, LOCATE(',', vScores) + 1));
  END WHILE;
  IF Remark IS NOT NULL THEN
    INSERT INTO Evaluation_e_ResultSubjective (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, Remark, CreateTime)
    VALUES (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, Remark, NOW());
  END IF;
END;;

-- 改分：sqlstr为以“_”分隔的“ Score = 分数 where ResultID=编号 ”，逐段改Evaluation_e_Result；再改其他意见ResultSubID的Remark
CREATE PROCEDURE Pr_evaluation_e_Result_UpdateList(IN sqlstr TEXT, IN ResultSubID INT, IN Remark VARCHAR(2000))
BEGIN
  DECLARE vRest TEXT DEFAULT IFNULL(sqlstr, '');
  WHILE vRest <> '' DO
    IF TRIM(SUBSTRING_INDEX(vRest, '_', 1)) <> '' THEN
      SET @eva_sql = CONCAT('UPDATE Evaluation_e_Result SET ', SUBSTRING_INDEX(vRest, '_', 1));
      PREPARE eva_stmt FROM @eva_sql; EXECUTE eva_stmt; DEALLOCATE PREPARE eva_stmt;
    END IF;
    SET vRest = IF(LOCATE('_', vRest) = 0, '', SUBSTRING(vRest, LOCATE('_', vRest) + 1));
  END WHILE;
  UPDATE Evaluation_e_ResultSubjective s SET s.Remark = Remark WHERE s.ResultSubID = ResultSubID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_Update(IN ResultID INT, IN StudentCode VARCHAR(30), IN UniversityCode VARCHAR(5), IN CourseID INT,
  IN CoursewareID INT, IN PlateID INT, IN ItemID INT, IN Score INT, IN CreateTime DATETIME)
BEGIN
  UPDATE Evaluation_e_Result r SET r.StudentCode = StudentCode, r.UniversityCode = UniversityCode, r.CourseID = CourseID,
    r.CoursewareID = CoursewareID, r.PlateID = PlateID, r.ItemID = ItemID, r.Score = Score, r.CreateTime = CreateTime
  WHERE r.ResultID = ResultID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_Delete(IN ResultID INT)
BEGIN
  DELETE r FROM Evaluation_e_Result r WHERE r.ResultID = ResultID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_GetByPK(IN ResultID INT)
BEGIN
  SELECT * FROM Evaluation_e_Result r WHERE r.ResultID = ResultID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_GetAll()
BEGIN
  SELECT * FROM Evaluation_e_Result ORDER BY ResultID;
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_e_Result', 'ResultID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_evaluation_e_Result_GetByStudentCw(IN CourseID INT, IN CoursewareID INT, IN PlateID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT * FROM Evaluation_e_Result r
  WHERE r.CourseID = CourseID AND r.CoursewareID = CoursewareID AND r.PlateID = PlateID AND r.StudentCode = StudentCode
  ORDER BY r.ItemID, r.ResultID;
END;;

-- 课件评价结果：每个评价项的满分、评价人数和平均分
CREATE PROCEDURE Pr_evaluation_e_Result_Show(IN CourseID INT, IN CoursewareID INT, IN PlateID INT)
BEGIN
  SELECT i.ItemID, i.ItemName, i.Score, COUNT(r.ResultID) AS StudentNum, CAST(IFNULL(AVG(r.Score), 0) AS DECIMAL(10,2)) AS AvgScore
  FROM Evaluation_e_Item i
  LEFT JOIN Evaluation_e_Result r ON r.ItemID = i.ItemID AND r.CourseID = CourseID AND r.CoursewareID = CoursewareID
  WHERE i.PlateID = PlateID
  GROUP BY i.ItemID, i.ItemName, i.Score ORDER BY i.ItemID;
END;;

-- 其他意见
CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_Insert(OUT ResultSubID INT, IN StudentCode VARCHAR(30), IN UniversityCode VARCHAR(5),
  IN CourseID INT, IN CoursewareID INT, IN PlateID INT, IN Remark VARCHAR(2000), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Evaluation_e_ResultSubjective (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, Remark, CreateTime)
  VALUES (StudentCode, UniversityCode, CourseID, CoursewareID, PlateID, Remark, IFNULL(CreateTime, NOW()));
  SET ResultSubID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_Update(IN ResultSubID INT, IN StudentCode VARCHAR(30), IN UniversityCode VARCHAR(5),
  IN CourseID INT, IN CoursewareID INT, IN PlateID INT, IN Remark VARCHAR(2000), IN CreateTime DATETIME)
BEGIN
  UPDATE Evaluation_e_ResultSubjective s SET s.StudentCode = StudentCode, s.UniversityCode = UniversityCode, s.CourseID = CourseID,
    s.CoursewareID = CoursewareID, s.PlateID = PlateID, s.Remark = Remark, s.CreateTime = CreateTime
  WHERE s.ResultSubID = ResultSubID;
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_Delete(IN ResultSubID INT)
BEGIN
  DELETE s FROM Evaluation_e_ResultSubjective s WHERE s.ResultSubID = ResultSubID;
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_GetByPK(IN ResultSubID INT)
BEGIN
  SELECT * FROM Evaluation_e_ResultSubjective s WHERE s.ResultSubID = ResultSubID;
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_GetAll()
BEGIN
  SELECT * FROM Evaluation_e_ResultSubjective ORDER BY ResultSubID;
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('Evaluation_e_ResultSubjective', 'ResultSubID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

CREATE PROCEDURE Pr_evaluation_e_ResultSubjective_GetByStudentCw(IN CourseID INT, IN CoursewareID INT, IN PlateID INT, IN StudentCode VARCHAR(30))
BEGIN
  SELECT * FROM Evaluation_e_ResultSubjective s
  WHERE s.CourseID = CourseID AND s.CoursewareID = CoursewareID AND s.PlateID = PlateID AND s.StudentCode = StudentCode
  ORDER BY s.ResultSubID;
END;;

DELIMITER ;
