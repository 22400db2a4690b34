-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Inquiry: questionnaires (query,
-- column, title, option, matrix header), where they are published, the answers and their
-- statistics as XML for the themes of ~/Inquiry/theme, and the temporary inquiry and its cards.

-- 资源类型：R1学生首页、R2课程、R3教师首页、R4匿名调查；PublicCode为首页类资源的编号
CREATE TABLE tb_b_ResourceType (
  ResourceTypeCode VARCHAR(2) NOT NULL PRIMARY KEY,
  ResourceTypeName VARCHAR(50) NULL,
  PublicCode UUID NULL
);

-- 题型：1单选、2多选、3矩阵、4问答
CREATE TABLE tb_b_TitleType (
  TitleTypeID INT NOT NULL PRIMARY KEY,
  TitleTypeName VARCHAR(50) NULL
);

-- 问卷：IsDelete 1为已删除；Status 1为启用；IsRepeat 1为允许重复参加
CREATE TABLE tb_e_Query (
  QueryID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  QueryName VARCHAR(100) NULL,
  Header VARCHAR(1000) NULL,
  IsTitleNoSort INT NOT NULL DEFAULT 1,
  TitlePrefix VARCHAR(10) NULL,
  isDisplayColumn INT NOT NULL DEFAULT 1,
  Location INT NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 1,
  QueryMoney INT NOT NULL DEFAULT 0,
  IsAllSave INT NOT NULL DEFAULT 0,
  BeginTime DATETIME NULL,
  EndTime DATETIME NULL,
  Footer VARCHAR(500) NULL,
  IsRepeat INT NOT NULL DEFAULT 0,
  IsDisplayResult INT NOT NULL DEFAULT 1,
  CreateTime DATETIME NULL,
  CreateMan VARCHAR(20) NULL,
  IsDelete INT NOT NULL DEFAULT 0
);

-- 问卷分类
CREATE TABLE tb_e_Column (
  ColumnID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  QueryID INT NOT NULL,
  ColumnName VARCHAR(50) NULL,
  ColumnNo INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  KEY IX_tb_e_Column_Query (QueryID)
);

-- 问题：ScopeType为矩阵题的量表（MatrixScopeLogic）
CREATE TABLE tb_e_Title (
  TitleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ColumnID INT NOT NULL,
  TitleName VARCHAR(200) NULL,
  TitleTypeID INT NOT NULL,
  TitleNo INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  ScopeType INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_Title_Column (ColumnID)
);

-- 选项（矩阵题的行）：OtherLength不为0的是“其他”选项，为其填写的最大长度
CREATE TABLE tb_e_Option (
  OptionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TitleID INT NOT NULL,
  OptionName VARCHAR(100) NULL,
  OtherLength INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_Option_Title (TitleID)
);

-- 矩阵题的表头（量表值）
CREATE TABLE tb_e_Header (
  HeaderID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TitleID INT NOT NULL,
  HeaderName VARCHAR(100) NULL,
  HeaderNo INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_Header_Title (TitleID)
);

-- 问卷的发布对象：ResourceTypeCode为tb_b_ResourceType，ResourceCode为资源编号（课程为CourseID）
CREATE TABLE tb_r_QueryPublishObject (
  QueryPublishID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ResourceCode VARCHAR(50) NULL,
  QueryID INT NOT NULL,
  ResourceTypeCode VARCHAR(2) NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_r_QueryPublishObject_Query (QueryID),
  KEY IX_tb_r_QueryPublishObject_Resource (ResourceTypeCode, ResourceCode)
);

-- 问卷的发布范围：AreaType为all、university、lcenter、university_lcenter
CREATE TABLE tb_r_QueryArea (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AreaType VARCHAR(20) NULL,
  AreaCode VARCHAR(50) NULL,
  QueryID INT NOT NULL
);

-- 一次答卷（批次）：UserName为学员的学籍编号或其他用户的登录名
CREATE TABLE tb_r_UserResourceQueryResult (
  BatchID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50) NULL,
  UserType VARCHAR(10) NULL,
  QueryID INT NOT NULL,
  ResourceTypeCode VARCHAR(2) NULL,
  ResourceCode VARCHAR(36) NULL,
  CreateTime DATETIME NULL,
  KEY IX_tb_r_UserResourceQueryResult_Query (QueryID)
);

-- 选择题和矩阵题的答案：OptionID为所选选项，矩阵题的HeadID为所选表头，OtherText为“其他”的内容
CREATE TABLE tb_r_QueryResult (
  QueryResultID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BatchID INT NOT NULL,
  OptionID INT NOT NULL,
  HeadID INT NOT NULL DEFAULT 0,
  OtherText VARCHAR(100) NULL,
  KEY IX_tb_r_QueryResult_Batch (BatchID),
  KEY IX_tb_r_QueryResult_Option (OptionID)
);

-- 问答题的答案
CREATE TABLE tb_r_AnswerResult (
  AnswerResultID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  BatchID INT NOT NULL,
  TitleID INT NOT NULL,
  Answer VARCHAR(200) NULL,
  KEY IX_tb_r_AnswerResult_Batch (BatchID)
);

-- 临时调查的答卷
CREATE TABLE Temporary_e_Inquiry (
  InquiryID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Question TEXT NULL,
  Answer TEXT NULL,
  Model VARCHAR(50) NULL,
  LoginName VARCHAR(20) NULL,
  StudentCode VARCHAR(30) NULL,
  CreateTime DATETIME NULL
);

-- 临时调查的卡：LoginName为抽到此卡的学员
CREATE TABLE Temporary_e_InquiryCard (
  CardID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Card VARCHAR(110) NOT NULL,
  LoginName VARCHAR(20) NULL,
  GetTime DATETIME NULL
);

DELIMITER ;;

-- XML文本转义
CREATE FUNCTION Fn_Inquiry_Xml(s TEXT) RETURNS TEXT DETERMINISTIC
  RETURN REPLACE(REPLACE(REPLACE(IFNULL(s, ''), '&', '&amp;'), '<', '&lt;'), '>', '&gt;');;

