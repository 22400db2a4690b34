-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/CMS: the content catalogs of
-- each role (a tree under one root catalog a role, with their types and extensions), which roles
-- may write into which catalog, and the posts that are written, audited and published into
-- catalogs.

-- 栏目：ParentID为0的是角色的根栏目；CatalogCode每级两位；State 1启用
CREATE TABLE CMS_Catalog (
  CatalogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CatalogName VARCHAR(50) NULL,
  ParentID INT NOT NULL DEFAULT 0,
  CatalogCode VARCHAR(50) NULL,
  State SMALLINT NOT NULL DEFAULT 1,
  Description VARCHAR(100) NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Modifier VARCHAR(50) NULL,
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  OrderNO INT NOT NULL DEFAULT 0,
  RoleID INT NOT NULL DEFAULT 0,
  RoleCode VARCHAR(50) NULL,
  KEY IX_CMS_Catalog_Parent (ParentID)
);

-- 栏目类型：1文章栏目
CREATE TABLE CMS_CatalogType (
  TypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TypeName VARCHAR(50) NULL,
  Description VARCHAR(200) NULL
);

-- 栏目扩展信息：Config为文件栏目的目录
CREATE TABLE CMS_CatalogExtend (
  CatalogID INT NOT NULL PRIMARY KEY,
  CatalogIcon VARCHAR(200) NULL,
  IsPublic INT NOT NULL DEFAULT 0,
  CatalogTypeID INT NOT NULL DEFAULT 1,
  Config VARCHAR(500) NULL
);

-- 角色可以录入的栏目
CREATE TABLE CMS_Role_Catalog (
  RoleCatalogID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  RoleID INT NOT NULL,
  CatalogID INT NOT NULL,
  CatalogCode VARCHAR(50) NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  KEY IX_CMS_Role_Catalog_Role (RoleID)
);

-- 文章：Status 0撰写、1提交审核、2审核未通过、3审核通过、4撤销发布、5发布；PostType 1文章、2链接（PostConent为地址）
CREATE TABLE CMS_Post (
  PostID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PostConent LONGTEXT NULL,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  Auditor VARCHAR(50) NULL,
  PostTitle VARCHAR(100) NULL,
  AuditTime DATETIME NULL,
  PublishTime DATETIME NULL,
  publisher VARCHAR(50) NULL,
  BeginTime DATETIME NULL,
  EndTime DATETIME NULL,
  Status INT NOT NULL DEFAULT 0,
  CreatorName VARCHAR(50) NULL,
  AuditorName VARCHAR(50) NULL,
  PublisherName VARCHAR(50) NULL,
  Remark VARCHAR(200) NULL,
  CatalogID INT NOT NULL DEFAULT 0,
  DepartmentID INT NOT NULL DEFAULT 0,
  ImageUrl TEXT NULL,
  Summary TEXT NULL,
  PostType INT NOT NULL DEFAULT 1
);

-- 文章发布到的栏目（包括文章自己的栏目）及其在栏目中的排序（大的在前）
CREATE TABLE CMS_PostCatalog (
  PostID INT NOT NULL,
  CatalogID INT NOT NULL,
  PostOrder INT NOT NULL DEFAULT 0,
  Creator VARCHAR(50) NULL,
  CreateTime DATETIME NULL,
  PRIMARY KEY (PostID, CatalogID),
  KEY IX_CMS_PostCatalog_Catalog (CatalogID)
);

-- 文章状态、文章类型字典（DictionaryLogic.GetDictionary(DictionaryEnums.CMS_Post_Status / CMS_Post_Type)）
CREATE TABLE CMS_Post_Status (
  StatusCode INT NOT NULL PRIMARY KEY,
  StatusName VARCHAR(50) NOT NULL
);

CREATE TABLE CMS_Post_Type (
  PostTypeNO INT NOT NULL PRIMARY KEY,
  postTypeName VARCHAR(50) NOT NULL
);

DELIMITER ;;

-- CatalogDataAccess (its queries are the code's own SQL over CMS_Catalog)
CREATE PROCEDURE Pr_CMS_Catalog_Add(OUT CatalogID INT, IN CatalogName VARCHAR(50), IN ParentID INT, IN CatalogCode VARCHAR(50),
  IN State SMALLINT, IN Description VARCHAR(100), IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50),
  IN ModifyTime DATETIME, IN OrderNo INT, IN RoleID INT, IN RoleCode VARCHAR(50))
