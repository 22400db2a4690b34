-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/ArticlePublish: the articles
-- (bulletins C01, learning data C02) that teachers write and send to courses and learning
-- centres, their columns and types, the comment items and levels, and the students' comments,
-- clicks and feedback.

-- 信息栏目：C01课程公告，C02学习资料
CREATE TABLE tb_e_ArticleColumns (
  ColumnCode VARCHAR(6) NOT NULL PRIMARY KEY,
  ColumnName VARCHAR(200) NULL,
  IsComment INT NOT NULL DEFAULT 0,
  IsPlay INT NOT NULL DEFAULT 1,
  DisplayOrder INT NOT NULL DEFAULT 0,
  IsCheck INT NOT NULL DEFAULT 0,
  Remark VARCHAR(200) NULL,
  CreateMan VARCHAR(20) NULL,
  CreateTime DATETIME NULL
);

-- 信息栏目字典（DictionaryLogic.GetDictionary("vw_ArticleColumns")）
CREATE VIEW vw_ArticleColumns AS
  SELECT ColumnCode, ColumnName, DisplayOrder FROM tb_e_ArticleColumns WHERE IsPlay = 1;

-- 资料类型（C02栏目的文章）；公告的资料类型为-1
CREATE TABLE tb_b_ArticleType (
  ArticleTypeID INT NOT NULL PRIMARY KEY,
  ArticleTypeName VARCHAR(50) NOT NULL
);

-- 资料类型字典（DictionaryLogic.GetDictionary("vw_ArticleType")）
CREATE VIEW vw_ArticleType AS SELECT ArticleTypeID, ArticleTypeName FROM tb_b_ArticleType;

-- 评价项及其等级
CREATE TABLE tb_e_CommentItem (
  CommentItemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CommentItemName VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  CommentItemType INT NOT NULL DEFAULT 0
);

CREATE TABLE tb_e_InfoLevel (
  LevelCode VARCHAR(10) NOT NULL PRIMARY KEY,
  CommentItemID INT NOT NULL,
  LevelName VARCHAR(100) NULL,
  LevelScore INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_InfoLevel_Item (CommentItemID)
);

-- 文章：IsOpen 0新建、1发布、2关闭；IsComment 1可评论；InfoLevel 1普通、2重要
CREATE TABLE tb_e_Info (
  ArticleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CommentItemID INT NULL,
  MainHead VARCHAR(100) NULL,
  SubHead VARCHAR(100) NULL,
  Brief VARCHAR(200) NULL,
  KeyValue VARCHAR(100) NULL,
  Original VARCHAR(100) NULL,
  Author VARCHAR(50) NULL,
  IsTop INT NOT NULL DEFAULT 0,
  ColumnCode VARCHAR(6) NULL,
  InfoLevel INT NOT NULL DEFAULT 1,
  CreateMan VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  UpdateMan VARCHAR(20) NULL,
  UpdateTime DATETIME NULL,
  CheckMan VARCHAR(20) NULL,
  CheckTime DATETIME NULL,
  ConfirmFlag INT NOT NULL DEFAULT 0,
  BeginDate DATETIME NULL,
  EndDate DATETIME NULL,
  IsOpen INT NOT NULL DEFAULT 0,
  IsComment INT NOT NULL DEFAULT 0,
  ArticleContent LONGTEXT NULL,
  Category VARCHAR(20) NULL,
  Chapter VARCHAR(20) NULL,
  Section VARCHAR(20) NULL,
  DeleteDays INT NOT NULL DEFAULT 0,
  ArticleTypeID INT NOT NULL DEFAULT -1,
  KEY IX_tb_e_Info_Column (ColumnCode, IsOpen)
);

-- 文章的发送对象（课程）
CREATE TABLE tb_r_SendObject (
  SentObjectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ArticleID INT NOT NULL,
  CourseID INT NOT NULL,
  KEY IX_tb_r_SendObject_Article (ArticleID),
  KEY IX_tb_r_SendObject_Course (CourseID)
);

-- 文章的发送对象（学习中心）
CREATE TABLE gp_e_SendObject_LCenter (
  SendObjectID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ArticleID INT NOT NULL,
  LcenterCode VARCHAR(10) NULL,
  CreateTime DATETIME NULL,
  KEY IX_gp_e_SendObject_LCenter_Article (ArticleID)
);

-- 评论：UserID为tb_e_UserInfo.UserID，UserType为UserTypeEnum的名称
CREATE TABLE tb_e_Comments (
  CommentID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  CommentConent VARCHAR(2000) NULL,
  LevelCode VARCHAR(10) NULL,
  SendObjectID INT NOT NULL,
  CreateTime DATETIME NULL,
  UserType VARCHAR(10) NULL,
  KEY IX_tb_e_Comments_SendObject (SendObjectID)
);

-- 阅读记录
CREATE TABLE tb_r_InfoClickRecord (
  ArticleClickID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  SentObjectID INT NOT NULL,
  CreateTime DATETIME NULL,
  UserType VARCHAR(10) NULL,
  KEY IX_tb_r_InfoClickRecord_SendObject (SentObjectID)
);

-- 反馈：CreateMan为登录名
CREATE TABLE tb_r_InfoFeedBack (
  FeedBackID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Proposal VARCHAR(2000) NULL,
  CreateTime DATETIME NULL,
  CreateMan VARCHAR(20) NULL,
  SendObjectID INT NOT NULL,
  KEY IX_tb_r_InfoFeedBack_SendObject (SendObjectID)
);

-- 教师在学习中心的任课安排
CREATE TABLE tb_r_TeacherCourseArrange (
  ArrangeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TeacherID INT NOT NULL,
  CourseID INT NOT NULL,
  LCenterCode VARCHAR(10) NULL
);

DELIMITER ;;