-- 分页：Source为表名或派生表，Criteria为以AND开头的条件，SortExpression为空时按DefaultSort；
-- 返回该页的行，Total为符合条件的总数
CREATE PROCEDURE Pr_PagedRows(IN Source TEXT, IN DefaultSort VARCHAR(100), IN StartRowIndex INT,
  IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT Total INT)
BEGIN
  SET @inq_sql = CONCAT('SELECT COUNT(*) INTO @inq_total FROM ', Source, ' WHERE 1=1 ', IFNULL(Criteria, ''));
  PREPARE inq_stmt FROM @inq_sql; EXECUTE inq_stmt; DEALLOCATE PREPARE inq_stmt;
  SET Total = @inq_total;
  SET @inq_sql = CONCAT('SELECT * FROM ', Source, ' WHERE 1=1 ', IFNULL(Criteria, ''), ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', DefaultSort, SortExpression), ' LIMIT ?, ?');
  SET @inq_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @inq_rows = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  PREPARE inq_stmt FROM @inq_sql; EXECUTE inq_stmt USING @inq_start, @inq_rows; DEALLOCATE PREPARE inq_stmt;
END;;

-- 资源类型
CREATE PROCEDURE Pr_tb_b_ResourceType_Insert(IN ResourceTypeCode VARCHAR(2), IN ResourceTypeName VARCHAR(50), IN PublicCode UUID)
BEGIN
  INSERT INTO tb_b_ResourceType (ResourceTypeCode, ResourceTypeName, PublicCode) VALUES (ResourceTypeCode, ResourceTypeName, PublicCode);
END;;

CREATE PROCEDURE Pr_tb_b_ResourceType_Update(IN ResourceTypeCode VARCHAR(2), IN ResourceTypeName VARCHAR(50), IN PublicCode UUID)
BEGIN
  UPDATE tb_b_ResourceType r SET r.ResourceTypeName = ResourceTypeName, r.PublicCode = PublicCode WHERE r.ResourceTypeCode = ResourceTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ResourceType_Delete(IN ResourceTypeCode VARCHAR(2))
BEGIN
  DELETE r FROM tb_b_ResourceType r WHERE r.ResourceTypeCode = ResourceTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ResourceType_GetByPK(IN ResourceTypeCode VARCHAR(2))
BEGIN
  SELECT * FROM tb_b_ResourceType r WHERE r.ResourceTypeCode = ResourceTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ResourceType_GetAll()
BEGIN
  SELECT * FROM tb_b_ResourceType ORDER BY ResourceTypeCode;
END;;

CREATE PROCEDURE Pr_tb_b_ResourceType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_b_ResourceType', 'ResourceTypeCode', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 题型
CREATE PROCEDURE Pr_tb_b_TitleType_Insert(IN TitleTypeID INT, IN TitleTypeName VARCHAR(50))
BEGIN
  INSERT INTO tb_b_TitleType (TitleTypeID, TitleTypeName) VALUES (TitleTypeID, TitleTypeName);
END;;

CREATE PROCEDURE Pr_tb_b_TitleType_Update(IN TitleTypeID INT, IN TitleTypeName VARCHAR(50))
BEGIN
  UPDATE tb_b_TitleType t SET t.TitleTypeName = TitleTypeName WHERE t.TitleTypeID = TitleTypeID;
END;;

CREATE PROCEDURE Pr_tb_b_TitleType_Delete(IN TitleTypeID INT)
BEGIN
  DELETE t FROM tb_b_TitleType t WHERE t.TitleTypeID = TitleTypeID;
END;;

CREATE PROCEDURE Pr_tb_b_TitleType_GetByPK(IN TitleTypeID INT)
BEGIN
  SELECT * FROM tb_b_TitleType t WHERE t.TitleTypeID = TitleTypeID;
END;;

CREATE PROCEDURE Pr_tb_b_TitleType_GetAll()
BEGIN
  SELECT * FROM tb_b_TitleType ORDER BY TitleTypeID;
END;;

CREATE PROCEDURE Pr_tb_b_TitleType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_b_TitleType', 'TitleTypeID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 问卷
CREATE PROCEDURE Pr_tb_e_Query_Insert(OUT QueryID INT, IN QueryName VARCHAR(100), IN Header VARCHAR(1000), IN IsTitleNoSort INT,
  IN TitlePrefix VARCHAR(10), IN isDisplayColumn INT, IN Location INT, IN Status INT, IN QueryMoney INT, IN IsAllSave INT,
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Footer VARCHAR(500), IN IsRepeat INT, IN IsDisplayResult INT,
  IN CreateTime DATETIME, IN CreateMan VARCHAR(20), IN IsDelete INT)
BEGIN
  INSERT INTO tb_e_Query (QueryName, Header, IsTitleNoSort, TitlePrefix, isDisplayColumn, Location, Status, QueryMoney, IsAllSave,
    BeginTime, EndTime, Footer, IsRepeat, IsDisplayResult, CreateTime, CreateMan, IsDelete)
  VALUES (QueryName, Header, IFNULL(IsTitleNoSort, 1), TitlePrefix, IFNULL(isDisplayColumn, 1), IFNULL(Location, 0), IFNULL(Status, 1),
    IFNULL(QueryMoney, 0), IFNULL(IsAllSave, 0), BeginTime, EndTime, Footer, IFNULL(IsRepeat, 0), IFNULL(IsDisplayResult, 1),
    IFNULL(CreateTime, NOW()), CreateMan, IFNULL(IsDelete, 0));
  SET QueryID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Query_Update(IN QueryID INT, IN QueryName VARCHAR(100), IN Header VARCHAR(1000), IN IsTitleNoSort INT,
  IN TitlePrefix VARCHAR(10), IN isDisplayColumn INT, IN Location INT, IN Status INT, IN QueryMoney INT, IN IsAllSave INT,
  IN BeginTime DATETIME, IN EndTime DATETIME, IN Footer VARCHAR(500), IN IsRepeat INT, IN IsDisplayResult INT,
  IN CreateTime DATETIME, IN CreateMan VARCHAR(20), IN IsDelete INT)
BEGIN
  UPDATE tb_e_Query q SET q.QueryName = QueryName, q.Header = Header, q.IsTitleNoSort = IsTitleNoSort, q.TitlePrefix = TitlePrefix,
    q.isDisplayColumn = isDisplayColumn, q.Location = Location, q.Status = Status, q.QueryMoney = QueryMoney, q.IsAllSave = IsAllSave,
    q.BeginTime = BeginTime, q.EndTime = EndTime, q.Footer = Footer, q.IsRepeat = IsRepeat, q.IsDisplayResult = IsDisplayResult,
    q.CreateTime = CreateTime, q.CreateMan = CreateMan, q.IsDelete = IsDelete
  WHERE q.QueryID = QueryID;
END;;

-- 删除问卷连同其分类、问题、选项、表头和发布对象；已有的答卷留下
CREATE PROCEDURE Pr_tb_e_Query_Delete(IN QueryID INT)
BEGIN
  DELETE o FROM tb_e_Option o JOIN tb_e_Title t ON t.TitleID = o.TitleID JOIN tb_e_Column c ON c.ColumnID = t.ColumnID WHERE c.QueryID = QueryID;
  DELETE h FROM tb_e_Header h JOIN tb_e_Title t ON t.TitleID = h.TitleID JOIN tb_e_Column c ON c.ColumnID = t.ColumnID WHERE c.QueryID = QueryID;
  DELETE t FROM tb_e_Title t JOIN tb_e_Column c ON c.ColumnID = t.ColumnID WHERE c.QueryID = QueryID;
  DELETE c FROM tb_e_Column c WHERE c.QueryID = QueryID;
  DELETE p FROM tb_r_QueryPublishObject p WHERE p.QueryID = QueryID;
  DELETE a FROM tb_r_QueryArea a WHERE a.QueryID = QueryID;
  DELETE q FROM tb_e_Query q WHERE q.QueryID = QueryID;
END;;

CREATE PROCEDURE Pr_tb_e_Query_GetByPK(IN QueryID INT)
BEGIN
  SELECT * FROM tb_e_Query q WHERE q.QueryID = QueryID;
END;;

CREATE PROCEDURE Pr_tb_e_Query_GetAll()
BEGIN
  SELECT * FROM tb_e_Query ORDER BY QueryID;
END;;

CREATE PROCEDURE Pr_tb_e_Query_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_e_Query', 'QueryID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 问卷列表：每份问卷连同发布对象数（PublishCount）和答卷数（AnswerCount）
CREATE PROCEDURE Pr_tb_e_Query_GetInquiryPageList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('(SELECT q.*, (SELECT COUNT(*) FROM tb_r_QueryPublishObject p WHERE p.QueryID = q.QueryID) AS PublishCount,
    (SELECT COUNT(*) FROM tb_r_UserResourceQueryResult b WHERE b.QueryID = q.QueryID) AS AnswerCount FROM tb_e_Query q) InquiryList',
    'QueryID DESC', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 最新的topCount份可参加的问卷
CREATE PROCEDURE Pr_tb_e_Query_GetListByCount(IN topCount INT)
BEGIN
  SELECT * FROM tb_e_Query q WHERE q.IsDelete = 0 AND q.Status = 1 AND q.BeginTime <= NOW() AND q.EndTime >= NOW()
  ORDER BY q.BeginTime DESC, q.QueryID DESC LIMIT topCount;
END;;

-- 问卷的XML（主题default、detail据此显示问卷）：$$处为答案XML的地址
CREATE PROCEDURE Pr_tb_e_Query_CreateXMLByQueryID(IN QueryID INT)
BEGIN
  SET SESSION group_concat_max_len = 16777216;
  SELECT CONCAT('<Query><QueryID>', q.QueryID, '</QueryID><QueryName>', Fn_Inquiry_Xml(q.QueryName), '</QueryName><Header>',
    Fn_Inquiry_Xml(q.Header), '</Header><Footer>', Fn_Inquiry_Xml(q.Footer), '</Footer><TitlePrefix>', Fn_Inquiry_Xml(q.TitlePrefix),
    '</TitlePrefix><IsTitleNoSort>', q.IsTitleNoSort, '</IsTitleNoSort><IsDisplayColumn>', q.isDisplayColumn,
    '</IsDisplayColumn><IsAllSave>', q.IsAllSave, '</IsAllSave><IsDisplayResult>', q.IsDisplayResult,
    '</IsDisplayResult><AnswerUrl>$$</AnswerUrl>',
    IFNULL((SELECT GROUP_CONCAT(CONCAT('<Column><ColumnID>', c.ColumnID, '</ColumnID><ColumnName>', Fn_Inquiry_Xml(c.ColumnName), '</ColumnName>',
      IFNULL((SELECT GROUP_CONCAT(CONCAT('<Title><TitleID>', t.TitleID, '</TitleID><TitleNo>', t.TitleNo, '</TitleNo><TitleName>',
        Fn_Inquiry_Xml(t.TitleName), '</TitleName><TitleTypeID>', t.TitleTypeID, '</TitleTypeID>',
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Option><OptionID>', o.OptionID, '</OptionID><OptionName>', Fn_Inquiry_Xml(o.OptionName),
          '</OptionName><OtherLength>', o.OtherLength, '</OtherLength></Option>') ORDER BY o.OtherLength, o.OptionID SEPARATOR '')
          FROM tb_e_Option o WHERE o.TitleID = t.TitleID), ''),
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Header><HeaderID>', h.HeaderID, '</HeaderID><HeaderName>', Fn_Inquiry_Xml(h.HeaderName),
          '</HeaderName></Header>') ORDER BY h.HeaderNo, h.HeaderID SEPARATOR '') FROM tb_e_Header h WHERE h.TitleID = t.TitleID), ''),
        '</Title>') ORDER BY t.TitleNo, t.TitleID SEPARATOR '') FROM tb_e_Title t WHERE t.ColumnID = c.ColumnID), ''),
      '</Column>') ORDER BY c.ColumnNo, c.ColumnID SEPARATOR '') FROM tb_e_Column c WHERE c.QueryID = q.QueryID), ''),
    '</Query>') AS QueryXml
  FROM tb_e_Query q WHERE q.QueryID = QueryID;