BEGIN
  INSERT INTO CMS_Catalog (CatalogName, ParentID, CatalogCode, State, Description, Creator, CreateTime, Modifier, ModifyTime,
    OrderNO, RoleID, RoleCode)
  VALUES (CatalogName, IFNULL(ParentID, 0), CatalogCode, IFNULL(State, 1), Description, Creator, IFNULL(CreateTime, NOW()),
    Modifier, IFNULL(ModifyTime, NOW()), IFNULL(OrderNo, 0), IFNULL(RoleID, 0), RoleCode);
  SET CatalogID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_CMS_Catalog_Update(IN CatalogName VARCHAR(50), IN ParentID INT, IN CatalogCode VARCHAR(50), IN State SMALLINT,
  IN Description VARCHAR(100), IN Creator VARCHAR(50), IN CreateTime DATETIME, IN Modifier VARCHAR(50), IN ModifyTime DATETIME,
  IN CatalogID INT, IN OrderNo INT, IN RoleID INT, IN RoleCode VARCHAR(50))
BEGIN
  UPDATE CMS_Catalog SET CMS_Catalog.CatalogName = CatalogName, CMS_Catalog.ParentID = IFNULL(ParentID, 0),
    CMS_Catalog.CatalogCode = CatalogCode, CMS_Catalog.State = IFNULL(State, 1), CMS_Catalog.Description = Description,
    CMS_Catalog.Creator = Creator, CMS_Catalog.CreateTime = IFNULL(CreateTime, CMS_Catalog.CreateTime),
    CMS_Catalog.Modifier = Modifier, CMS_Catalog.ModifyTime = IFNULL(ModifyTime, NOW()), CMS_Catalog.OrderNO = IFNULL(OrderNo, 0),
    CMS_Catalog.RoleID = IFNULL(RoleID, 0), CMS_Catalog.RoleCode = RoleCode
  WHERE CMS_Catalog.CatalogID = CatalogID;
END;;

-- 删除栏目连同它的扩展信息、角色授权和文章的发布
CREATE PROCEDURE Pr_CMS_Catalog_Delete(IN CatalogID INT)
BEGIN
  DELETE FROM CMS_CatalogExtend WHERE CMS_CatalogExtend.CatalogID = CatalogID;
  DELETE FROM CMS_Role_Catalog WHERE CMS_Role_Catalog.CatalogID = CatalogID;
  DELETE FROM CMS_PostCatalog WHERE CMS_PostCatalog.CatalogID = CatalogID;
  DELETE FROM CMS_Catalog WHERE CMS_Catalog.CatalogID = CatalogID;
END;;

-- CMS_CatalogExtendDataAccess
CREATE PROCEDURE Pr_CMS_CatalogExtend_Insert(IN CatalogID INT, IN CatalogIcon VARCHAR(200), IN IsPublic INT, IN CatalogTypeID INT,
  IN Config VARCHAR(500))
BEGIN
  INSERT INTO CMS_CatalogExtend (CatalogID, CatalogIcon, IsPublic, CatalogTypeID, Config)
  VALUES (CatalogID, CatalogIcon, IFNULL(IsPublic, 0), IFNULL(CatalogTypeID, 1), Config);
END;;

CREATE PROCEDURE Pr_CMS_CatalogExtend_Update(IN CatalogID INT, IN CatalogIcon VARCHAR(200), IN IsPublic INT, IN CatalogTypeID INT,
  IN Config VARCHAR(500))
BEGIN
  UPDATE CMS_CatalogExtend SET CMS_CatalogExtend.CatalogIcon = CatalogIcon, CMS_CatalogExtend.IsPublic = IFNULL(IsPublic, 0),
    CMS_CatalogExtend.CatalogTypeID = IFNULL(CatalogTypeID, 1), CMS_CatalogExtend.Config = Config
  WHERE CMS_CatalogExtend.CatalogID = CatalogID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogExtend_Delete(IN CatalogID INT)
BEGIN
  DELETE FROM CMS_CatalogExtend WHERE CMS_CatalogExtend.CatalogID = CatalogID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogExtend_GetByPK(IN CatalogID INT)