-- Tb_e_ArticleColumnsDataAccess
CREATE PROCEDURE Pr_tb_e_ArticleColumns_Insert(IN ColumnCode VARCHAR(6), IN ColumnName VARCHAR(200), IN IsComment INT,
  IN IsPlay INT, IN DisplayOrder INT, IN IsCheck INT, IN Remark VARCHAR(200), IN CreateMan VARCHAR(20), IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_e_ArticleColumns (ColumnCode, ColumnName, IsComment, IsPlay, DisplayOrder, IsCheck, Remark, CreateMan, CreateTime)
  VALUES (ColumnCode, ColumnName, IsComment, IsPlay, DisplayOrder, IsCheck, Remark, CreateMan, CreateTime);
END;;

CREATE PROCEDURE Pr_tb_e_ArticleColumns_Update(IN ColumnCode VARCHAR(6), IN ColumnName VARCHAR(200), IN IsComment INT,
  IN IsPlay INT, IN DisplayOrder INT, IN IsCheck INT, IN Remark VARCHAR(200), IN CreateMan VARCHAR(20), IN CreateTime DATETIME)
BEGIN
  UPDATE tb_e_ArticleColumns SET tb_e_ArticleColumns.ColumnName = ColumnName, tb_e_ArticleColumns.IsComment = IsComment, tb_e_ArticleColumns.IsPlay = IsPlay,
    tb_e_ArticleColumns.DisplayOrder = DisplayOrder, tb_e_ArticleColumns.IsCheck = IsCheck, tb_e_ArticleColumns.Remark = Remark, tb_e_ArticleColumns.CreateMan = CreateMan, tb_e_ArticleColumns.CreateTime = CreateTime
  WHERE tb_e_ArticleColumns.ColumnCode = ColumnCode;
END;;

CREATE PROCEDURE Pr_tb_e_ArticleColumns_Delete(IN ColumnCode VARCHAR(6))
BEGIN
  DELETE FROM tb_e_ArticleColumns WHERE tb_e_ArticleColumns.ColumnCode = ColumnCode;
END;;

CREATE PROCEDURE Pr_tb_e_ArticleColumns_GetByPK(IN ColumnCode VARCHAR(6))
BEGIN
  SELECT * FROM tb_e_ArticleColumns WHERE tb_e_ArticleColumns.ColumnCode = ColumnCode;
END;;

CREATE PROCEDURE Pr_tb_e_ArticleColumns_GetAll()
BEGIN
  SELECT * FROM tb_e_ArticleColumns ORDER BY DisplayOrder, ColumnCode;
END;;

CREATE PROCEDURE Pr_tb_e_ArticleColumns_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_ArticleColumns', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'DisplayOrder, ColumnCode'), Criteria, ReturnValue);
END;;

-- Tb_e_CommentItemDataAccess
CREATE PROCEDURE Pr_tb_e_CommentItem_Insert(OUT CommentItemID INT, IN CommentItemName VARCHAR(200), IN Status INT, IN CommentItemType INT)
BEGIN
  INSERT INTO tb_e_CommentItem (CommentItemName, Status, CommentItemType) VALUES (CommentItemName, Status, CommentItemType);
  SET CommentItemID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_CommentItem_Update(IN CommentItemID INT, IN CommentItemName VARCHAR(200), IN Status INT, IN CommentItemType INT)
BEGIN
  UPDATE tb_e_CommentItem SET tb_e_CommentItem.CommentItemName = CommentItemName, tb_e_CommentItem.Status = Status, tb_e_CommentItem.CommentItemType = CommentItemType
  WHERE tb_e_CommentItem.CommentItemID = CommentItemID;
END;;

-- 删除评价项及其等级
CREATE PROCEDURE Pr_tb_e_CommentItem_Delete(IN CommentItemID INT)
BEGIN
  DELETE FROM tb_e_InfoLevel WHERE tb_e_InfoLevel.CommentItemID = CommentItemID;
  DELETE FROM tb_e_CommentItem WHERE tb_e_CommentItem.CommentItemID = CommentItemID;
END;;

CREATE PROCEDURE Pr_tb_e_CommentItem_GetByPK(IN CommentItemID INT)
BEGIN
  SELECT * FROM tb_e_CommentItem WHERE tb_e_CommentItem.CommentItemID = CommentItemID;
END;;

-- 资讯发布页的评价项：只列启用的
CREATE PROCEDURE Pr_tb_e_CommentItem_GetAll()
BEGIN
  SELECT * FROM tb_e_CommentItem WHERE Status = 1 ORDER BY CommentItemID;
END;;

CREATE PROCEDURE Pr_tb_e_CommentItem_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_CommentItem', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CommentItemID'), Criteria, ReturnValue);
END;;

-- Tb_e_InfoLevelDataAccess
CREATE PROCEDURE Pr_tb_e_InfoLevel_Insert(IN LevelCode VARCHAR(10), IN CommentItemID INT, IN LevelName VARCHAR(100), IN LevelScore INT)
BEGIN
  INSERT INTO tb_e_InfoLevel (LevelCode, CommentItemID, LevelName, LevelScore) VALUES (LevelCode, CommentItemID, LevelName, LevelScore);
END;;

CREATE PROCEDURE Pr_tb_e_InfoLevel_Update(IN LevelCode VARCHAR(10), IN CommentItemID INT, IN LevelName VARCHAR(100), IN LevelScore INT)
BEGIN
  UPDATE tb_e_InfoLevel SET tb_e_InfoLevel.CommentItemID = CommentItemID, tb_e_InfoLevel.LevelName = LevelName, tb_e_InfoLevel.LevelScore = LevelScore
  WHERE tb_e_InfoLevel.LevelCode = LevelCode;
END;;

CREATE PROCEDURE Pr_tb_e_InfoLevel_Delete(IN LevelCode VARCHAR(10))
BEGIN
  DELETE FROM tb_e_InfoLevel WHERE tb_e_InfoLevel.LevelCode = LevelCode;
END;;

CREATE PROCEDURE Pr_tb_e_InfoLevel_GetByPK(IN LevelCode VARCHAR(10))
BEGIN
  SELECT * FROM tb_e_InfoLevel WHERE tb_e_InfoLevel.LevelCode = LevelCode;
END;;

CREATE PROCEDURE Pr_tb_e_InfoLevel_GetAll()
BEGIN
  SELECT * FROM tb_e_InfoLevel ORDER BY CommentItemID, LevelScore DESC;
END;;

CREATE PROCEDURE Pr_tb_e_InfoLevel_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_InfoLevel', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CommentItemID, LevelCode'), Criteria, ReturnValue);
END;;

-- Tb_e_InfoDataAccess
CREATE PROCEDURE Pr_tb_e_Info_Insert(OUT ArticleID INT, IN CommentItemID INT, IN MainHead VARCHAR(100), IN SubHead VARCHAR(100),
  IN Brief VARCHAR(200), IN KeyValue VARCHAR(100), IN Original VARCHAR(100), IN Author VARCHAR(50), IN IsTop INT,
  IN ColumnCode VARCHAR(6), IN InfoLevel INT, IN CreateMan VARCHAR(20), IN CreateTime DATETIME, IN UpdateMan VARCHAR(20),
  IN UpdateTime DATETIME, IN CheckMan VARCHAR(20), IN CheckTime DATETIME, IN ConfirmFlag INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN IsOpen INT, IN IsComment INT, IN ArticleContent LONGTEXT, IN Category VARCHAR(20),
  IN Chapter VARCHAR(20), IN Section VARCHAR(20), IN DeleteDays INT, IN ArticleTypeID INT)
BEGIN
  INSERT INTO tb_e_Info (CommentItemID, MainHead, SubHead, Brief, KeyValue, Original, Author, IsTop, ColumnCode, InfoLevel,
    CreateMan, CreateTime, UpdateMan, UpdateTime, CheckMan, CheckTime, ConfirmFlag, BeginDate, EndDate, IsOpen, IsComment,
    ArticleContent, Category, Chapter, Section, DeleteDays, ArticleTypeID)
  VALUES (CommentItemID, MainHead, SubHead, Brief, KeyValue, Original, Author, IsTop, ColumnCode, InfoLevel,
    CreateMan, CreateTime, UpdateMan, UpdateTime, CheckMan, CheckTime, ConfirmFlag, BeginDate, EndDate, IsOpen, IsComment,
    ArticleContent, Category, Chapter, Section, DeleteDays, ArticleTypeID);
  SET ArticleID = LAST_INSERT_ID();