END;;

-- 答卷的XML：BatchID为0时是问卷的空白答卷（~/Inquiry/save.aspx收到的格式），否则是该批次的答案。
-- 单选、多选题的Answer为Ids（逗号分隔的选项）和Other（“其他”选项|内容），矩阵题每行一个Answer
-- （ItemID选项、HeadID表头），问答题的Answer为Ids（空）和Text
CREATE PROCEDURE Pr_Inquiry_AnswerXml(IN QueryID INT, IN BatchID INT)
BEGIN
  SET SESSION group_concat_max_len = 16777216;
  SELECT CONCAT('<Query><QueryID>', q.QueryID, '</QueryID><ResourceType>', Fn_Inquiry_Xml(b.ResourceTypeCode),
    '</ResourceType><ResourceCode>', Fn_Inquiry_Xml(b.ResourceCode), '</ResourceCode><BatchID>', IFNULL(b.BatchID, 0),
    '</BatchID><UserName>', Fn_Inquiry_Xml(b.UserName), '</UserName>',
    IFNULL((SELECT GROUP_CONCAT(CONCAT('<Title><TitleID>', t.TitleID, '</TitleID><TitleTypeID>', t.TitleTypeID, '</TitleTypeID>',
      CASE WHEN t.TitleTypeID = 3 THEN
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Answer><ItemID>', o.OptionID, '</ItemID><HeadID>',
          IFNULL((SELECT MIN(r.HeadID) FROM tb_r_QueryResult r WHERE r.BatchID = b.BatchID AND r.OptionID = o.OptionID), ''),
          '</HeadID></Answer>') ORDER BY o.OptionID SEPARATOR '') FROM tb_e_Option o WHERE o.TitleID = t.TitleID), '')
      WHEN t.TitleTypeID = 4 THEN
        CONCAT('<Answer><Ids></Ids><Text>', Fn_Inquiry_Xml((SELECT MIN(a.Answer) FROM tb_r_AnswerResult a WHERE a.BatchID = b.BatchID AND a.TitleID = t.TitleID)),
          '</Text></Answer>')
      ELSE
        CONCAT('<Answer><Ids>', IFNULL((SELECT GROUP_CONCAT(r.OptionID ORDER BY r.OptionID) FROM tb_r_QueryResult r
          JOIN tb_e_Option o ON o.OptionID = r.OptionID WHERE r.BatchID = b.BatchID AND o.TitleID = t.TitleID AND o.OtherLength = 0), ''),
          '</Ids><Other>', Fn_Inquiry_Xml((SELECT MIN(CONCAT(r.OptionID, '|', IFNULL(r.OtherText, ''))) FROM tb_r_QueryResult r
          JOIN tb_e_Option o ON o.OptionID = r.OptionID WHERE r.BatchID = b.BatchID AND o.TitleID = t.TitleID AND o.OtherLength <> 0)),
          '</Other></Answer>')
      END, '</Title>') ORDER BY c.ColumnNo, c.ColumnID, t.TitleNo, t.TitleID SEPARATOR '')
      FROM tb_e_Title t JOIN tb_e_Column c ON c.ColumnID = t.ColumnID WHERE c.QueryID = q.QueryID), ''),
    '</Query>') AS AnswerXml
  FROM tb_e_Query q LEFT JOIN tb_r_UserResourceQueryResult b ON b.BatchID = BatchID
  WHERE q.QueryID = QueryID;