BEGIN
  SELECT * FROM CMS_CatalogExtend WHERE CMS_CatalogExtend.CatalogID = CatalogID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogExtend_GetAll()
BEGIN
  SELECT * FROM CMS_CatalogExtend ORDER BY CatalogID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogExtend_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('CMS_CatalogExtend', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CatalogID'), Criteria, ReturnValue);
END;;

-- CMS_CatalogTypeDataAccess
CREATE PROCEDURE Pr_CMS_CatalogType_Insert(OUT TypeID INT, IN TypeName VARCHAR(50), IN Description VARCHAR(200))
BEGIN
  INSERT INTO CMS_CatalogType (TypeName, Description) VALUES (TypeName, Description);
  SET TypeID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_CMS_CatalogType_Update(IN TypeID INT, IN TypeName VARCHAR(50), IN Description VARCHAR(200))
BEGIN
  UPDATE CMS_CatalogType SET CMS_CatalogType.TypeName = TypeName, CMS_CatalogType.Description = Description
  WHERE CMS_CatalogType.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogType_Delete(IN TypeID INT)
BEGIN
  DELETE FROM CMS_CatalogType WHERE CMS_CatalogType.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogType_GetByPK(IN TypeID INT)
BEGIN
  SELECT * FROM CMS_CatalogType WHERE CMS_CatalogType.TypeID = TypeID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogType_GetAll()
BEGIN
  SELECT * FROM CMS_CatalogType ORDER BY TypeID;
END;;

CREATE PROCEDURE Pr_CMS_CatalogType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('CMS_CatalogType', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'TypeID'), Criteria, ReturnValue);
END;;