END;;

-- 从课程发布：文章连同发往该课程的发送对象
CREATE PROCEDURE Pr_tb_e_Info_Object_Insert(OUT ArticleID INT, IN CommentItemID INT, IN MainHead VARCHAR(100), IN SubHead VARCHAR(100),
  IN Brief VARCHAR(200), IN KeyValue VARCHAR(100), IN Original VARCHAR(100), IN Author VARCHAR(50), IN IsTop INT,
  IN ColumnCode VARCHAR(6), IN InfoLevel INT, IN CreateMan VARCHAR(20), IN CreateTime DATETIME, IN UpdateMan VARCHAR(20),
  IN UpdateTime DATETIME, IN CheckMan VARCHAR(20), IN CheckTime DATETIME, IN ConfirmFlag INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN IsOpen INT, IN IsComment INT, IN ArticleContent LONGTEXT, IN Category VARCHAR(20),
  IN Chapter VARCHAR(20), IN Section VARCHAR(20), IN DeleteDays INT, IN CourseID INT, IN ArticleTypeID INT)
BEGIN
  CALL Pr_tb_e_Info_Insert(ArticleID, CommentItemID, MainHead, SubHead, Brief, KeyValue, Original, Author, IsTop, ColumnCode,
    InfoLevel, CreateMan, CreateTime, UpdateMan, UpdateTime, CheckMan, CheckTime, ConfirmFlag, BeginDate, EndDate, IsOpen,
    IsComment, ArticleContent, Category, Chapter, Section, DeleteDays, ArticleTypeID);
  INSERT INTO tb_r_SendObject (ArticleID, CourseID) VALUES (ArticleID, CourseID);
END;;

CREATE PROCEDURE Pr_tb_e_Info_Update(IN ArticleID INT, IN CommentItemID INT, IN MainHead VARCHAR(100), IN SubHead VARCHAR(100),
  IN Brief VARCHAR(200), IN KeyValue VARCHAR(100), IN Original VARCHAR(100), IN Author VARCHAR(50), IN IsTop INT,
  IN ColumnCode VARCHAR(6), IN InfoLevel INT, IN CreateMan VARCHAR(20), IN CreateTime DATETIME, IN UpdateMan VARCHAR(20),
  IN UpdateTime DATETIME, IN CheckMan VARCHAR(20), IN CheckTime DATETIME, IN ConfirmFlag INT, IN BeginDate DATETIME,
  IN EndDate DATETIME, IN IsOpen INT, IN IsComment INT, IN ArticleContent LONGTEXT, IN Category VARCHAR(20),
  IN Chapter VARCHAR(20), IN Section VARCHAR(20), IN DeleteDays INT, IN ArticleTypeID INT)
BEGIN
  UPDATE tb_e_Info SET tb_e_Info.CommentItemID = NULLIF(CommentItemID, 0), tb_e_Info.MainHead = MainHead, tb_e_Info.SubHead = SubHead, tb_e_Info.Brief = Brief,
    tb_e_Info.KeyValue = KeyValue, tb_e_Info.Original = Original, tb_e_Info.Author = Author, tb_e_Info.IsTop = IsTop, tb_e_Info.ColumnCode = ColumnCode,
    tb_e_Info.InfoLevel = InfoLevel, tb_e_Info.CreateMan = CreateMan, tb_e_Info.CreateTime = CreateTime, tb_e_Info.UpdateMan = UpdateMan,
    tb_e_Info.UpdateTime = UpdateTime, tb_e_Info.CheckMan = CheckMan, tb_e_Info.CheckTime = CheckTime, tb_e_Info.ConfirmFlag = ConfirmFlag,
    tb_e_Info.BeginDate = BeginDate, tb_e_Info.EndDate = EndDate, tb_e_Info.IsOpen = IsOpen, tb_e_Info.IsComment = IsComment,
    tb_e_Info.ArticleContent = ArticleContent, tb_e_Info.Category = Category, tb_e_Info.Chapter = Chapter, tb_e_Info.Section = Section,
    tb_e_Info.DeleteDays = DeleteDays, tb_e_Info.ArticleTypeID = ArticleTypeID
  WHERE tb_e_Info.ArticleID = ArticleID;
END;;

-- 删除文章连同它的发送对象
CREATE PROCEDURE Pr_tb_e_Info_Delete(IN ArticleID INT)
BEGIN
  DELETE FROM tb_r_SendObject WHERE tb_r_SendObject.ArticleID = ArticleID;
  DELETE FROM gp_e_SendObject_LCenter WHERE gp_e_SendObject_LCenter.ArticleID = ArticleID;
  DELETE FROM tb_e_Info WHERE tb_e_Info.ArticleID = ArticleID;
END;;

CREATE PROCEDURE Pr_tb_e_Info_GetByPK(IN ArticleID INT)
BEGIN
  SELECT * FROM tb_e_Info WHERE tb_e_Info.ArticleID = ArticleID;
END;;

CREATE PROCEDURE Pr_tb_e_Info_GetAll()
BEGIN
  SELECT * FROM tb_e_Info ORDER BY ArticleID DESC;
END;;

CREATE PROCEDURE Pr_tb_e_Info_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_Info', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'ArticleID DESC'), Criteria, ReturnValue);
END;;

-- Tb_r_SendObjectDataAccess
CREATE PROCEDURE Pr_tb_r_SendObject_Insert(OUT SentObjectID INT, IN ArticleID INT, IN CourseID INT)
BEGIN
  INSERT INTO tb_r_SendObject (ArticleID, CourseID) VALUES (ArticleID, CourseID);
  SET SentObjectID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_SendObject_Update(IN SentObjectID INT, IN ArticleID INT, IN CourseID INT)
BEGIN
  UPDATE tb_r_SendObject SET tb_r_SendObject.ArticleID = ArticleID, tb_r_SendObject.CourseID = CourseID WHERE tb_r_SendObject.SentObjectID = SentObjectID;
END;;

CREATE PROCEDURE Pr_tb_r_SendObject_Delete(IN SentObjectID INT)
BEGIN
  DELETE FROM tb_r_SendObject WHERE tb_r_SendObject.SentObjectID = SentObjectID;
END;;

CREATE PROCEDURE Pr_tb_r_SendObject_GetByPK(IN SentObjectID INT)
BEGIN
  SELECT * FROM tb_r_SendObject WHERE tb_r_SendObject.SentObjectID = SentObjectID;
END;;

CREATE PROCEDURE Pr_tb_r_SendObject_GetAll()
BEGIN
  SELECT * FROM tb_r_SendObject ORDER BY SentObjectID;
END;;