END;;

CREATE PROCEDURE Pr_tb_e_Query_CreateAnswerXMLByQueryID(IN QueryID INT)
BEGIN
  CALL Pr_Inquiry_AnswerXml(QueryID, 0);
END;;

CREATE PROCEDURE Pr_tb_e_Query_CreateAnswerXMLOfUserByBatchID(IN BatchID INT)
BEGIN
  DECLARE vQueryID INT;
  SELECT b.QueryID INTO vQueryID FROM tb_r_UserResourceQueryResult b WHERE b.BatchID = BatchID;
  CALL Pr_Inquiry_AnswerXml(vQueryID, BatchID);
END;;

-- 答卷统计的XML（主题result、resultexport）：Total为答卷数，每个选项的Count为选择它的答卷数，
-- 矩阵题每个表头一个Count，问答题和“其他”的内容为Answer；只统计该资源（为空时全部）和用户类型
-- （为空时全部）的答卷
CREATE PROCEDURE Pr_tb_e_Query_CreateStatXMLByQueryID(IN QueryID INT, IN ResourceType VARCHAR(50), IN ResourceCode VARCHAR(50), IN UserType VARCHAR(10))
BEGIN
  SET SESSION group_concat_max_len = 16777216;
  WITH Batch AS (SELECT b.BatchID FROM tb_r_UserResourceQueryResult b WHERE b.QueryID = QueryID
    AND (IFNULL(ResourceType, '') = '' OR b.ResourceTypeCode = ResourceType)
    AND (IFNULL(ResourceCode, '') = '' OR b.ResourceCode = ResourceCode)
    AND (IFNULL(UserType, '') = '' OR b.UserType = UserType))
  SELECT CONCAT('<Query><QueryID>', q.QueryID, '</QueryID><QueryName>', Fn_Inquiry_Xml(q.QueryName), '</QueryName><Header>',
    Fn_Inquiry_Xml(q.Header), '</Header><ResourceType>', Fn_Inquiry_Xml(ResourceType), '</ResourceType><ResourceCode>',
    Fn_Inquiry_Xml(ResourceCode), '</ResourceCode><TitlePrefix>', Fn_Inquiry_Xml(q.TitlePrefix), '</TitlePrefix><IsTitleNoSort>',
    q.IsTitleNoSort, '</IsTitleNoSort><Total>', (SELECT COUNT(*) FROM Batch), '</Total>',
    IFNULL((SELECT GROUP_CONCAT(CONCAT('<Column><ColumnID>', c.ColumnID, '</ColumnID><ColumnName>', Fn_Inquiry_Xml(c.ColumnName), '</ColumnName>',
      IFNULL((SELECT GROUP_CONCAT(CONCAT('<Title><TitleID>', t.TitleID, '</TitleID><TitleNo>', t.TitleNo, '</TitleNo><TitleName>',
        Fn_Inquiry_Xml(t.TitleName), '</TitleName><TitleTypeID>', t.TitleTypeID, '</TitleTypeID><Total>',
        IF(t.TitleTypeID = 4, (SELECT COUNT(DISTINCT a.BatchID) FROM tb_r_AnswerResult a WHERE a.TitleID = t.TitleID AND a.BatchID IN (SELECT BatchID FROM Batch)),
          (SELECT COUNT(DISTINCT r.BatchID) FROM tb_r_QueryResult r JOIN tb_e_Option o ON o.OptionID = r.OptionID
           WHERE o.TitleID = t.TitleID AND r.BatchID IN (SELECT BatchID FROM Batch))), '</Total>',
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Option><OptionID>', o.OptionID, '</OptionID><OptionName>', Fn_Inquiry_Xml(o.OptionName),
          '</OptionName><Count>', (SELECT COUNT(DISTINCT r.BatchID) FROM tb_r_QueryResult r WHERE r.OptionID = o.OptionID AND r.BatchID IN (SELECT BatchID FROM Batch)),
          '</Count>',
          IFNULL((SELECT GROUP_CONCAT(CONCAT('<Header><HeaderID>', h.HeaderID, '</HeaderID><HeaderName>', Fn_Inquiry_Xml(h.HeaderName), '</HeaderName><Count>',
            (SELECT COUNT(*) FROM tb_r_QueryResult r WHERE r.OptionID = o.OptionID AND r.HeadID = h.HeaderID AND r.BatchID IN (SELECT BatchID FROM Batch)),
            '</Count></Header>') ORDER BY h.HeaderNo, h.HeaderID SEPARATOR '') FROM tb_e_Header h WHERE h.TitleID = t.TitleID), ''),
          '</Option>') ORDER BY o.OtherLength, o.OptionID SEPARATOR '') FROM tb_e_Option o WHERE o.TitleID = t.TitleID), ''),
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Answer>', Fn_Inquiry_Xml(a.Answer), '</Answer>') ORDER BY a.AnswerResultID SEPARATOR '')
          FROM tb_r_AnswerResult a WHERE a.TitleID = t.TitleID AND a.BatchID IN (SELECT BatchID FROM Batch)), ''),
        IFNULL((SELECT GROUP_CONCAT(CONCAT('<Answer>', Fn_Inquiry_Xml(r.OtherText), '</Answer>') ORDER BY r.QueryResultID SEPARATOR '')
          FROM tb_r_QueryResult r JOIN tb_e_Option o ON o.OptionID = r.OptionID
          WHERE o.TitleID = t.TitleID AND o.OtherLength <> 0 AND IFNULL(r.OtherText, '') <> '' AND r.BatchID IN (SELECT BatchID FROM Batch)), ''),
        '</Title>') ORDER BY t.TitleNo, t.TitleID SEPARATOR '') FROM tb_e_Title t WHERE t.ColumnID = c.ColumnID), ''),
      '</Column>') ORDER BY c.ColumnNo, c.ColumnID SEPARATOR '') FROM tb_e_Column c WHERE c.QueryID = q.QueryID), ''),
    '</Query>') AS StatXml
  FROM tb_e_Query q WHERE q.QueryID = QueryID;