-- RoleCatalogDataAccess (its queries are the code's own SQL over CMS_Role_Catalog)
CREATE PROCEDURE Pr_CMS_Role_Catalog_Insert(OUT RoleCatalogID INT, IN RoleID INT, IN CatalogID INT, IN CatalogCode VARCHAR(50),
  IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  INSERT INTO CMS_Role_Catalog (RoleID, CatalogID, CatalogCode, Creator, CreateTime)
  VALUES (RoleID, CatalogID, CatalogCode, Creator, IFNULL(CreateTime, NOW()));
  SET RoleCatalogID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_CMS_Role_Catalog_Update(IN RoleCatalogID INT, IN RoleID INT, IN CatalogID INT, IN CatalogCode VARCHAR(50),
  IN Creator VARCHAR(50), IN CreateTime DATETIME)
BEGIN
  UPDATE CMS_Role_Catalog SET CMS_Role_Catalog.RoleID = RoleID, CMS_Role_Catalog.CatalogID = CatalogID,
    CMS_Role_Catalog.CatalogCode = CatalogCode, CMS_Role_Catalog.Creator = Creator, CMS_Role_Catalog.CreateTime = CreateTime
  WHERE CMS_Role_Catalog.RoleCatalogID = RoleCatalogID;
END;;

CREATE PROCEDURE Pr_CMS_Role_Catalog_Delete(IN RoleCatalogID INT)
BEGIN
  DELETE FROM CMS_Role_Catalog WHERE CMS_Role_Catalog.RoleCatalogID = RoleCatalogID;
END;;

-- PostDataAccess
CREATE PROCEDURE Pr_CMS_Post_Insert(OUT PostID INT, IN PostConent LONGTEXT, IN Creator VARCHAR(50), IN PostTitle VARCHAR(100),
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Status INT, IN CreatorName VARCHAR(50), IN CatalogID INT, IN DepartmentID INT,
  IN ImageUrl TEXT, IN Summary TEXT, IN PostType INT)
BEGIN
  INSERT INTO CMS_Post (PostConent, Creator, CreateTime, PostTitle, BeginTime, EndTime, Status, CreatorName, CatalogID,
    DepartmentID, ImageUrl, Summary, PostType)
  VALUES (PostConent, Creator, NOW(), PostTitle, BeginTime, EndTime, IFNULL(Status, 0), CreatorName, IFNULL(CatalogID, 0),
    IFNULL(DepartmentID, 0), ImageUrl, Summary, IFNULL(PostType, 1));
  SET PostID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_CMS_Post_Update(IN PostID INT, IN PostConent LONGTEXT, IN Creator VARCHAR(50), IN PostTitle VARCHAR(100),
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Status INT, IN CreatorName VARCHAR(50), IN CatalogID INT, IN DepartmentID INT,
  IN ImageUrl TEXT, IN Summary TEXT, IN PostType INT)
BEGIN
  UPDATE CMS_Post SET CMS_Post.PostConent = PostConent, CMS_Post.Creator = Creator, CMS_Post.PostTitle = PostTitle,
    CMS_Post.BeginTime = BeginTime, CMS_Post.EndTime = EndTime, CMS_Post.Status = IFNULL(Status, 0),
    CMS_Post.CreatorName = CreatorName, CMS_Post.CatalogID = IFNULL(CatalogID, 0), CMS_Post.DepartmentID = IFNULL(DepartmentID, 0),
    CMS_Post.ImageUrl = ImageUrl, CMS_Post.Summary = Summary, CMS_Post.PostType = IFNULL(PostType, 1)
  WHERE CMS_Post.PostID = PostID;
END;;

-- 删除文章连同它在各栏目的发布
CREATE PROCEDURE Pr_CMS_Post_Delete(IN PostID INT)
BEGIN
  DELETE FROM CMS_PostCatalog WHERE CMS_PostCatalog.PostID = PostID;
  DELETE FROM CMS_Post WHERE CMS_Post.PostID = PostID;
END;;

CREATE PROCEDURE Pr_CMS_Post_Audit(IN PostID INT, IN Status INT, IN Auditor VARCHAR(50), IN AuditorName VARCHAR(50), IN Remark VARCHAR(200))
BEGIN
  UPDATE CMS_Post SET CMS_Post.Status = Status, CMS_Post.Auditor = Auditor, CMS_Post.AuditorName = AuditorName,
    CMS_Post.Remark = Remark, CMS_Post.AuditTime = NOW()
  WHERE CMS_Post.PostID = PostID;
END;;

CREATE PROCEDURE Pr_CMS_Post_Publish(IN PostID INT, IN Status INT, IN publisher VARCHAR(50), IN PublisherName VARCHAR(50))
BEGIN
  UPDATE CMS_Post SET CMS_Post.Status = Status, CMS_Post.publisher = publisher, CMS_Post.PublisherName = PublisherName,
    CMS_Post.PublishTime = NOW()
  WHERE CMS_Post.PostID = PostID;
END;;

CREATE PROCEDURE Pr_CMS_Post_GetByID(IN PostID INT)
BEGIN
  SELECT * FROM CMS_Post WHERE CMS_Post.PostID = PostID;
END;;

-- 文章在自己栏目中的排序（没有时为其他栏目中的）
CREATE PROCEDURE Pr_CMS_Post_GetPostOrder(IN PostID INT)
BEGIN
  SELECT pc.PostOrder FROM CMS_PostCatalog pc INNER JOIN CMS_Post p ON p.PostID = pc.PostID
  WHERE pc.PostID = PostID
  ORDER BY pc.CatalogID = p.CatalogID DESC, pc.CatalogID
  LIMIT 1;
END;;

-- 文章在一个栏目中的排序
CREATE PROCEDURE Pr_CMS_Post_UpdateOrder(IN PostID INT, IN CatalogID INT, IN PostOrder INT)
BEGIN
  UPDATE CMS_PostCatalog SET CMS_PostCatalog.PostOrder = PostOrder
  WHERE CMS_PostCatalog.PostID = PostID AND CMS_PostCatalog.CatalogID = CatalogID;
END;;

-- 文章在其他栏目（CatalogID以外）中的排序
CREATE PROCEDURE Pr_CMS_Post_UpdateOtherOrder(IN PostID INT, IN CatalogID INT, IN PostOrder INT)
BEGIN
  UPDATE CMS_PostCatalog SET CMS_PostCatalog.PostOrder = PostOrder
  WHERE CMS_PostCatalog.PostID = PostID AND CMS_PostCatalog.CatalogID <> CatalogID;
END;;

-- 把文章发布到CatalogIDs（逗号分隔）中的栏目，不在其中的栏目撤下；各栏目中的排序为PostOrder
CREATE PROCEDURE Pr_CMS_PostCatalogPublish(IN PostID INT, IN CatalogIDs TEXT, IN Creator VARCHAR(50), IN PostOrder INT)
BEGIN
  DECLARE rest TEXT DEFAULT CONCAT(REPLACE(IFNULL(CatalogIDs, ''), ' ', ''), ',');
  DECLARE item VARCHAR(20);
  DELETE FROM CMS_PostCatalog WHERE CMS_PostCatalog.PostID = PostID
    AND FIND_IN_SET(CMS_PostCatalog.CatalogID, REPLACE(IFNULL(CatalogIDs, ''), ' ', '')) = 0;
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ',', 1);
    SET rest = SUBSTRING(rest, LENGTH(item) + 2);
    IF item <> '' THEN
      INSERT INTO CMS_PostCatalog (PostID, CatalogID, PostOrder, Creator, CreateTime)
      VALUES (PostID, CAST(item AS INT), IFNULL(PostOrder, 0), Creator, NOW())
      ON DUPLICATE KEY UPDATE PostOrder = IFNULL(PostOrder, 0);
    END IF;
  END WHILE;
END;;

-- 文章发布到的栏目
CREATE PROCEDURE Pr_CMS_PostCatalogList(IN PostID INT)
BEGIN
  SELECT pc.PostID, pc.CatalogID, c.CatalogName, pc.PostOrder, pc.Creator, pc.CreateTime
  FROM CMS_PostCatalog pc LEFT JOIN CMS_Catalog c ON c.CatalogID = pc.CatalogID
  WHERE pc.PostID = PostID
  ORDER BY pc.CatalogID;
END;;

-- 一个栏目的文章（分页，pageIndex从1起）：Status为-1时不限，DepartmentID为0时不限；时间为文章开始
-- 时间的范围；排序大的、新的在前
CREATE PROCEDURE Pr_CMS_PostList(IN BeginTime DATETIME, IN EndTime DATETIME, IN Status INT, IN pageIndex INT, IN pageSize INT,
  IN CatalogID INT, IN DepartmentID INT, OUT ReturnValue INT)
BEGIN
  DECLARE skipRows INT DEFAULT (GREATEST(IFNULL(pageIndex, 1), 1) - 1) * GREATEST(IFNULL(pageSize, 0), 0);
  DECLARE takeRows INT DEFAULT IF(IFNULL(pageSize, 0) <= 0, 2147483647, pageSize);
  SELECT COUNT(*) INTO ReturnValue
  FROM CMS_PostCatalog pc INNER JOIN CMS_Post p ON p.PostID = pc.PostID
  WHERE pc.CatalogID = CatalogID AND (IFNULL(Status, -1) < 0 OR p.Status = Status)
    AND (IFNULL(DepartmentID, 0) = 0 OR p.DepartmentID = DepartmentID)
    AND (BeginTime IS NULL OR IFNULL(p.BeginTime, p.CreateTime) >= BeginTime)
    AND (EndTime IS NULL OR IFNULL(p.BeginTime, p.CreateTime) <= EndTime);
  SELECT p.PostID, p.PostTitle, p.PostConent, p.Summary, p.ImageUrl, p.PostType, p.Status, s.StatusName, p.Creator, p.CreatorName,
    p.CreateTime, p.BeginTime, p.EndTime, p.PublishTime, p.PublisherName, p.AuditorName, p.Remark, p.DepartmentID,
    pc.CatalogID, pc.PostOrder
  FROM CMS_PostCatalog pc INNER JOIN CMS_Post p ON p.PostID = pc.PostID
    LEFT JOIN CMS_Post_Status s ON s.StatusCode = p.Status
  WHERE pc.CatalogID = CatalogID AND (IFNULL(Status, -1) < 0 OR p.Status = Status)
    AND (IFNULL(DepartmentID, 0) = 0 OR p.DepartmentID = DepartmentID)
    AND (BeginTime IS NULL OR IFNULL(p.BeginTime, p.CreateTime) >= BeginTime)
    AND (EndTime IS NULL OR IFNULL(p.BeginTime, p.CreateTime) <= EndTime)
  ORDER BY pc.PostOrder DESC, p.CreateTime DESC, p.PostID DESC
  LIMIT skipRows, takeRows;
END;;

DELIMITER ;