CREATE PROCEDURE Pr_tb_r_SendObject_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_SendObject', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'SentObjectID'), Criteria, ReturnValue);
END;;

-- Tb_e_CommentsDataAccess
CREATE PROCEDURE Pr_tb_e_Comments_Insert(OUT CommentID INT, IN UserID INT, IN CommentConent VARCHAR(2000), IN LevelCode VARCHAR(10),
  IN SendObjectID INT, IN CreateTime DATETIME, IN UserType VARCHAR(10))
BEGIN
  INSERT INTO tb_e_Comments (UserID, CommentConent, LevelCode, SendObjectID, CreateTime, UserType)
  VALUES (UserID, CommentConent, LevelCode, SendObjectID, CreateTime, UserType);
  SET CommentID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Comments_Update(IN CommentID INT, IN UserID INT, IN CommentConent VARCHAR(2000), IN LevelCode VARCHAR(10),
  IN SendObjectID INT, IN CreateTime DATETIME)
BEGIN
  UPDATE tb_e_Comments SET tb_e_Comments.UserID = UserID, tb_e_Comments.CommentConent = CommentConent, tb_e_Comments.LevelCode = LevelCode,
    tb_e_Comments.SendObjectID = SendObjectID, tb_e_Comments.CreateTime = CreateTime
  WHERE tb_e_Comments.CommentID = CommentID;
END;;

CREATE PROCEDURE Pr_tb_e_Comments_Delete(IN CommentID INT)
BEGIN
  DELETE FROM tb_e_Comments WHERE tb_e_Comments.CommentID = CommentID;
END;;

CREATE PROCEDURE Pr_tb_e_Comments_GetByPK(IN CommentID INT)
BEGIN
  SELECT * FROM tb_e_Comments WHERE tb_e_Comments.CommentID = CommentID;
END;;

CREATE PROCEDURE Pr_tb_e_Comments_GetAll()
BEGIN
  SELECT * FROM tb_e_Comments ORDER BY CommentID;
END;;

CREATE PROCEDURE Pr_tb_e_Comments_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_Comments', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CommentID'), Criteria, ReturnValue);
END;;

-- Tb_r_InfoClickRecordDataAccess
CREATE PROCEDURE Pr_tb_r_InfoClickRecord_Insert(OUT ArticleClickID INT, IN UserID INT, IN SentObjectID INT, IN CreateTime DATETIME,
  IN UserType VARCHAR(10))
BEGIN
  INSERT INTO tb_r_InfoClickRecord (UserID, SentObjectID, CreateTime, UserType) VALUES (UserID, SentObjectID, CreateTime, UserType);
  SET ArticleClickID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_InfoClickRecord_Update(IN ArticleClickID INT, IN UserID INT, IN SentObjectID INT, IN CreateTime DATETIME)
BEGIN
  UPDATE tb_r_InfoClickRecord SET tb_r_InfoClickRecord.UserID = UserID, tb_r_InfoClickRecord.SentObjectID = SentObjectID, tb_r_InfoClickRecord.CreateTime = CreateTime
  WHERE tb_r_InfoClickRecord.ArticleClickID = ArticleClickID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoClickRecord_Delete(IN ArticleClickID INT)
BEGIN
  DELETE FROM tb_r_InfoClickRecord WHERE tb_r_InfoClickRecord.ArticleClickID = ArticleClickID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoClickRecord_GetByPK(IN ArticleClickID INT)
BEGIN
  SELECT * FROM tb_r_InfoClickRecord WHERE tb_r_InfoClickRecord.ArticleClickID = ArticleClickID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoClickRecord_GetAll()
BEGIN
  SELECT * FROM tb_r_InfoClickRecord ORDER BY ArticleClickID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoClickRecord_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_InfoClickRecord', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'ArticleClickID'), Criteria, ReturnValue);
END;;

-- Tb_r_InfoFeedBackDataAccess
CREATE PROCEDURE Pr_tb_r_InfoFeedBack_Insert(OUT FeedBackID INT, IN Proposal VARCHAR(2000), IN CreateTime DATETIME,
  IN CreateMan VARCHAR(20), IN SendObjectID INT)
BEGIN
  INSERT INTO tb_r_InfoFeedBack (Proposal, CreateTime, CreateMan, SendObjectID) VALUES (Proposal, CreateTime, CreateMan, SendObjectID);
  SET FeedBackID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_InfoFeedBack_Update(IN FeedBackID INT, IN Proposal VARCHAR(2000), IN CreateTime DATETIME,
  IN CreateMan VARCHAR(20), IN SendObjectID INT)
BEGIN
  UPDATE tb_r_InfoFeedBack SET tb_r_InfoFeedBack.Proposal = Proposal, tb_r_InfoFeedBack.CreateTime = CreateTime, tb_r_InfoFeedBack.CreateMan = CreateMan,
    tb_r_InfoFeedBack.SendObjectID = SendObjectID
  WHERE tb_r_InfoFeedBack.FeedBackID = FeedBackID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoFeedBack_Delete(IN FeedBackID INT)
BEGIN
  DELETE FROM tb_r_InfoFeedBack WHERE tb_r_InfoFeedBack.FeedBackID = FeedBackID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoFeedBack_GetByPK(IN FeedBackID INT)
BEGIN
  SELECT * FROM tb_r_InfoFeedBack WHERE tb_r_InfoFeedBack.FeedBackID = FeedBackID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoFeedBack_GetAll()
BEGIN
  SELECT * FROM tb_r_InfoFeedBack ORDER BY FeedBackID;
END;;

CREATE PROCEDURE Pr_tb_r_InfoFeedBack_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_InfoFeedBack', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'FeedBackID'), Criteria, ReturnValue);
END;;

-- Tb_r_TeacherCourseArrangeDataAccess
CREATE PROCEDURE Pr_tb_r_TeacherCourseArrange_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_TeacherCourseArrange', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'ArrangeID'), Criteria, ReturnValue);
END;;

-- Gp_e_SendObject_LCenterDataAccess
CREATE PROCEDURE Pr_gp_e_SendObject_LCenter_Insert(OUT SendObjectID INT, IN ArticleID INT, IN LcenterCode VARCHAR(10), IN CreateTime DATETIME)
BEGIN
  INSERT INTO gp_e_SendObject_LCenter (ArticleID, LcenterCode, CreateTime) VALUES (ArticleID, LcenterCode, CreateTime);
  SET SendObjectID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_gp_e_SendObject_LCenter_GetByArticleID(IN ArticleID INT)
BEGIN
  SELECT * FROM gp_e_SendObject_LCenter WHERE gp_e_SendObject_LCenter.ArticleID = ArticleID ORDER BY SendObjectID;
END;;

-- 学习中心的文章列表：发往学习中心（或省：LcenterCode为省代码）的文章，每个学习中心一行，条件同
-- Article_GetArticles
CREATE PROCEDURE Pr_gp_e_SendObject_Lcenter_GetArticles(IN ColumnCode VARCHAR(6), IN MainHead VARCHAR(100),
  IN KeyValue VARCHAR(100), IN BeginDate DATETIME, IN EndDate DATETIME, IN CreateMan VARCHAR(20), IN IsOpen INT,
  IN ArticleTypeID INT)