END;;

-- 导出用的统计XML：内容与统计的XML相同，由主题resultexport排成导出的表
CREATE PROCEDURE Pr_tb_e_Query_CreateStatXMLExportByQueryID(IN QueryID INT, IN ResourceType VARCHAR(50), IN ResourceCode VARCHAR(50), IN UserType VARCHAR(10))
BEGIN
  CALL Pr_tb_e_Query_CreateStatXMLByQueryID(QueryID, ResourceType, ResourceCode, UserType);
END;;

-- 问卷分类
CREATE PROCEDURE Pr_tb_e_Column_Insert(OUT ColumnID INT, IN QueryID INT, IN ColumnName VARCHAR(50), IN ColumnNo INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_e_Column (QueryID, ColumnName, ColumnNo, CreateTime) VALUES (QueryID, ColumnName, IFNULL(ColumnNo, 0), IFNULL(CreateTime, NOW()));
  SET ColumnID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Column_Update(IN ColumnID INT, IN QueryID INT, IN ColumnName VARCHAR(50), IN ColumnNo INT, IN CreateTime DATETIME)
BEGIN
  UPDATE tb_e_Column c SET c.QueryID = QueryID, c.ColumnName = ColumnName, c.ColumnNo = ColumnNo, c.CreateTime = CreateTime WHERE c.ColumnID = ColumnID;
END;;

-- 删除分类连同其问题、选项和表头
CREATE PROCEDURE Pr_tb_e_Column_Delete(IN ColumnID INT)
BEGIN
  DELETE o FROM tb_e_Option o JOIN tb_e_Title t ON t.TitleID = o.TitleID WHERE t.ColumnID = ColumnID;
  DELETE h FROM tb_e_Header h JOIN tb_e_Title t ON t.TitleID = h.TitleID WHERE t.ColumnID = ColumnID;
  DELETE t FROM tb_e_Title t WHERE t.ColumnID = ColumnID;
  DELETE c FROM tb_e_Column c WHERE c.ColumnID = ColumnID;
END;;

CREATE PROCEDURE Pr_tb_e_Column_GetByPK(IN ColumnID INT)
BEGIN
  SELECT * FROM tb_e_Column c WHERE c.ColumnID = ColumnID;
END;;

CREATE PROCEDURE Pr_tb_e_Column_GetAll()
BEGIN
  SELECT * FROM tb_e_Column ORDER BY QueryID, ColumnNo, ColumnID;
END;;

CREATE PROCEDURE Pr_tb_e_Column_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_e_Column', 'ColumnNo, ColumnID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 问题
CREATE PROCEDURE Pr_tb_e_Title_Insert(OUT TitleID INT, IN ColumnID INT, IN TitleName VARCHAR(200), IN TitleTypeID INT, IN TitleNo INT,
  IN CreateTime DATETIME, IN ScopeType INT)
BEGIN
  INSERT INTO tb_e_Title (ColumnID, TitleName, TitleTypeID, TitleNo, CreateTime, ScopeType)
  VALUES (ColumnID, TitleName, TitleTypeID, IFNULL(TitleNo, 0), IFNULL(CreateTime, NOW()), IFNULL(ScopeType, 0));
  SET TitleID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Title_Update(IN TitleID INT, IN ColumnID INT, IN TitleName VARCHAR(200), IN TitleTypeID INT, IN TitleNo INT,
  IN CreateTime DATETIME, IN ScopeType INT)
BEGIN
  UPDATE tb_e_Title t SET t.ColumnID = ColumnID, t.TitleName = TitleName, t.TitleTypeID = TitleTypeID, t.TitleNo = TitleNo,
    t.CreateTime = CreateTime, t.ScopeType = ScopeType
  WHERE t.TitleID = TitleID;
END;;

CREATE PROCEDURE Pr_tb_e_Title_Delete(IN TitleID INT)
BEGIN
  DELETE t FROM tb_e_Title t WHERE t.TitleID = TitleID;
END;;

CREATE PROCEDURE Pr_tb_e_Title_GetByPK(IN TitleID INT)
BEGIN
  SELECT * FROM tb_e_Title t WHERE t.TitleID = TitleID;
END;;

CREATE PROCEDURE Pr_tb_e_Title_GetAll()
BEGIN
  SELECT * FROM tb_e_Title ORDER BY ColumnID, TitleNo, TitleID;
END;;

CREATE PROCEDURE Pr_tb_e_Title_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_e_Title', 'TitleNo, TitleID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 选项
CREATE PROCEDURE Pr_tb_e_Option_Insert(OUT OptionID INT, IN TitleID INT, IN OptionName VARCHAR(100), IN OtherLength INT)
BEGIN
  INSERT INTO tb_e_Option (TitleID, OptionName, OtherLength) VALUES (TitleID, OptionName, IFNULL(OtherLength, 0));
  SET OptionID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Option_Update(IN OptionID INT, IN TitleID INT, IN OptionName VARCHAR(100), IN OtherLength INT)
BEGIN
  UPDATE tb_e_Option o SET o.TitleID = TitleID, o.OptionName = OptionName, o.OtherLength = OtherLength WHERE o.OptionID = OptionID;
END;;

CREATE PROCEDURE Pr_tb_e_Option_Delete(IN OptionID INT)
BEGIN
  DELETE o FROM tb_e_Option o WHERE o.OptionID = OptionID;
END;;

CREATE PROCEDURE Pr_tb_e_Option_GetByPK(IN OptionID INT)
BEGIN
  SELECT * FROM tb_e_Option o WHERE o.OptionID = OptionID;
END;;

CREATE PROCEDURE Pr_tb_e_Option_GetAll()
BEGIN
  SELECT * FROM tb_e_Option ORDER BY TitleID, OptionID;
END;;

CREATE PROCEDURE Pr_tb_e_Option_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_e_Option', 'OptionID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 矩阵题表头
CREATE PROCEDURE Pr_tb_e_Header_Insert(OUT HeaderID INT, IN TitleID INT, IN HeaderName VARCHAR(100), IN HeaderNo INT)
BEGIN
  INSERT INTO tb_e_Header (TitleID, HeaderName, HeaderNo) VALUES (TitleID, HeaderName, IFNULL(HeaderNo, 0));
  SET HeaderID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_e_Header_Update(IN HeaderID INT, IN TitleID INT, IN HeaderName VARCHAR(100), IN HeaderNo INT)
BEGIN
  UPDATE tb_e_Header h SET h.TitleID = TitleID, h.HeaderName = HeaderName, h.HeaderNo = HeaderNo WHERE h.HeaderID = HeaderID;
END;;

CREATE PROCEDURE Pr_tb_e_Header_Delete(IN HeaderID INT)
BEGIN
  DELETE h FROM tb_e_Header h WHERE h.HeaderID = HeaderID;
END;;

CREATE PROCEDURE Pr_tb_e_Header_GetByPK(IN HeaderID INT)
BEGIN
  SELECT * FROM tb_e_Header h WHERE h.HeaderID = HeaderID;
END;;

CREATE PROCEDURE Pr_tb_e_Header_GetAll()
BEGIN
  SELECT * FROM tb_e_Header ORDER BY TitleID, HeaderNo, HeaderID;
END;;

CREATE PROCEDURE Pr_tb_e_Header_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_e_Header', 'HeaderNo, HeaderID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 问答题答案
CREATE PROCEDURE Pr_tb_r_AnswerResult_Insert(OUT AnswerResultID INT, IN BatchID INT, IN TitleID INT, IN Answer VARCHAR(200))
BEGIN
  INSERT INTO tb_r_AnswerResult (BatchID, TitleID, Answer) VALUES (BatchID, TitleID, Answer);
  SET AnswerResultID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_AnswerResult_Update(IN AnswerResultID INT, IN BatchID INT, IN TitleID INT, IN Answer VARCHAR(200))
BEGIN
  UPDATE tb_r_AnswerResult a SET a.BatchID = BatchID, a.TitleID = TitleID, a.Answer = Answer WHERE a.AnswerResultID = AnswerResultID;
END;;

CREATE PROCEDURE Pr_tb_r_AnswerResult_Delete(IN AnswerResultID INT)
BEGIN
  DELETE a FROM tb_r_AnswerResult a WHERE a.AnswerResultID = AnswerResultID;
END;;

CREATE PROCEDURE Pr_tb_r_AnswerResult_GetByPK(IN AnswerResultID INT)
BEGIN
  SELECT * FROM tb_r_AnswerResult a WHERE a.AnswerResultID = AnswerResultID;
END;;

CREATE PROCEDURE Pr_tb_r_AnswerResult_GetAll()
BEGIN
  SELECT * FROM tb_r_AnswerResult ORDER BY AnswerResultID;
END;;

CREATE PROCEDURE Pr_tb_r_AnswerResult_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_r_AnswerResult', 'AnswerResultID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 选择题答案
CREATE PROCEDURE Pr_tb_r_QueryResult_Insert(OUT QueryResultID INT, IN BatchID INT, IN OptionID INT, IN HeadID INT, IN OtherText VARCHAR(100))
BEGIN
  INSERT INTO tb_r_QueryResult (BatchID, OptionID, HeadID, OtherText) VALUES (BatchID, OptionID, IFNULL(HeadID, 0), OtherText);
  SET QueryResultID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_tb_r_QueryResult_Update(IN QueryResultID INT, IN BatchID INT, IN OptionID INT, IN HeadID INT, IN OtherText VARCHAR(100))
BEGIN
  UPDATE tb_r_QueryResult r SET r.BatchID = BatchID, r.OptionID = OptionID, r.HeadID = HeadID, r.OtherText = OtherText
  WHERE r.QueryResultID = QueryResultID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryResult_Delete(IN QueryResultID INT)
BEGIN
  DELETE r FROM tb_r_QueryResult r WHERE r.QueryResultID = QueryResultID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryResult_GetByPK(IN QueryResultID INT)
BEGIN
  SELECT * FROM tb_r_QueryResult r WHERE r.QueryResultID = QueryResultID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryResult_GetAll()
BEGIN
  SELECT * FROM tb_r_QueryResult ORDER BY QueryResultID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryResult_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_r_QueryResult', 'QueryResultID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 答卷批次
CREATE PROCEDURE Pr_tb_r_UserResourceQueryResult_Insert(OUT BatchID INT, IN UserName VARCHAR(50), IN UserType VARCHAR(10), IN QueryID INT,
  IN ResourceTypeCode VARCHAR(2), IN ResourceCode VARCHAR(36), IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_r_UserResourceQueryResult (UserName, UserType, QueryID, ResourceTypeCode, ResourceCode, CreateTime)
  VALUES (UserName, UserType, QueryID, ResourceTypeCode, ResourceCode, IFNULL(CreateTime, NOW()));
  SET BatchID = LAST_INSERT_ID();
END;;

-- 答卷列表：条件可用答卷批次的列和答卷学员学籍的学习中心（StudentInfos.LcenterCode）
CREATE PROCEDURE Pr_tb_r_UserResourceQueryResult_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('tb_r_UserResourceQueryResult Batch LEFT JOIN (SELECT s.StudentCode, s.LcenterCode FROM tb_e_StudentSchoolInfo s) StudentInfos
    ON StudentInfos.StudentCode = Batch.UserName',
    'BatchID', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 发布对象
CREATE PROCEDURE Pr_tb_r_QueryPublishObject_Insert(IN QueryPublishID INT, IN ResourceCode VARCHAR(50), IN QueryID INT,
  IN ResourceTypeCode VARCHAR(2), IN CreateTime DATETIME)
BEGIN
  INSERT INTO tb_r_QueryPublishObject (ResourceCode, QueryID, ResourceTypeCode, CreateTime)
  VALUES (ResourceCode, QueryID, ResourceTypeCode, IFNULL(CreateTime, NOW()));
END;;

CREATE PROCEDURE Pr_tb_r_QueryPublishObject_Update(IN QueryPublishID INT, IN ResourceCode VARCHAR(50), IN QueryID INT,
  IN ResourceTypeCode VARCHAR(2), IN CreateTime DATETIME)
BEGIN
  UPDATE tb_r_QueryPublishObject p SET p.ResourceCode = ResourceCode, p.QueryID = QueryID, p.ResourceTypeCode = ResourceTypeCode,
    p.CreateTime = CreateTime
  WHERE p.QueryPublishID = QueryPublishID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryPublishObject_Delete(IN QueryPublishID INT)
BEGIN
  DELETE p FROM tb_r_QueryPublishObject p WHERE p.QueryPublishID = QueryPublishID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryPublishObject_DeleteByQuery(IN QueryID INT, IN ResourceType VARCHAR(2))
BEGIN
  DELETE p FROM tb_r_QueryPublishObject p WHERE p.QueryID = QueryID AND p.ResourceTypeCode = ResourceType;
END;;

CREATE PROCEDURE Pr_tb_r_QueryPublishObject_DeleteByResource(IN ResourceCode VARCHAR(50), IN ResourceType VARCHAR(2))
BEGIN
  DELETE p FROM tb_r_QueryPublishObject p WHERE p.ResourceCode = ResourceCode AND p.ResourceTypeCode = ResourceType;
END;;

CREATE PROCEDURE Pr_tb_r_QueryPublishObject_GetByPK(IN QueryPublishID INT)
BEGIN
  SELECT * FROM tb_r_QueryPublishObject p WHERE p.QueryPublishID = QueryPublishID;
END;;

-- 问卷在资源上的发布：资源编号为空时不限资源，问卷为0时不限问卷
CREATE PROCEDURE Pr_tb_r_GetQueryPublishObjectList(IN ResourceCode VARCHAR(50), IN ResourceType VARCHAR(2), IN QueryID INT)
BEGIN
  SELECT * FROM tb_r_QueryPublishObject p
  WHERE p.ResourceTypeCode = ResourceType AND (IFNULL(ResourceCode, '') = '' OR p.ResourceCode = ResourceCode)
    AND (IFNULL(QueryID, 0) = 0 OR p.QueryID = QueryID)
  ORDER BY p.QueryPublishID;
END;;

-- 查找发布：同上，只找问卷还在的发布，新发布的在前
CREATE PROCEDURE Pr_tb_r_GetQueryPublishObject_Search(IN ResourceCode VARCHAR(50), IN ResourceType VARCHAR(2), IN QueryID INT)
BEGIN
  SELECT p.* FROM tb_r_QueryPublishObject p JOIN tb_e_Query q ON q.QueryID = p.QueryID
  WHERE p.ResourceTypeCode = ResourceType AND (IFNULL(ResourceCode, '') = '' OR p.ResourceCode = ResourceCode)
    AND (IFNULL(QueryID, 0) = 0 OR p.QueryID = QueryID)
  ORDER BY p.CreateTime DESC, p.QueryPublishID DESC;
END;;

-- 资源上发布的未删除问卷：问卷、发布时间和发布编号，新发布的在前
CREATE PROCEDURE Pr_tb_r_QueryPublishObject_GetQueryListByResource(IN ResourceType VARCHAR(2), IN ResourceCode VARCHAR(50))
BEGIN
  SELECT p.QueryPublishID, p.QueryID, p.CreateTime FROM tb_r_QueryPublishObject p JOIN tb_e_Query q ON q.QueryID = p.QueryID
  WHERE p.ResourceTypeCode = ResourceType AND p.ResourceCode = ResourceCode AND q.IsDelete = 0
  ORDER BY p.CreateTime DESC, p.QueryPublishID DESC;
END;;

-- 资源上最新发布的一份可参加的问卷
CREATE PROCEDURE Pr_tb_r_QueryPublishObject_GetQueryID(IN ResourceType VARCHAR(2), IN ResourceCode VARCHAR(50))
BEGIN
  SELECT p.QueryID FROM tb_r_QueryPublishObject p JOIN tb_e_Query q ON q.QueryID = p.QueryID
  WHERE p.ResourceTypeCode = ResourceType AND p.ResourceCode = ResourceCode AND q.IsDelete = 0 AND q.Status = 1
    AND (q.EndTime IS NULL OR q.EndTime >= NOW())
  ORDER BY p.CreateTime DESC, p.QueryPublishID DESC LIMIT 1;
END;;

-- 发布列表：发布对象连同问卷名称、起止时间、创建人和资源类型名称
CREATE PROCEDURE Pr_tb_r_QueryPublishObject_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('(SELECT p.*, q.QueryName, q.BeginTime, q.EndTime, q.Status, q.CreateMan, q.IsDelete, t.ResourceTypeName
    FROM tb_r_QueryPublishObject p JOIN tb_e_Query q ON q.QueryID = p.QueryID LEFT JOIN tb_b_ResourceType t ON t.ResourceTypeCode = p.ResourceTypeCode) Publish',
    'CreateTime DESC', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 发布历史：问卷已结束的发布
CREATE PROCEDURE Pr_tb_r_QueryPublishObject_GetPagedList_History(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Pr_PagedRows('(SELECT p.*, q.QueryName, q.BeginTime, q.EndTime, q.Status, q.CreateMan, q.IsDelete, t.ResourceTypeName
    FROM tb_r_QueryPublishObject p JOIN tb_e_Query q ON q.QueryID = p.QueryID LEFT JOIN tb_b_ResourceType t ON t.ResourceTypeCode = p.ResourceTypeCode
    WHERE q.EndTime < NOW()) Publish',
    'CreateTime DESC', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END;;

-- 发布范围
CREATE PROCEDURE Pr_tb_r_QueryArea_GetAll()
BEGIN
  SELECT * FROM tb_r_QueryArea ORDER BY ID;
END;;

-- 问卷的发布范围（各资源类型的问卷共用其范围）
CREATE PROCEDURE Pr_tb_r_QueryArea_GetByQueryID(IN QueryID INT, IN ResourceType VARCHAR(20))
BEGIN
  SELECT * FROM tb_r_QueryArea a WHERE a.QueryID = QueryID ORDER BY a.ID;
END;;

CREATE PROCEDURE Pr_tb_r_QueryArea_Remove(IN ID INT)
BEGIN
  DELETE a FROM tb_r_QueryArea a WHERE a.ID = ID;
END;;

-- 加入一个范围，已有的不重复
CREATE PROCEDURE Pr_tb_r_QueryArea_Save(IN AreaType VARCHAR(20), IN AreaCode VARCHAR(50), IN QueryID INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM tb_r_QueryArea a WHERE a.QueryID = QueryID AND a.AreaType = AreaType AND a.AreaCode <=> AreaCode) THEN
    INSERT INTO tb_r_QueryArea (AreaType, AreaCode, QueryID) VALUES (AreaType, AreaCode, QueryID);
  END IF;
END;;

-- 临时调查
CREATE PROCEDURE Pr_Temporary_e_Inquiry_Insert(OUT InquiryID INT, IN Question VARCHAR(5000), IN Answer VARCHAR(5000), IN Model VARCHAR(50),
  IN LoginName VARCHAR(20), IN StudentCode VARCHAR(30))
BEGIN
  INSERT INTO Temporary_e_Inquiry (Question, Answer, Model, LoginName, StudentCode, CreateTime)
  VALUES (Question, Answer, Model, LoginName, StudentCode, NOW());
  SET InquiryID = LAST_INSERT_ID();
END;;

-- 学员是否已抽过卡：1已抽，0未抽
CREATE PROCEDURE Pr_Temporary_e_InquiryCard_IsGet(OUT IsGet INT, IN LoginName VARCHAR(20))
BEGIN
  SET IsGet = IF(EXISTS (SELECT 1 FROM Temporary_e_InquiryCard c WHERE c.LoginName = LoginName), 1, 0);
END;;

-- 抽卡：学员已抽过则为其卡，否则抽一张未被抽走的卡；没有卡了为空串
CREATE PROCEDURE Pr_Temporary_e_InquiryCard_GetCard(OUT Card VARCHAR(110), IN LoginName VARCHAR(20))
BEGIN
  DECLARE vCardID INT;
  SELECT MIN(c.CardID) INTO vCardID FROM Temporary_e_InquiryCard c WHERE c.LoginName = LoginName;
  IF vCardID IS NULL THEN
    SELECT MIN(c.CardID) INTO vCardID FROM Temporary_e_InquiryCard c WHERE c.LoginName IS NULL;
    UPDATE Temporary_e_InquiryCard c SET c.LoginName = LoginName, c.GetTime = NOW() WHERE c.CardID = vCardID AND c.LoginName IS NULL;
  END IF;
  SELECT IFNULL(MIN(c.Card), '') INTO Card FROM Temporary_e_InquiryCard c WHERE c.CardID = vCardID AND c.LoginName = LoginName;
END;;

DELIMITER ;