BEGIN
  SELECT i.*, g.SendObjectID, g.LcenterCode, g.CreateTime AS SendTime
  FROM tb_e_Info i INNER JOIN gp_e_SendObject_LCenter g ON g.ArticleID = i.ArticleID
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (IFNULL(KeyValue, '') = '' OR i.KeyValue LIKE CONCAT('%', KeyValue, '%'))
    AND (BeginDate IS NULL OR i.BeginDate >= BeginDate) AND (EndDate IS NULL OR EndDate < '1800-01-01' OR i.BeginDate <= EndDate)
    AND (IFNULL(CreateMan, '') = '' OR i.CreateMan = CreateMan)
    AND (IsOpen IS NULL OR IsOpen < 0 OR i.IsOpen = IsOpen)
    AND (ArticleTypeID IS NULL OR ArticleTypeID IN (0, 99) OR i.ArticleTypeID = ArticleTypeID)
  ORDER BY i.IsTop DESC, i.CreateTime DESC, g.SendObjectID;
END;;

-- 一个学习中心已发布的文章（分页）：该中心的发送对象先取到临时表，条件和排序再作用于其上
CREATE PROCEDURE Pr_gp_e_SendObject_Lcenter_getArticleByLCenterCode(IN LCenterCode VARCHAR(15), IN ColumnCode VARCHAR(6),
  IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS gp_LCenterSendObjects;
  CREATE TEMPORARY TABLE gp_LCenterSendObjects (SendObjectID INT NOT NULL PRIMARY KEY);
  INSERT INTO gp_LCenterSendObjects (SendObjectID)
    SELECT g.SendObjectID FROM gp_e_SendObject_LCenter g INNER JOIN tb_e_Info i ON i.ArticleID = g.ArticleID
    WHERE i.IsOpen = 1 AND g.LcenterCode = LCenterCode AND (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode);
  CALL Site_PagedList('(SELECT i.*, g.SendObjectID, g.LcenterCode FROM gp_LCenterSendObjects k
    INNER JOIN gp_e_SendObject_LCenter g ON g.SendObjectID = k.SendObjectID INNER JOIN tb_e_Info i ON i.ArticleID = g.ArticleID) paged',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'IsTop DESC, CreateTime DESC'), Criteria, ReturnValue);
  DROP TEMPORARY TABLE gp_LCenterSendObjects;
END;;

-- 发往一个学习中心或所在省（ProvinceCode可为逗号分隔的省代码）的已发布公告或文章（分页）
CREATE PROCEDURE Pr_gp_e_GetBulletinOrArticle(IN ProvinceCode VARCHAR(100), IN LCenterCode VARCHAR(15), IN ColumnCode VARCHAR(6),
  IN StartRowIndex INT, IN MaximumRows INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(DISTINCT i.ArticleID) INTO ReturnValue
  FROM tb_e_Info i INNER JOIN gp_e_SendObject_LCenter g ON g.ArticleID = i.ArticleID
  WHERE i.IsOpen = 1 AND (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (g.LcenterCode = LCenterCode OR FIND_IN_SET(g.LcenterCode, ProvinceCode) > 0);
  SELECT i.ArticleID, i.MainHead, i.SubHead, i.Brief, i.ColumnCode, i.InfoLevel, i.IsTop, i.CreateTime, i.BeginDate, i.EndDate,
    MIN(g.SendObjectID) AS SendObjectID
  FROM tb_e_Info i INNER JOIN gp_e_SendObject_LCenter g ON g.ArticleID = i.ArticleID
  WHERE i.IsOpen = 1 AND (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (g.LcenterCode = LCenterCode OR FIND_IN_SET(g.LcenterCode, ProvinceCode) > 0)
  GROUP BY i.ArticleID
  ORDER BY i.IsTop DESC, i.CreateTime DESC
  LIMIT StartRowIndex, MaximumRows;
END;;

-- 发往一个学习中心或所在省的学习资料（作业）：Classify为资料类型（0全部），IsExcellent为1时只列重要的
CREATE PROCEDURE Pr_gp_e_GetOffLineJob(IN ProvinceCode VARCHAR(100), IN LCenterCode VARCHAR(15), IN Classify INT, IN IsExcellent INT,
  IN StartRowIndex INT, IN MaximumRows INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(DISTINCT i.ArticleID) INTO ReturnValue
  FROM tb_e_Info i INNER JOIN gp_e_SendObject_LCenter g ON g.ArticleID = i.ArticleID
  WHERE i.IsOpen = 1 AND i.ColumnCode = 'C02' AND (IFNULL(Classify, 0) = 0 OR i.ArticleTypeID = Classify)
    AND (IFNULL(IsExcellent, 0) = 0 OR i.InfoLevel = 2)
    AND (g.LcenterCode = LCenterCode OR FIND_IN_SET(g.LcenterCode, ProvinceCode) > 0);
  SELECT i.ArticleID, i.MainHead, i.Brief, i.ArticleTypeID, t.ArticleTypeName, i.InfoLevel, i.CreateTime, i.BeginDate, i.EndDate,
    MIN(g.SendObjectID) AS SendObjectID
  FROM tb_e_Info i INNER JOIN gp_e_SendObject_LCenter g ON g.ArticleID = i.ArticleID
    LEFT JOIN tb_b_ArticleType t ON t.ArticleTypeID = i.ArticleTypeID
  WHERE i.IsOpen = 1 AND i.ColumnCode = 'C02' AND (IFNULL(Classify, 0) = 0 OR i.ArticleTypeID = Classify)
    AND (IFNULL(IsExcellent, 0) = 0 OR i.InfoLevel = 2)
    AND (g.LcenterCode = LCenterCode OR FIND_IN_SET(g.LcenterCode, ProvinceCode) > 0)
  GROUP BY i.ArticleID
  ORDER BY i.CreateTime DESC
  LIMIT StartRowIndex, MaximumRows;
END;;

-- ArticleDataAccess
-- 教师的文章列表：CreateMan为教师的登录名；IsOpen为-1时不限；ArticleTypeID为0或99时不限；
-- 日期为文章开始日期的范围（SqlDateTime.MinValue即不限）
CREATE PROCEDURE Article_GetArticles(IN ColumnCode VARCHAR(6), IN MainHead VARCHAR(100), IN KeyValue VARCHAR(100),
  IN BeginDate DATETIME, IN EndDate DATETIME, IN CreateMan VARCHAR(20), IN IsOpen INT, IN ArticleTypeID INT)
BEGIN
  SELECT i.*, c.ColumnName, t.ArticleTypeName,
    (SELECT COUNT(*) FROM tb_r_SendObject s WHERE s.ArticleID = i.ArticleID) AS SendObjectNum
  FROM tb_e_Info i LEFT JOIN tb_e_ArticleColumns c ON c.ColumnCode = i.ColumnCode
    LEFT JOIN tb_b_ArticleType t ON t.ArticleTypeID = i.ArticleTypeID
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (IFNULL(KeyValue, '') = '' OR i.KeyValue LIKE CONCAT('%', KeyValue, '%'))
    AND (BeginDate IS NULL OR i.BeginDate >= BeginDate) AND (EndDate IS NULL OR EndDate < '1800-01-01' OR i.BeginDate <= EndDate)
    AND (IFNULL(CreateMan, '') = '' OR i.CreateMan = CreateMan)
    AND (IsOpen IS NULL OR IsOpen < 0 OR i.IsOpen = IsOpen)
    AND (ArticleTypeID IS NULL OR ArticleTypeID IN (0, 99) OR i.ArticleTypeID = ArticleTypeID)
  ORDER BY i.IsTop DESC, i.CreateTime DESC;
END;;

-- 设置截止时间的文章列表：UniversityCode不为空时只列发往该校课程的文章
CREATE PROCEDURE Article_GetArticlesDeadLine(IN ColumnCode VARCHAR(6), IN MainHead VARCHAR(100), IN BeginDate DATETIME,
  IN EndDate DATETIME, IN ArticleTypeID INT, IN CreateMan VARCHAR(20), IN UniversityCode VARCHAR(5))
BEGIN
  SELECT i.ArticleID, i.MainHead, i.ColumnCode, i.ArticleTypeID, i.BeginDate, i.EndDate, i.IsOpen, i.CreateMan, i.CreateTime
  FROM tb_e_Info i
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (BeginDate IS NULL OR i.BeginDate >= BeginDate) AND (EndDate IS NULL OR EndDate < '1800-01-01' OR i.BeginDate <= EndDate)
    AND (ArticleTypeID IS NULL OR ArticleTypeID IN (0, 99) OR i.ArticleTypeID = ArticleTypeID)
    AND (IFNULL(CreateMan, '') = '' OR i.CreateMan = CreateMan)
    AND (IFNULL(UniversityCode, '') = '' OR EXISTS (SELECT 1 FROM tb_r_SendObject s INNER JOIN tb_e_Course co ON co.CourseID = s.CourseID
      WHERE s.ArticleID = i.ArticleID AND co.UniversityCode = UniversityCode))
  ORDER BY i.CreateTime DESC;
END;;

-- 批量修改截止时间：ArticleIDList为逗号分隔的文章编号
CREATE PROCEDURE Article_ModDeadLineByIDList(IN ArticleIDList TEXT, IN ModDateEnd DATETIME, IN UpdateMan VARCHAR(50))
BEGIN
  UPDATE tb_e_Info SET tb_e_Info.EndDate = ModDateEnd, tb_e_Info.UpdateMan = LEFT(UpdateMan, 20), tb_e_Info.UpdateTime = NOW()
  WHERE FIND_IN_SET(tb_e_Info.ArticleID, REPLACE(ArticleIDList, ' ', '')) > 0;
END;;

-- 文章统计：每个发送对象（文章发往的课程）一行，带阅读、评论、反馈的数目；TeacherID为该教师任教的
-- 课程；UniversityCode、ColumnCode为空，InfoLevel、courseID、ArticleTypeID为0时不限
CREATE PROCEDURE Article_GetArticlesStatic(IN ColumnCode VARCHAR(6), IN MainHead VARCHAR(100), IN UniversityCode VARCHAR(5),
  IN InfoLevel INT, IN courseID INT, IN BeginDate DATETIME, IN EndDate DATETIME, IN TeacherID INT, IN ArticleTypeID INT)
BEGIN
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, c.ColumnName, co.CourseID, co.CourseName, u.UniversityName,
    i.InfoLevel, i.CheckTime, i.BeginDate, i.EndDate,
    (SELECT COUNT(*) FROM tb_r_InfoClickRecord r WHERE r.SentObjectID = s.SentObjectID) AS ClickNum,
    (SELECT COUNT(DISTINCT r.UserID) FROM tb_r_InfoClickRecord r WHERE r.SentObjectID = s.SentObjectID) AS ReadNum,
    (SELECT COUNT(*) FROM tb_e_Comments m WHERE m.SendObjectID = s.SentObjectID) AS CommentNum,
    (SELECT COUNT(*) FROM tb_r_InfoFeedBack f WHERE f.SendObjectID = s.SentObjectID) AS FeedBackNum
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
    INNER JOIN tb_e_Course co ON co.CourseID = s.CourseID
    LEFT JOIN tb_e_University u ON u.UniversityCode = co.UniversityCode
    LEFT JOIN tb_e_ArticleColumns c ON c.ColumnCode = i.ColumnCode
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (IFNULL(UniversityCode, '') = '' OR co.UniversityCode = UniversityCode)
    AND (IFNULL(InfoLevel, 0) = 0 OR i.InfoLevel = InfoLevel)
    AND (IFNULL(courseID, 0) = 0 OR s.CourseID = courseID)
    AND (BeginDate IS NULL OR i.BeginDate >= BeginDate) AND (EndDate IS NULL OR i.BeginDate <= EndDate)
    AND (IFNULL(TeacherID, 0) = 0 OR s.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherID))
    AND (ArticleTypeID IS NULL OR ArticleTypeID IN (0, 99) OR i.ArticleTypeID = ArticleTypeID)
  ORDER BY i.CreateTime DESC, co.CourseName;
END;;

-- 文章统计（分页）：BeginDate、EndDate为日期文本（yyyy-MM-dd，或服务器文化的月/日/年），空为不限
CREATE PROCEDURE Article_GetArticlesStatic_GP(IN ColumnCode VARCHAR(6), IN MainHead VARCHAR(100), IN BeginDate VARCHAR(30),
  IN EndDate VARCHAR(30), IN TeacherID INT, IN StartRowIndex INT, IN MaximumRows INT, OUT ReturnValue INT)
BEGIN
  DECLARE fromDate DATETIME DEFAULT CASE WHEN IFNULL(BeginDate, '') = '' THEN NULL
    WHEN BeginDate LIKE '%/%' THEN STR_TO_DATE(SUBSTRING_INDEX(TRIM(BeginDate), ' ', 1), '%m/%d/%Y') ELSE CAST(BeginDate AS DATETIME) END;
  DECLARE toDate DATETIME DEFAULT CASE WHEN IFNULL(EndDate, '') = '' THEN NULL
    WHEN EndDate LIKE '%/%' THEN STR_TO_DATE(SUBSTRING_INDEX(TRIM(EndDate), ' ', 1), '%m/%d/%Y') ELSE CAST(EndDate AS DATETIME) END;
  SELECT COUNT(*) INTO ReturnValue
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (fromDate IS NULL OR i.BeginDate >= fromDate) AND (toDate IS NULL OR i.BeginDate <= toDate)
    AND (IFNULL(TeacherID, 0) = 0 OR s.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherID));
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, c.ColumnName, co.CourseID, co.CourseName,
    i.InfoLevel, i.CheckTime, i.BeginDate, i.EndDate,
    (SELECT COUNT(*) FROM tb_r_InfoClickRecord r WHERE r.SentObjectID = s.SentObjectID) AS ClickNum,
    (SELECT COUNT(DISTINCT r.UserID) FROM tb_r_InfoClickRecord r WHERE r.SentObjectID = s.SentObjectID) AS ReadNum,
    (SELECT COUNT(*) FROM tb_e_Comments m WHERE m.SendObjectID = s.SentObjectID) AS CommentNum,
    (SELECT COUNT(*) FROM tb_r_InfoFeedBack f WHERE f.SendObjectID = s.SentObjectID) AS FeedBackNum
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
    LEFT JOIN tb_e_Course co ON co.CourseID = s.CourseID
    LEFT JOIN tb_e_ArticleColumns c ON c.ColumnCode = i.ColumnCode
  WHERE (IFNULL(ColumnCode, '') = '' OR i.ColumnCode = ColumnCode)
    AND (IFNULL(MainHead, '') = '' OR i.MainHead LIKE CONCAT('%', MainHead, '%'))
    AND (fromDate IS NULL OR i.BeginDate >= fromDate) AND (toDate IS NULL OR i.BeginDate <= toDate)
    AND (IFNULL(TeacherID, 0) = 0 OR s.CourseID IN (SELECT tc.CourseID FROM TeacherCourse tc WHERE tc.TeacherID = TeacherID))
  ORDER BY i.CreateTime DESC, s.SentObjectID
  LIMIT StartRowIndex, MaximumRows;
END;;

-- 文章的评价项的等级
CREATE PROCEDURE Article_GetInfoLevelByArticleID(IN ArticleID INT)
BEGIN
  SELECT l.LevelCode, l.LevelName, l.LevelScore, l.CommentItemID, ci.CommentItemName
  FROM tb_e_Info i INNER JOIN tb_e_InfoLevel l ON l.CommentItemID = i.CommentItemID
    LEFT JOIN tb_e_CommentItem ci ON ci.CommentItemID = l.CommentItemID
  WHERE i.ArticleID = ArticleID
  ORDER BY l.LevelScore DESC, l.LevelCode;
END;;

CREATE PROCEDURE Article_GetInfoLevelByCommentItemID(IN CommentItemID INT)
BEGIN
  SELECT l.LevelCode, l.LevelName, l.LevelScore, l.CommentItemID
  FROM tb_e_InfoLevel l WHERE l.CommentItemID = CommentItemID
  ORDER BY l.LevelScore DESC, l.LevelCode;
END;;

-- 一个发送对象的评论，带评论人和等级
CREATE PROCEDURE Article_GetCommentsBySendObjectID(IN SendObjectID INT)
BEGIN
  SELECT m.CommentID, u.LoginName, u.RealName, l.LevelName, m.CommentConent, m.CreateTime
  FROM tb_e_Comments m LEFT JOIN tb_e_UserInfo u ON u.UserID = m.UserID
    LEFT JOIN tb_e_InfoLevel l ON l.LevelCode = m.LevelCode
  WHERE m.SendObjectID = SendObjectID
  ORDER BY m.CreateTime DESC, m.CommentID DESC;
END;;

CREATE PROCEDURE Article_getFeedBackBySendObjectID(IN SendObjectID INT)
BEGIN
  SELECT f.FeedBackID, f.Proposal, f.CreateMan, u.RealName, f.CreateTime
  FROM tb_r_InfoFeedBack f LEFT JOIN tb_e_UserInfo u ON u.LoginName = f.CreateMan
  WHERE f.SendObjectID = SendObjectID
  ORDER BY f.CreateTime DESC, f.FeedBackID DESC;
END;;

-- 读过一个发送对象的用户：每人一行，带阅读次数和最后阅读时间
CREATE PROCEDURE Article_getReadUserInfoListBySendObjectID(IN SendObjectID INT)
BEGIN
  SELECT r.UserID, u.LoginName, u.RealName, MAX(r.UserType) AS UserType, COUNT(*) AS ClickNum, MAX(r.CreateTime) AS CreateTime
  FROM tb_r_InfoClickRecord r LEFT JOIN tb_e_UserInfo u ON u.UserID = r.UserID
  WHERE r.SentObjectID = SendObjectID
  GROUP BY r.UserID, u.LoginName, u.RealName
  ORDER BY MAX(r.CreateTime) DESC;
END;;

-- 发布（IsOpen 1）或关闭（2）一篇、多篇文章
CREATE PROCEDURE Article_SendArticleByID(IN ArticleID INT, IN IsOpen INT)
BEGIN
  UPDATE tb_e_Info SET tb_e_Info.IsOpen = IsOpen, tb_e_Info.UpdateTime = NOW() WHERE tb_e_Info.ArticleID = ArticleID;
END;;

CREATE PROCEDURE Article_SendArticleByIDList(IN ArticleIDList VARCHAR(2000), IN IsOpen INT)
BEGIN
  UPDATE tb_e_Info SET tb_e_Info.IsOpen = IsOpen, tb_e_Info.UpdateTime = NOW()
  WHERE FIND_IN_SET(tb_e_Info.ArticleID, REPLACE(ArticleIDList, ' ', '')) > 0;
END;;

-- 删除多篇文章连同它们的发送对象
CREATE PROCEDURE Article_DeleteArticleByIDList(IN ArticleIDList VARCHAR(2000))
BEGIN
  DELETE FROM tb_r_SendObject WHERE FIND_IN_SET(tb_r_SendObject.ArticleID, REPLACE(ArticleIDList, ' ', '')) > 0;
  DELETE FROM gp_e_SendObject_LCenter WHERE FIND_IN_SET(gp_e_SendObject_LCenter.ArticleID, REPLACE(ArticleIDList, ' ', '')) > 0;
  DELETE FROM tb_e_Info WHERE FIND_IN_SET(tb_e_Info.ArticleID, REPLACE(ArticleIDList, ' ', '')) > 0;
END;;

-- 把文章发往CourseIDList（逗号分隔）中尚未发往的课程
CREATE PROCEDURE Article_AddSendObject(IN ArticleID INT, IN CourseIDList VARCHAR(2000))
BEGIN
  DECLARE rest VARCHAR(2000) DEFAULT CONCAT(REPLACE(IFNULL(CourseIDList, ''), ' ', ''), ',');
  DECLARE item VARCHAR(20);
  WHILE rest <> '' DO
    SET item = SUBSTRING_INDEX(rest, ',', 1);
    SET rest = SUBSTRING(rest, LENGTH(item) + 2);
    IF item <> '' AND NOT EXISTS (SELECT 1 FROM tb_r_SendObject s WHERE s.ArticleID = ArticleID AND s.CourseID = CAST(item AS INT)) THEN
      INSERT INTO tb_r_SendObject (ArticleID, CourseID) VALUES (ArticleID, CAST(item AS INT));
    END IF;
  END WHILE;
END;;

CREATE PROCEDURE Article_DeleteSendObjectByIDList(IN SendObjectIDList VARCHAR(2000))
BEGIN
  DELETE FROM tb_r_SendObject WHERE FIND_IN_SET(tb_r_SendObject.SentObjectID, REPLACE(SendObjectIDList, ' ', '')) > 0;
END;;

-- 文章已发往的课程
CREATE PROCEDURE Article_GetSendObjectByArticleID(IN ArticleID INT)
BEGIN
  SELECT s.SentObjectID, s.ArticleID, s.CourseID, co.CourseName, co.UniversityCode
  FROM tb_r_SendObject s LEFT JOIN tb_e_Course co ON co.CourseID = s.CourseID
  WHERE s.ArticleID = ArticleID
  ORDER BY co.CourseName, s.SentObjectID;
END;;

-- 课程里已发布、已开始的文章，置顶、新的在前；Rowcount为0时全部
CREATE PROCEDURE Article_getArticleByCourseID(IN CourseID INT, IN ColumnCode VARCHAR(3), IN `Rowcount` INT)
BEGIN
  DECLARE topRows INT DEFAULT IF(IFNULL(`Rowcount`, 0) <= 0, 2147483647, `Rowcount`);
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, i.SubHead, i.Brief, i.InfoLevel, i.IsTop, i.ColumnCode,
    i.ArticleTypeID, t.ArticleTypeName, i.CreateMan, i.CreateTime, i.BeginDate, i.EndDate
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
    LEFT JOIN tb_b_ArticleType t ON t.ArticleTypeID = i.ArticleTypeID
  WHERE s.CourseID = CourseID AND i.ColumnCode = ColumnCode AND i.IsOpen = 1 AND IFNULL(i.BeginDate, NOW()) <= NOW()
  ORDER BY i.IsTop DESC, i.CreateTime DESC, s.SentObjectID DESC
  LIMIT topRows;
END;;

-- 同上，只列没有限定学习中心或发往该学习中心的文章
CREATE PROCEDURE Article_getArticleByCourseIDAndLCenterCode(IN CourseID INT, IN LCenterCode VARCHAR(10), IN ColumnCode VARCHAR(3),
  IN `Rowcount` INT)
BEGIN
  DECLARE topRows INT DEFAULT IF(IFNULL(`Rowcount`, 0) <= 0, 2147483647, `Rowcount`);
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, i.SubHead, i.Brief, i.InfoLevel, i.IsTop, i.ColumnCode,
    i.ArticleTypeID, t.ArticleTypeName, i.CreateMan, i.CreateTime, i.BeginDate, i.EndDate
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
    LEFT JOIN tb_b_ArticleType t ON t.ArticleTypeID = i.ArticleTypeID
  WHERE s.CourseID = CourseID AND i.ColumnCode = ColumnCode AND i.IsOpen = 1 AND IFNULL(i.BeginDate, NOW()) <= NOW()
    AND (NOT EXISTS (SELECT 1 FROM gp_e_SendObject_LCenter g WHERE g.ArticleID = i.ArticleID)
      OR EXISTS (SELECT 1 FROM gp_e_SendObject_LCenter g WHERE g.ArticleID = i.ArticleID AND g.LcenterCode = LCenterCode))
  ORDER BY i.IsTop DESC, i.CreateTime DESC, s.SentObjectID DESC
  LIMIT topRows;
END;;

-- 学员所选课程（在读）里已发布的文章
CREATE PROCEDURE Article_getArticleByStudentCode(IN StudentCode VARCHAR(30), IN ColumnCode VARCHAR(3), IN `Rowcount` INT)
BEGIN
  CALL Article_getArticleByStudentCodeArticleType(StudentCode, ColumnCode, 0, `Rowcount`);
END;;

-- 同上，ArticleTypeID为0或99时不限资料类型
CREATE PROCEDURE Article_getArticleByStudentCodeArticleType(IN StudentCode VARCHAR(30), IN ColumnCode VARCHAR(3), IN ArticleTypeID INT,
  IN `Rowcount` INT)
BEGIN
  DECLARE topRows INT DEFAULT IF(IFNULL(`Rowcount`, 0) <= 0, 2147483647, `Rowcount`);
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, i.Brief, i.InfoLevel, i.IsTop, i.ColumnCode,
    i.ArticleTypeID, t.ArticleTypeName, co.CourseID, co.CourseName, i.CreateTime, i.BeginDate, i.EndDate
  FROM StudentCourse sc INNER JOIN tb_r_SendObject s ON s.CourseID = sc.CourseID
    INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
    INNER JOIN tb_e_Course co ON co.CourseID = s.CourseID
    LEFT JOIN tb_b_ArticleType t ON t.ArticleTypeID = i.ArticleTypeID
  WHERE sc.StudentCode = StudentCode AND sc.StatusCode = 1 AND i.ColumnCode = ColumnCode AND i.IsOpen = 1
    AND IFNULL(i.BeginDate, NOW()) <= NOW()
    AND (ArticleTypeID IS NULL OR ArticleTypeID IN (0, 99) OR i.ArticleTypeID = ArticleTypeID)
  ORDER BY i.IsTop DESC, i.CreateTime DESC, s.SentObjectID DESC
  LIMIT topRows;
END;;

-- 教师（CreateMan为登录名）发往一门课程的文章
CREATE PROCEDURE Article_GetArticlesByTeacherCourse(IN CreateMan VARCHAR(20), IN CourseID INT, IN ColumnCode VARCHAR(3))
BEGIN
  SELECT s.SentObjectID AS SendObjectID, i.ArticleID, i.MainHead, i.IsOpen, i.BeginDate, i.EndDate, i.CreateTime
  FROM tb_r_SendObject s INNER JOIN tb_e_Info i ON i.ArticleID = s.ArticleID
  WHERE s.CourseID = CourseID AND i.ColumnCode = ColumnCode AND i.CreateMan = CreateMan
  ORDER BY i.CreateTime DESC;
END;;

-- 一个专业的学员所选课程里最新发布的十条公告
CREATE PROCEDURE gp_getCyriFenNewZJBW(IN SpecialityID INT)
BEGIN
  SELECT i.ArticleID, i.MainHead, i.InfoLevel, i.CreateTime, MIN(s.SentObjectID) AS SendObjectID
  FROM tb_e_Info i INNER JOIN tb_r_SendObject s ON s.ArticleID = i.ArticleID
  WHERE i.ColumnCode = 'C01' AND i.IsOpen = 1 AND s.CourseID IN (SELECT sc.CourseID FROM StudentCourse sc
    INNER JOIN tb_e_StudentSchoolInfo ss ON ss.StudentCode = sc.StudentCode WHERE ss.SpecialityID = SpecialityID)
  GROUP BY i.ArticleID, i.MainHead, i.InfoLevel, i.CreateTime
  ORDER BY i.CreateTime DESC
  LIMIT 10;
END;;

DELIMITER ;
