-- Courseware (012 src/SQLServer/CourseWare): the courseware, its extra information, formats and
-- categories, its publication on courses, terminals, questions, video advertisements, the
-- courseware dictionaries, a learner's progress, the batch import and the SCORM items.

-- The courseware dictionaries, which the generic dictionary pages list and edit: the code first,
-- the name second, then Remark.
CREATE TABLE rs_e_CwType (TypeCode VARCHAR(50) NOT NULL PRIMARY KEY, TypeName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwFormat (FormatCode VARCHAR(50) NOT NULL PRIMARY KEY, FormatName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwCategory (CategoryCode VARCHAR(50) NOT NULL PRIMARY KEY, CategoryName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwFrom (FromCode VARCHAR(50) NOT NULL PRIMARY KEY, FromName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwRole (RoleCode VARCHAR(50) NOT NULL PRIMARY KEY, RoleName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwUserAge (UserAgeCode VARCHAR(50) NOT NULL PRIMARY KEY, UserAgeName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwUserLevel (UserLevelCode VARCHAR(50) NOT NULL PRIMARY KEY, UserLevelName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwDifficulty (DifficultyCode VARCHAR(50) NOT NULL PRIMARY KEY, DifficultyName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwEmotionType (EmotionTypeCode VARCHAR(50) NOT NULL PRIMARY KEY, EmotionTypeName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwPlugIn (PlugInCode VARCHAR(50) NOT NULL PRIMARY KEY, PlugInName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwLanguage (LanguageCode VARCHAR(50) NOT NULL PRIMARY KEY, LanguageName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwInteractLevel (InteractLevelCode VARCHAR(50) NOT NULL PRIMARY KEY, InteractLevelName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwBrowser (BrowserCode VARCHAR(50) NOT NULL PRIMARY KEY, BrowserName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwOS (OSCode VARCHAR(50) NOT NULL PRIMARY KEY, OSName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwTarget (TargetCode VARCHAR(50) NOT NULL PRIMARY KEY, TargetName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwResolution (ResolutionCode VARCHAR(50) NOT NULL PRIMARY KEY, ResolutionName VARCHAR(50), Remark VARCHAR(100));
CREATE TABLE rs_e_CwTransFormat (TransFormatCode VARCHAR(50) NOT NULL PRIMARY KEY, TransFormatName VARCHAR(50), Remark VARCHAR(100));

CREATE TABLE rs_e_Courseware (
  CoursewareID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CoursewareName VARCHAR(50), CoursewareState INT NOT NULL DEFAULT 0, TypeCode VARCHAR(50),
  LocationType INT NOT NULL DEFAULT 0, Location VARCHAR(200), UniversityCode VARCHAR(5), Duration INT,
  Copyright INT NOT NULL DEFAULT 0, CreatorID INT NOT NULL DEFAULT 0, CreatorName VARCHAR(50), CreateTime DATETIME,
  ModifierID INT NOT NULL DEFAULT 0, ModifierName VARCHAR(50), ModifyTime DATETIME, DeleteTime DATETIME,
  CoursewareCode VARCHAR(50), FromCode VARCHAR(50), IsNeedTranCode INT NOT NULL DEFAULT 0,
  TransCodeState INT NOT NULL DEFAULT 0, TransCodeDesc VARCHAR(500), CourseWareUrl VARCHAR(500),
  TransFormatCode VARCHAR(500), encodetype VARCHAR(20), watermark INT NOT NULL DEFAULT 0,
  encodescreenwidth BIGINT NOT NULL DEFAULT 0, encodestream INT NOT NULL DEFAULT 0, playtime INT,
  PilotLength INT, PassScore INT);
-- The formats and the categories checked for a courseware.
CREATE TABLE rs_r_CoursewareFormat (CoursewareID INT NOT NULL, FormatCode VARCHAR(50) NOT NULL, PRIMARY KEY (CoursewareID, FormatCode));
CREATE TABLE rs_r_CoursewareCategory (CoursewareID INT NOT NULL, CategoryCode VARCHAR(50) NOT NULL, PRIMARY KEY (CoursewareID, CategoryCode));

CREATE TABLE rs_e_CoursewareExpandInfo (
  ExpandInfoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, CoursewareID INT NOT NULL,
  OSCode VARCHAR(50), BrowserCode VARCHAR(50), UserTypeCode VARCHAR(50), UserLevelCode VARCHAR(50),
  DifficultyCode VARCHAR(50), MakeTime DATETIME, OtherRequire VARCHAR(200), CourseFee VARCHAR(50),
  Introduce VARCHAR(200), Version VARCHAR(50), Keyword VARCHAR(200), LanguageCode VARCHAR(50),
  PrelectorName VARCHAR(500), ResourceCreater VARCHAR(500), ResponsibilityPerson VARCHAR(500),
  Cooperator VARCHAR(500), CoveredScope VARCHAR(500), CoursewareSize INT NOT NULL DEFAULT 0,
  UserAgeCode VARCHAR(50), InteractLevelCode VARCHAR(50), TargetCode VARCHAR(50), EmotionTypeCode VARCHAR(50),
  ResolutionCode VARCHAR(50), SketchLocation VARCHAR(500), KEY (CoursewareID));

CREATE TABLE rs_e_CwCopyrightInfo (CopyrightInfoID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CopyrightName VARCHAR(50), CopyrightAddress VARCHAR(50), CopyrightTel VARCHAR(20), CopyrightEmail VARCHAR(50));
CREATE TABLE rs_e_CwShow (ShowID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ShowPath VARCHAR(200), ShowFrom VARCHAR(50), FormatCode VARCHAR(50), Remark VARCHAR(100));

-- A courseware published on a course.
CREATE TABLE rs_r_CoursewarePromulgate (CourseID INT NOT NULL, CoursewareID INT NOT NULL,
  PromulgatorID INT NOT NULL DEFAULT 0, PromulgatorName VARCHAR(50), PromulgateTime DATETIME,
  PromulgateState INT NOT NULL DEFAULT 0, PromulgateOrder INT NOT NULL DEFAULT 0, Remark VARCHAR(100),
  IsPrePass INT NOT NULL DEFAULT 0, PRIMARY KEY (CourseID, CoursewareID), KEY (CoursewareID));
-- The courseware that must come before another in a course.
CREATE TABLE rs_r_CourseWareExecuteOrder (CourseID INT NOT NULL, CourseWareID INT NOT NULL,
  PreCourseWareID INT NOT NULL DEFAULT 0, UserID INT NOT NULL DEFAULT 0, Createtime DATETIME,
  PRIMARY KEY (CourseID, CourseWareID));
CREATE TABLE rs_r_CoursewareRole (CoursewareRoleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CoursewareID INT NOT NULL DEFAULT 0, RoleCode VARCHAR(50), ContributeName VARCHAR(50),
  UniversityCode VARCHAR(5), ContributeEmail VARCHAR(200), ContributeTel VARCHAR(50));

-- Terminals (PC, phone, ...) and the transcoded copy of a courseware for each.
CREATE TABLE rs_e_TerminalType (TerminalTypeCode VARCHAR(50) NOT NULL PRIMARY KEY, TerminalTypeName VARCHAR(50),
  IsNeedTranCode INT NOT NULL DEFAULT 0);
CREATE TABLE rs_r_CoursewareTerminal (CoursewareTerminalID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CoursewareID INT NOT NULL, TerminalTypeCode VARCHAR(50), TransCodeState INT NOT NULL DEFAULT 0,
  TransCodeDesc VARCHAR(500), CourseWareUrl VARCHAR(500), encodetype VARCHAR(20), watermark INT,
  encodescreenwidth BIGINT, encodestream INT, playtime BIGINT, CourseWareSize BIGINT, CreatorID INT,
  CreateTime DATETIME, KEY (CoursewareID));

-- Video advertisements, their play points, the ads set for a course and the default ones.
CREATE TABLE rs_e_PlayPoint (PlaypointCode VARCHAR(50) NOT NULL PRIMARY KEY, PlaypointName VARCHAR(50),
  Remark VARCHAR(100), VideoAdsType INT NOT NULL DEFAULT 1);
CREATE TABLE rs_e_VideoAds (VideoAdsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, VideoAdsTile VARCHAR(100),
  VideoAdsContent VARCHAR(500), AdsLink VARCHAR(500), VideoAdsType INT NOT NULL DEFAULT 1,
  Status INT NOT NULL DEFAULT 0, remark VARCHAR(1000), Creator INT NOT NULL DEFAULT 0, CreateTime DATETIME);
CREATE TABLE rs_r_CourseWareAd (TerminalVideoAdsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL, VideoAdsID INT NOT NULL, PlaypointCode VARCHAR(50), TerminalTypeCode VARCHAR(50),
  FlyWordLocation INT NOT NULL DEFAULT 0, Status INT NOT NULL DEFAULT 0, CreateTime DATETIME,
  Creator INT NOT NULL DEFAULT 0, KEY (CourseID, PlaypointCode, TerminalTypeCode));
CREATE TABLE rs_r_DefaultAds (DefaultAdsID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PlaypointCode VARCHAR(50), TerminalTypeCode VARCHAR(50), FlyWordLocation INT NOT NULL DEFAULT 0,
  VideoAdsID INT NOT NULL DEFAULT 0, CreateTime DATETIME, Creator INT NOT NULL DEFAULT 0);

-- Questions of a courseware and the learner's answers.
CREATE TABLE rs_e_Question (QuestionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, CourseWareID INT NOT NULL,
  QuestionName VARCHAR(200), QuestionType INT NOT NULL DEFAULT 1, QuestionScore INT NOT NULL DEFAULT 0,
  OptionItem VARCHAR(500), Answer VARCHAR(20), CreateUser INT NOT NULL DEFAULT 0, CreateTime DATETIME,
  KEY (CourseWareID));
CREATE TABLE rs_r_UserAnswer (UserID INT NOT NULL, CourseWareID INT NOT NULL, QuestionID INT NOT NULL,
  UserAnswer VARCHAR(500), Score INT NOT NULL DEFAULT 0, AnswerTime DATETIME,
  PRIMARY KEY (UserID, CourseWareID, QuestionID));

-- A learner's bookmarks, views and progress.
CREATE TABLE rs_r_CWTag (CWTagID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserID INT NOT NULL,
  CourseWareID INT NOT NULL, CWTagName VARCHAR(200), TimeSpan VARCHAR(20), CreateTime DATETIME);
CREATE TABLE rs_e_CourseWareViewLog (CourseWareViewID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  StudentCode VARCHAR(30), UserName VARCHAR(20), CourseID INT NOT NULL DEFAULT 0, CoursewareID INT NOT NULL DEFAULT 0,
  UserType VARCHAR(20), LoadDate DATETIME, UnloadDate DATETIME, OnlineTime INT NOT NULL DEFAULT 0,
  ClientIP VARCHAR(200), KEY (UserName, CoursewareID));
-- The courseware of a course that a user opened last.
CREATE TABLE rs_r_UserCourseWare (UserID INT NOT NULL, CourseID INT NOT NULL, CourseWareID INT NOT NULL,
  StudyTime DATETIME, PRIMARY KEY (UserID, CourseID, CourseWareID));
-- The courseware that a user has studied.
CREATE TABLE rs_r_UserStudyCourseWare (UserID INT NOT NULL, CourseWareID INT NOT NULL, StudyTime DATETIME,
  PRIMARY KEY (UserID, CourseWareID));

-- The batch import of courseware from a sheet: the batches and their rows.
CREATE TABLE rs_Courseware_ImportBatch (id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserID INT,
  RealName VARCHAR(50), UniversityCode VARCHAR(50), FilePath VARCHAR(500), ImportDate DATETIME);
CREATE TABLE rs_Courseware_Import (id INT NOT NULL, CourseName VARCHAR(100), CoursewareName VARCHAR(100),
  Duration VARCHAR(50), CwUniversity VARCHAR(50), Location VARCHAR(500), LocationType VARCHAR(50),
  Category VARCHAR(50), Type VARCHAR(50), Format VARCHAR(50), State VARCHAR(50), `From` VARCHAR(50),
  Guid INT NOT NULL, KEY (Guid));

-- SCORM: the items and resources read from a manifest, and the imported ones of each courseware.
CREATE TABLE z_Item (courseNumber DOUBLE, organizedID VARCHAR(255), organizedName VARCHAR(255),
  identifier VARCHAR(255), identifierName VARCHAR(255), identifierParent VARCHAR(255),
  identifierref VARCHAR(255), isvisible TINYINT(1), number DOUBLE);
CREATE TABLE z_Resource (identifier VARCHAR(255), scormtype VARCHAR(255), href VARCHAR(255), fileUrl VARCHAR(255));
CREATE TABLE sco_e_Item (ItemID UUID NOT NULL PRIMARY KEY, CoursewareID INT NOT NULL,
  OrganizationID VARCHAR(255), OrganizationName VARCHAR(255), Identifier VARCHAR(255), ItemName VARCHAR(255),
  ParentIdentifier VARCHAR(255), IdentifierRef VARCHAR(255), IsVisible TINYINT(1) NOT NULL DEFAULT 1,
  ItemOrder INT NOT NULL DEFAULT 0, KEY (CoursewareID));
CREATE TABLE sco_e_Resource (CoursewareID INT NOT NULL, Identifier VARCHAR(255), ScormType VARCHAR(255),
  Href VARCHAR(255), FileUrl VARCHAR(255), KEY (CoursewareID, Identifier));

DELIMITER //

-- Rs_e_CoursewareDataAccess
CREATE PROCEDURE Pr_rs_e_Courseware_Insert(OUT CoursewareID INT, IN CoursewareName VARCHAR(50),
  IN CoursewareState INT, IN TypeCode VARCHAR(50), IN LocationType INT, IN Location VARCHAR(200),
  IN UniversityCode VARCHAR(5), IN Duration INT, IN Copyright INT, IN CreatorID INT, IN CreatorName VARCHAR(50),
  IN CreateTime DATETIME, IN ModifierID INT, IN ModifierName VARCHAR(50), IN ModifyTime DATETIME,
  IN DeleteTime DATETIME, IN CoursewareCode VARCHAR(50), IN FromCode VARCHAR(50), IN IsNeedTranCode INT,
  IN TransCodeState INT, IN TransCodeDesc VARCHAR(500), IN CourseWareUrl VARCHAR(500),
  IN TransFormatCode VARCHAR(500), IN encodetype VARCHAR(20), IN watermark INT, IN encodescreenwidth BIGINT,
  IN encodestream INT, IN playtime INT, IN PilotLength INT, IN PassScore INT)
BEGIN
  INSERT INTO rs_e_Courseware (CoursewareName, CoursewareState, TypeCode, LocationType, Location, UniversityCode,
    Duration, Copyright, CreatorID, CreatorName, CreateTime, ModifierID, ModifierName, ModifyTime, DeleteTime,
    CoursewareCode, FromCode, IsNeedTranCode, TransCodeState, TransCodeDesc, CourseWareUrl, TransFormatCode,
    encodetype, watermark, encodescreenwidth, encodestream, playtime, PilotLength, PassScore)
  VALUES (CoursewareName, IFNULL(CoursewareState, 0), TypeCode, IFNULL(LocationType, 0), Location, UniversityCode,
    Duration, IFNULL(Copyright, 0), IFNULL(CreatorID, 0), CreatorName, CreateTime, IFNULL(ModifierID, 0), ModifierName,
    ModifyTime, DeleteTime, CoursewareCode, FromCode, IFNULL(IsNeedTranCode, 0), IFNULL(TransCodeState, 0),
    TransCodeDesc, CourseWareUrl, TransFormatCode, encodetype, IFNULL(watermark, 0), IFNULL(encodescreenwidth, 0),
    IFNULL(encodestream, 0), playtime, PilotLength, PassScore);
  SET CoursewareID = LAST_INSERT_ID();
END//

-- A courseware goes with its extra information, formats, categories, terminals, publications,
-- questions and roles.
CREATE PROCEDURE Pr_rs_e_Courseware_Delete(IN CoursewareID INT)
BEGIN
  DELETE FROM rs_e_CoursewareExpandInfo WHERE rs_e_CoursewareExpandInfo.CoursewareID = CoursewareID;
  DELETE FROM rs_r_CoursewareFormat WHERE rs_r_CoursewareFormat.CoursewareID = CoursewareID;
  DELETE FROM rs_r_CoursewareCategory WHERE rs_r_CoursewareCategory.CoursewareID = CoursewareID;
  DELETE FROM rs_r_CoursewareTerminal WHERE rs_r_CoursewareTerminal.CoursewareID = CoursewareID;
  DELETE FROM rs_r_CoursewarePromulgate WHERE rs_r_CoursewarePromulgate.CoursewareID = CoursewareID;
  DELETE FROM rs_r_CourseWareExecuteOrder WHERE rs_r_CourseWareExecuteOrder.CourseWareID = CoursewareID;
  DELETE FROM rs_e_Question WHERE rs_e_Question.CourseWareID = CoursewareID;
  DELETE FROM rs_r_CoursewareRole WHERE rs_r_CoursewareRole.CoursewareID = CoursewareID;
  DELETE FROM rs_e_Courseware WHERE rs_e_Courseware.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_e_Courseware_Update(IN CoursewareID INT, IN CoursewareName VARCHAR(50),
  IN CoursewareState INT, IN TypeCode VARCHAR(50), IN LocationType INT, IN Location VARCHAR(200),
  IN UniversityCode VARCHAR(5), IN Duration INT, IN Copyright INT, IN CreatorID INT, IN CreatorName VARCHAR(50),
  IN CreateTime DATETIME, IN ModifierID INT, IN ModifierName VARCHAR(50), IN ModifyTime DATETIME,
  IN DeleteTime DATETIME, IN CoursewareCode VARCHAR(50), IN FromCode VARCHAR(50), IN IsNeedTranCode INT,
  IN TransCodeState INT, IN TransCodeDesc VARCHAR(500), IN CourseWareUrl VARCHAR(500),
  IN TransFormatCode VARCHAR(500), IN encodetype VARCHAR(20), IN watermark INT, IN encodescreenwidth BIGINT,
  IN encodestream INT, IN playtime INT, IN PilotLength INT, IN PassScore INT)
BEGIN
  UPDATE rs_e_Courseware c SET c.CoursewareName = CoursewareName, c.CoursewareState = IFNULL(CoursewareState, 0),
    c.TypeCode = TypeCode, c.LocationType = IFNULL(LocationType, 0), c.Location = Location,
    c.UniversityCode = UniversityCode, c.Duration = Duration, c.Copyright = IFNULL(Copyright, 0),
    c.CreatorID = IFNULL(CreatorID, 0), c.CreatorName = CreatorName, c.CreateTime = CreateTime,
    c.ModifierID = IFNULL(ModifierID, 0), c.ModifierName = ModifierName, c.ModifyTime = ModifyTime,
    c.DeleteTime = DeleteTime, c.CoursewareCode = CoursewareCode, c.FromCode = FromCode,
    c.IsNeedTranCode = IFNULL(IsNeedTranCode, 0), c.TransCodeState = IFNULL(TransCodeState, 0),
    c.TransCodeDesc = TransCodeDesc, c.CourseWareUrl = CourseWareUrl, c.TransFormatCode = TransFormatCode,
    c.encodetype = encodetype, c.watermark = IFNULL(watermark, 0), c.encodescreenwidth = IFNULL(encodescreenwidth, 0),
    c.encodestream = IFNULL(encodestream, 0), c.playtime = playtime, c.PilotLength = PilotLength, c.PassScore = PassScore
  WHERE c.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_e_Courseware_GetByPk(IN CoursewareID INT)
BEGIN
  SELECT * FROM rs_e_Courseware c WHERE c.CoursewareID = CoursewareID;
END//

-- The courseware with its extra information, its formats and its categories.
CREATE PROCEDURE Pr_rs_e_Courseware_GetDetailByPk(IN CoursewareID INT)
BEGIN
  SELECT c.*, e.ExpandInfoID, e.OSCode, e.BrowserCode, e.UserTypeCode, e.UserLevelCode, e.DifficultyCode,
    e.MakeTime, e.OtherRequire, e.CourseFee, e.Introduce, e.Version, e.Keyword, e.LanguageCode, e.PrelectorName,
    e.ResourceCreater, e.ResponsibilityPerson, e.Cooperator, e.CoveredScope, e.CoursewareSize, e.UserAgeCode,
    e.InteractLevelCode, e.TargetCode, e.EmotionTypeCode, e.ResolutionCode, e.SketchLocation,
    (SELECT GROUP_CONCAT(f.FormatCode ORDER BY f.FormatCode) FROM rs_r_CoursewareFormat f
      WHERE f.CoursewareID = c.CoursewareID) AS FormatCode,
    (SELECT GROUP_CONCAT(g.CategoryCode ORDER BY g.CategoryCode) FROM rs_r_CoursewareCategory g
      WHERE g.CoursewareID = c.CoursewareID) AS CategoryCode
  FROM rs_e_Courseware c LEFT JOIN rs_e_CoursewareExpandInfo e ON e.CoursewareID = c.CoursewareID
  WHERE c.CoursewareID = CoursewareID;
END//

-- The checked codes travel as one comma-separated string.
CREATE PROCEDURE Pr_rs_r_CoursewareFormat_GetByID(IN CoursewareID INT, OUT CheckedFormatCode VARCHAR(500))
BEGIN
  SELECT GROUP_CONCAT(f.FormatCode ORDER BY f.FormatCode) INTO CheckedFormatCode
  FROM rs_r_CoursewareFormat f WHERE f.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareFormat_UpdateByID(IN CoursewareID INT, IN CheckedFormatCode VARCHAR(500))
BEGIN
  DELETE FROM rs_r_CoursewareFormat WHERE rs_r_CoursewareFormat.CoursewareID = CoursewareID;
  INSERT IGNORE INTO rs_r_CoursewareFormat (CoursewareID, FormatCode)
  SELECT CoursewareID, TRIM(j.v) FROM JSON_TABLE(CONCAT('["', REPLACE(IFNULL(CheckedFormatCode, ''), ',', '","'), '"]'),
    '$[*]' COLUMNS (v VARCHAR(50) PATH '$')) j WHERE TRIM(j.v) <> '';
END//

CREATE PROCEDURE Pr_rs_r_CoursewareCategory_GetByID(IN CoursewareID INT, OUT CheckedCategoryCode VARCHAR(500))
BEGIN
  SELECT GROUP_CONCAT(g.CategoryCode ORDER BY g.CategoryCode) INTO CheckedCategoryCode
  FROM rs_r_CoursewareCategory g WHERE g.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareCategory_UpdateByID(IN CoursewareID INT, IN CheckedCategoryCode VARCHAR(500))
BEGIN
  DELETE FROM rs_r_CoursewareCategory WHERE rs_r_CoursewareCategory.CoursewareID = CoursewareID;
  INSERT IGNORE INTO rs_r_CoursewareCategory (CoursewareID, CategoryCode)
  SELECT CoursewareID, TRIM(j.v) FROM JSON_TABLE(CONCAT('["', REPLACE(IFNULL(CheckedCategoryCode, ''), ',', '","'), '"]'),
    '$[*]' COLUMNS (v VARCHAR(50) PATH '$')) j WHERE TRIM(j.v) <> '';
END//

-- The criteria name the courseware's columns and FormatCode, its checked formats.
CREATE PROCEDURE Pr_rs_e_Courseware_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT c.*, (SELECT GROUP_CONCAT(f.FormatCode ORDER BY f.FormatCode) FROM rs_r_CoursewareFormat f
    WHERE f.CoursewareID = c.CoursewareID) AS FormatCode FROM rs_e_Courseware c) t', '*',
    StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CoursewareID'), Criteria, ReturnValue);
END//

-- The search page's conditions: a part of the name, the university (one code or a list of
-- codes, empty for all), type, format, the course (0 for any) and whether the question courseware
-- (type 07) is shown (0 hides it, 2 shows only it). Deleted courseware (state -1) is left out.
CREATE PROCEDURE Pr_rs_e_Courseware_GetPagedList_BaseCond(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression TEXT, IN CoursewareName VARCHAR(100), IN UniversityCode VARCHAR(4000), IN TypeCode VARCHAR(50),
  IN FormatCode VARCHAR(50), IN CourseID INT, IN ShowQuestionCourseware INT, OUT ReturnValue INT)
BEGIN
  SET @rs_name = IFNULL(CoursewareName, ''), @rs_univ = IFNULL(UniversityCode, ''), @rs_type = IFNULL(TypeCode, ''),
    @rs_format = IFNULL(FormatCode, ''), @rs_course = IFNULL(CourseID, 0), @rs_show = IFNULL(ShowQuestionCourseware, 1);
  SET @rs_where = ' FROM (SELECT c.*, (SELECT GROUP_CONCAT(f.FormatCode ORDER BY f.FormatCode) FROM rs_r_CoursewareFormat f
      WHERE f.CoursewareID = c.CoursewareID) AS FormatCode FROM rs_e_Courseware c) t
    WHERE t.CoursewareState <> -1 AND (? = '''' OR t.CoursewareName LIKE CONCAT(''%'', ?, ''%''))
      AND (? = '''' OR FIND_IN_SET(t.UniversityCode, ?) > 0) AND (? = '''' OR t.TypeCode = ?)
      AND (? = '''' OR EXISTS (SELECT 1 FROM rs_r_CoursewareFormat f WHERE f.CoursewareID = t.CoursewareID AND f.FormatCode = ?))
      AND (? = 0 OR EXISTS (SELECT 1 FROM rs_r_CoursewarePromulgate p WHERE p.CoursewareID = t.CoursewareID AND p.CourseID = ?))
      AND (? NOT IN (0, 2) OR (? = 0 AND IFNULL(t.TypeCode, '''') <> ''07'') OR (? = 2 AND t.TypeCode = ''07''))';
  SET @rs_sql = CONCAT('SELECT COUNT(*) INTO @rs_total', @rs_where);
  PREPARE rs_stmt FROM @rs_sql;
  EXECUTE rs_stmt USING @rs_name, @rs_name, @rs_univ, @rs_univ, @rs_type, @rs_type, @rs_format, @rs_format,
    @rs_course, @rs_course, @rs_show, @rs_show, @rs_show;
  DEALLOCATE PREPARE rs_stmt;
  SET ReturnValue = @rs_total;
  SET @rs_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @rs_max = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SET @rs_sql = CONCAT('SELECT t.*', @rs_where, ' ORDER BY ',
    IF(TRIM(IFNULL(SortExpression, '')) = '', 'CoursewareID DESC', SortExpression), ' LIMIT ?, ?');
  PREPARE rs_stmt FROM @rs_sql;
  EXECUTE rs_stmt USING @rs_name, @rs_name, @rs_univ, @rs_univ, @rs_type, @rs_type, @rs_format, @rs_format,
    @rs_course, @rs_course, @rs_show, @rs_show, @rs_show, @rs_start, @rs_max;
  DEALLOCATE PREPARE rs_stmt;
END//

-- The courseware published on a course with its publication (state -1 for every state), of the
-- given universities (a code or a list, empty for all), in the publication order.
CREATE PROCEDURE Pr_rs_e_Courseware_GetByCourse(IN CourseID INT, IN PromulgateState INT, IN UniversityCode VARCHAR(4000))
BEGIN
  SELECT c.*, p.CourseID, p.PromulgatorID, p.PromulgatorName, p.PromulgateTime, p.PromulgateState,
    p.PromulgateOrder, p.Remark, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
  WHERE p.CourseID = CourseID AND (IFNULL(PromulgateState, -1) = -1 OR p.PromulgateState = PromulgateState)
    AND (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(c.UniversityCode, UniversityCode) > 0)
  ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- What a learner of the course may play on a terminal: the published courseware in use, in the
-- publication order. Terminal "0" (or none) is the courseware itself; another terminal takes the
-- courseware that has a copy for it, at that copy's address.
CREATE PROCEDURE rs_CourseTerminalList(IN CourseID INT, IN TerminalType VARCHAR(50), IN TopCount INT)
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, c.CoursewareState, c.TypeCode, c.LocationType,
    IFNULL(t.CourseWareUrl, c.Location) AS Location, c.UniversityCode, c.Duration, c.CreateTime, c.IsNeedTranCode,
    c.TransCodeState, c.CourseWareUrl, c.playtime, c.PilotLength, c.PassScore, p.CourseID, p.PromulgateOrder, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
    LEFT JOIN rs_r_CoursewareTerminal t ON t.CoursewareID = c.CoursewareID AND t.TerminalTypeCode = TerminalType
  WHERE p.CourseID = CourseID AND p.PromulgateState = 1 AND c.CoursewareState = 1
    AND (IFNULL(TerminalType, '0') IN ('', '0') OR t.CoursewareTerminalID IS NOT NULL)
  ORDER BY p.PromulgateOrder, c.CoursewareID
  LIMIT TopCount;
END//

CREATE PROCEDURE pr_Courseware_getListByCourseID(IN CourseID INT, IN TerminalType VARCHAR(50))
BEGIN
  CALL rs_CourseTerminalList(CourseID, TerminalType, 2147483647);
END//

-- The first courseware of the course to try out.
CREATE PROCEDURE pr_Courseware_getExperienceByCourseID(IN TopCount INT, IN CourseID INT, IN TerminalType VARCHAR(50))
BEGIN
  CALL rs_CourseTerminalList(CourseID, TerminalType, GREATEST(IFNULL(TopCount, 1), 0));
END//

-- The same list with the user's study of each: studied, passed, opened last.
CREATE PROCEDURE pr_Courseware_getListByCourseIDUserID(IN CourseID INT, IN TerminalType VARCHAR(50), IN UserID INT)
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, c.TypeCode, IFNULL(t.CourseWareUrl, c.Location) AS Location,
    c.UniversityCode, c.Duration, c.playtime, c.PilotLength, c.PassScore, p.PromulgateOrder, p.IsPrePass,
    (s.UserID IS NOT NULL) AS IsStudied,
    (SELECT IFNULL(CAST(SUM(a.Score) AS INT), 0) FROM rs_r_UserAnswer a WHERE a.UserID = UserID
      AND a.CourseWareID = c.CoursewareID) AS Score,
    u.StudyTime AS LastStudyTime
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
    LEFT JOIN rs_r_CoursewareTerminal t ON t.CoursewareID = c.CoursewareID AND t.TerminalTypeCode = TerminalType
    LEFT JOIN rs_r_UserStudyCourseWare s ON s.UserID = UserID AND s.CourseWareID = c.CoursewareID
    LEFT JOIN rs_r_UserCourseWare u ON u.UserID = UserID AND u.CourseID = p.CourseID AND u.CourseWareID = c.CoursewareID
  WHERE p.CourseID = CourseID AND p.PromulgateState = 1 AND c.CoursewareState = 1
    AND (IFNULL(TerminalType, '0') IN ('', '0') OR t.CoursewareTerminalID IS NOT NULL)
  ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- Every courseware tied to the course, published or not.
CREATE PROCEDURE Pr_rs_e_Courseware_GetByCourseID(IN CourseID INT)
BEGIN
  SELECT c.*, p.PromulgateState, p.PromulgateOrder, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
  WHERE p.CourseID = CourseID ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- The published courseware of the course.
CREATE PROCEDURE Pr_rs_e_CoursewareGetListByCourseID(IN CourseID INT)
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, c.TypeCode, c.Location, c.UniversityCode, c.Duration,
    p.PromulgateOrder, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
  WHERE p.CourseID = CourseID AND p.PromulgateState = 1 AND c.CoursewareState = 1
  ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- The course with the count of its published courseware.
CREATE PROCEDURE Pr_rs_e_CourseWareCourseInfo(IN CourseID INT)
BEGIN
  SELECT co.CourseID, co.CourseName, co.UniversityCode,
    (SELECT COUNT(*) FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
      WHERE p.CourseID = co.CourseID AND p.PromulgateState = 1 AND c.CoursewareState = 1) AS CoursewareCount
  FROM tb_e_Course co WHERE co.CourseID = CourseID;
END//

-- For the courses of the list: "course:count of the courseware to play on the terminal", comma-separated.
CREATE PROCEDURE Pr_rs_e_CourseWare_Courseinfos(IN CourseIDs VARCHAR(4000), IN TerminalType VARCHAR(50))
BEGIN
  SELECT IFNULL(GROUP_CONCAT(CONCAT(x.CourseID, ':', x.Cnt) ORDER BY x.CourseID), '') AS Courseinfos
  FROM (SELECT co.CourseID, (SELECT COUNT(*) FROM rs_r_CoursewarePromulgate p
          JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
          LEFT JOIN rs_r_CoursewareTerminal t ON t.CoursewareID = c.CoursewareID AND t.TerminalTypeCode = TerminalType
          WHERE p.CourseID = co.CourseID AND p.PromulgateState = 1 AND c.CoursewareState = 1
            AND (IFNULL(TerminalType, '0') IN ('', '0') OR t.CoursewareTerminalID IS NOT NULL)) AS Cnt
        FROM tb_e_Course co WHERE FIND_IN_SET(co.CourseID, REPLACE(IFNULL(CourseIDs, ''), ' ', '')) > 0) x;
END//

-- The user's time on the courseware, from the view log.
CREATE PROCEDURE Pr_rs_e_CoursewareSessionTimeByCoursewareID(IN UserID INT, IN CoursewareID INT)
BEGIN
  SELECT COUNT(*) AS SessionCount, IFNULL(CAST(SUM(v.OnlineTime) AS INT), 0) AS OnlineTime,
    MIN(v.LoadDate) AS FirstLoadDate, MAX(v.UnloadDate) AS LastUnloadDate
  FROM rs_e_CourseWareViewLog v JOIN Site_User u ON u.LoginName = v.UserName
  WHERE u.UserID = UserID AND v.CoursewareID = CoursewareID;
END//

-- The courseware of a university, for the SCORM import.
CREATE PROCEDURE sp_Rs_e_Courseware_GetList(IN universitycode VARCHAR(5))
BEGIN
  SELECT c.CoursewareID AS CourseWareID, c.CoursewareName FROM rs_e_Courseware c
  WHERE c.UniversityCode = universitycode AND c.CoursewareState <> -1 ORDER BY c.CoursewareID;
END//

-- The columns of a table, to choose the ones to export.
CREATE PROCEDURE Pr_Courseware_GetColumns(IN tableName VARCHAR(200))
BEGIN
  SELECT COLUMN_NAME AS ColumnName, DATA_TYPE AS DataType, COLUMN_COMMENT AS ColumnDesc
  FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = tableName
  ORDER BY ORDINAL_POSITION;
END//

-- The chosen columns of the courseware that match the condition (both SQL from the code); with
-- bAllCourse 1, one row for each course that the courseware is published on.
CREATE PROCEDURE Pr_Courseware_ExportSearch(IN bAllCourse INT, IN ColumnsToExport TEXT, IN `Condition` TEXT)
BEGIN
  DECLARE w TEXT DEFAULT '';
  IF TRIM(IFNULL(`Condition`, '')) <> '' THEN
    SET w = IF(LOWER(TRIM(`Condition`)) LIKE 'and %', CONCAT(' ', `Condition`), CONCAT(' AND (', `Condition`, ')'));
  END IF;
  SET @rs_sql = CONCAT('SELECT ', IF(TRIM(IFNULL(ColumnsToExport, '')) = '', '*', ColumnsToExport),
    ' FROM (SELECT c.*, (SELECT GROUP_CONCAT(f.FormatCode ORDER BY f.FormatCode) FROM rs_r_CoursewareFormat f
      WHERE f.CoursewareID = c.CoursewareID) AS FormatCode',
    IF(IFNULL(bAllCourse, 0) = 1, ', co.CourseID, co.CourseName FROM rs_e_Courseware c
      JOIN rs_r_CoursewarePromulgate p ON p.CoursewareID = c.CoursewareID JOIN tb_e_Course co ON co.CourseID = p.CourseID',
      ' FROM rs_e_Courseware c'), ') t WHERE 1=1', w, ' ORDER BY CoursewareID');
  PREPARE rs_stmt FROM @rs_sql; EXECUTE rs_stmt; DEALLOCATE PREPARE rs_stmt;
END//

-- Courseware published on courses of the given universities (one course, or 0 for all) while it
-- belongs to another university.
CREATE PROCEDURE Pr_Courseware_GetDisagreeRelation(IN UniversityCode VARCHAR(4000), IN CourseID INT)
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, c.UniversityCode AS CoursewareUniversityCode, co.CourseID,
    co.CourseName, co.UniversityCode, p.PromulgateState
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
    JOIN tb_e_Course co ON co.CourseID = p.CourseID
  WHERE (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(co.UniversityCode, UniversityCode) > 0)
    AND (IFNULL(CourseID, 0) = 0 OR co.CourseID = CourseID) AND IFNULL(c.UniversityCode, '') <> IFNULL(co.UniversityCode, '')
  ORDER BY co.CourseID, c.CoursewareID;
END//

-- Courseware of the given universities that no course carries.
CREATE PROCEDURE Pr_Courseware_NoRelation(IN UniversityCode VARCHAR(4000))
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, c.UniversityCode, c.TypeCode, c.Location, c.CreateTime
  FROM rs_e_Courseware c
  WHERE c.CoursewareState <> -1 AND (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(c.UniversityCode, UniversityCode) > 0)
    AND NOT EXISTS (SELECT 1 FROM rs_r_CoursewarePromulgate p WHERE p.CoursewareID = c.CoursewareID)
  ORDER BY c.CoursewareID;
END//

-- Publishes the source course's courseware of the list (empty: all of it) on the target course,
-- with their state and order; what the target already carries stays.
CREATE PROCEDURE Pr_Courseware_CopyRelation(IN SourceCourseID INT, IN TargetCourseID INT, IN CoursewareList VARCHAR(8000),
  IN PromulgatorId INT, IN PromulgatorName VARCHAR(50), IN PromulgateTime DATETIME)
BEGIN
  INSERT IGNORE INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime,
    PromulgateState, PromulgateOrder, Remark, IsPrePass)
  SELECT TargetCourseID, p.CoursewareID, PromulgatorId, PromulgatorName, PromulgateTime, p.PromulgateState,
    p.PromulgateOrder, p.Remark, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p
  WHERE p.CourseID = SourceCourseID
    AND (IFNULL(CoursewareList, '') = '' OR FIND_IN_SET(p.CoursewareID, REPLACE(CoursewareList, ' ', '')) > 0);
END//

-- The courseware waiting in a transcoding state, the oldest first.
CREATE PROCEDURE Pr_Courseware_GetJallanorTransList(IN TransCodeState INT, IN RequestCount INT)
BEGIN
  SELECT * FROM rs_e_Courseware c WHERE c.IsNeedTranCode = 1 AND c.TransCodeState = TransCodeState
  ORDER BY c.CoursewareID LIMIT RequestCount;
END//

CREATE PROCEDURE Pr_Courseware_SetTransCodeState(IN CoursewareID INT, IN TransCodeState INT)
BEGIN
  UPDATE rs_e_Courseware c SET c.TransCodeState = TransCodeState WHERE c.CoursewareID = CoursewareID;
END//

-- The result of a transcoding: state, address, description, play time; the size goes to the
-- courseware's extra information.
CREATE PROCEDURE Pr_Courseware_SetTransResult(IN CoursewareID INT, IN TransCodeState INT, IN CourseWareUrl VARCHAR(500),
  IN TransCodeDesc VARCHAR(500), IN duration BIGINT, IN size BIGINT)
BEGIN
  UPDATE rs_e_Courseware c SET c.TransCodeState = TransCodeState, c.CourseWareUrl = CourseWareUrl,
    c.TransCodeDesc = TransCodeDesc, c.playtime = duration WHERE c.CoursewareID = CoursewareID;
  UPDATE rs_e_CoursewareExpandInfo e SET e.CoursewareSize = size WHERE e.CoursewareID = CoursewareID;
END//

-- The batch import: a batch, its rows, their check and the import of a batch that passed it.
CREATE PROCEDURE pr_rs_Courseware_ImportBatch_Insert(OUT id INT, IN UserID INT, IN RealName VARCHAR(50),
  IN UniversityCode VARCHAR(50), IN FilePath VARCHAR(500), IN ImportDate DATETIME)
BEGIN
  INSERT INTO rs_Courseware_ImportBatch (UserID, RealName, UniversityCode, FilePath, ImportDate)
  VALUES (UserID, RealName, UniversityCode, FilePath, ImportDate);
  SET id = LAST_INSERT_ID();
END//

CREATE PROCEDURE pr_rs_Courseware_Import_Insert(IN id INT, IN CourseName VARCHAR(100), IN CoursewareName VARCHAR(100),
  IN Duration VARCHAR(50), IN CwUniversity VARCHAR(50), IN Location VARCHAR(500), IN LocationType VARCHAR(50),
  IN Category VARCHAR(50), IN Type VARCHAR(50), IN Format VARCHAR(50), IN State VARCHAR(50), IN `From` VARCHAR(50),
  IN Guid INT)
BEGIN
  INSERT INTO rs_Courseware_Import (id, CourseName, CoursewareName, Duration, CwUniversity, Location, LocationType,
    Category, Type, Format, State, `From`, Guid)
  VALUES (id, CourseName, CoursewareName, Duration, CwUniversity, Location, LocationType, Category, Type, Format,
    State, `From`, Guid);
END//

-- The import rows of a batch (a type, format or category by its code or its name) that name a
-- course that the universities don't have, or hold a wrong value, each with what is wrong.
CREATE PROCEDURE Pr_rs_Courseware_Import_Check(IN GUID INT, IN UniversityCode VARCHAR(4000))
BEGIN
  SELECT * FROM (
    SELECT i.id, i.CourseName, i.CoursewareName, CONCAT_WS(';',
      IF(NOT EXISTS (SELECT 1 FROM tb_e_Course co WHERE co.CourseName = i.CourseName
        AND (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(co.UniversityCode, UniversityCode) > 0)), '课程不存在', NULL),
      IF(TRIM(IFNULL(i.CoursewareName, '')) = '', '课件名称为空', NULL),
      IF(IFNULL(i.Duration, '') <> '' AND i.Duration NOT REGEXP '^[0-9]+$', '课时不是整数', NULL),
      IF(IFNULL(i.LocationType, '') <> '' AND i.LocationType NOT REGEXP '^[0-9]+$', '课件地址类型不是整数', NULL),
      IF(IFNULL(i.State, '') <> '' AND i.State NOT REGEXP '^-?[0-9]+$', '课件状态不是整数', NULL),
      IF(IFNULL(i.Type, '') <> '' AND NOT EXISTS (SELECT 1 FROM rs_e_CwType d WHERE i.Type IN (d.TypeCode, d.TypeName)), '课件类型不存在', NULL),
      IF(IFNULL(i.Format, '') <> '' AND NOT EXISTS (SELECT 1 FROM rs_e_CwFormat d WHERE i.Format IN (d.FormatCode, d.FormatName)), '媒体格式不存在', NULL),
      IF(IFNULL(i.Category, '') <> '' AND NOT EXISTS (SELECT 1 FROM rs_e_CwCategory d WHERE i.Category IN (d.CategoryCode, d.CategoryName)), '课件分类不存在', NULL),
      IF(IFNULL(i.`From`, '') <> '' AND NOT EXISTS (SELECT 1 FROM rs_e_CwFrom d WHERE i.`From` IN (d.FromCode, d.FromName)), '课件来源不存在', NULL)
    ) AS ErrorMessage
    FROM rs_Courseware_Import i WHERE i.Guid = GUID) x
  WHERE x.ErrorMessage <> '' ORDER BY x.id;
END//

-- Each row of the batch becomes a courseware of its university (the importer's when empty),
-- with its format and category, published on its course.
CREATE PROCEDURE Pr_Courseware_Import(IN Guid INT, IN UserID INT, IN RealName VARCHAR(50), IN UniversityCode VARCHAR(4000),
  IN ImportDate DATETIME)
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE vCourse, vLocationType, vState INT;
  DECLARE vName, vUniv, vType, vFormat, vCategory, vFrom VARCHAR(100);
  DECLARE vDuration VARCHAR(50);
  DECLARE vLocation VARCHAR(500);
  DECLARE cur CURSOR FOR
    SELECT (SELECT MIN(co.CourseID) FROM tb_e_Course co WHERE co.CourseName = i.CourseName
        AND (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(co.UniversityCode, UniversityCode) > 0)),
      i.CoursewareName, NULLIF(i.CwUniversity, ''), i.Duration, i.Location, IFNULL(NULLIF(i.LocationType, ''), '0'),
      IFNULL(NULLIF(i.State, ''), '1'),
      (SELECT d.TypeCode FROM rs_e_CwType d WHERE i.Type IN (d.TypeCode, d.TypeName) LIMIT 1),
      (SELECT d.FormatCode FROM rs_e_CwFormat d WHERE i.Format IN (d.FormatCode, d.FormatName) LIMIT 1),
      (SELECT d.CategoryCode FROM rs_e_CwCategory d WHERE i.Category IN (d.CategoryCode, d.CategoryName) LIMIT 1),
      (SELECT d.FromCode FROM rs_e_CwFrom d WHERE i.`From` IN (d.FromCode, d.FromName) LIMIT 1)
    FROM rs_Courseware_Import i WHERE i.Guid = Guid ORDER BY i.id;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  OPEN cur;
  each_row: LOOP
    FETCH cur INTO vCourse, vName, vUniv, vDuration, vLocation, vLocationType, vState, vType, vFormat, vCategory, vFrom;
    IF done = 1 THEN LEAVE each_row; END IF;
    INSERT INTO rs_e_Courseware (CoursewareName, CoursewareState, TypeCode, LocationType, Location, UniversityCode,
      Duration, CreatorID, CreatorName, CreateTime, ModifierID, ModifierName, ModifyTime, FromCode)
    VALUES (vName, vState, vType, vLocationType, vLocation, IFNULL(vUniv, SUBSTRING_INDEX(UniversityCode, ',', 1)),
      NULLIF(vDuration, ''), UserID, RealName, ImportDate, UserID, RealName, ImportDate, vFrom);
    SET @rs_cw = LAST_INSERT_ID();
    INSERT INTO rs_e_CoursewareExpandInfo (CoursewareID) VALUES (@rs_cw);
    IF vFormat IS NOT NULL THEN INSERT INTO rs_r_CoursewareFormat VALUES (@rs_cw, vFormat); END IF;
    IF vCategory IS NOT NULL THEN INSERT INTO rs_r_CoursewareCategory VALUES (@rs_cw, vCategory); END IF;
    IF vCourse IS NOT NULL THEN
      INSERT IGNORE INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime,
        PromulgateState, PromulgateOrder)
      VALUES (vCourse, @rs_cw, UserID, RealName, ImportDate, 1,
        (SELECT IFNULL(MAX(p.PromulgateOrder), 0) + 1 FROM rs_r_CoursewarePromulgate p WHERE p.CourseID = vCourse));
    END IF;
  END LOOP;
  CLOSE cur;
END//

-- SCORM: the manifest's items and resources are read into z_Item and z_Resource, then become the
-- items and resources of their courseware, which turns SCORM (type 08).
CREATE PROCEDURE sp_z_ItemANDz_Resource_Del()
BEGIN
  DELETE FROM z_Item;
  DELETE FROM z_Resource;
END//

CREATE PROCEDURE sp_z_Item_insert(IN courseNumber DOUBLE, IN organizedID VARCHAR(255), IN organizedName VARCHAR(255),
  IN identifier VARCHAR(255), IN identifierName VARCHAR(255), IN identifierParent VARCHAR(255),
  IN identifierref VARCHAR(255), IN isvisible TINYINT(1), IN number DOUBLE)
BEGIN
  INSERT INTO z_Item VALUES (courseNumber, organizedID, organizedName, identifier, identifierName, identifierParent,
    identifierref, isvisible, number);
END//

CREATE PROCEDURE z_Resource_insert(IN identifier VARCHAR(255), IN scormtype VARCHAR(255), IN href VARCHAR(255),
  IN fileUrl VARCHAR(255))
BEGIN
  INSERT INTO z_Resource VALUES (identifier, scormtype, href, fileUrl);
END//

CREATE PROCEDURE Pr_sco_InputScorm()
BEGIN
  DELETE FROM sco_e_Item WHERE CoursewareID IN (SELECT CAST(courseNumber AS INT) FROM z_Item);
  DELETE FROM sco_e_Resource WHERE CoursewareID IN (SELECT CAST(courseNumber AS INT) FROM z_Item);
  INSERT INTO sco_e_Item (ItemID, CoursewareID, OrganizationID, OrganizationName, Identifier, ItemName,
    ParentIdentifier, IdentifierRef, IsVisible, ItemOrder)
  SELECT UUID(), CAST(courseNumber AS INT), organizedID, organizedName, identifier, identifierName,
    identifierParent, identifierref, IFNULL(isvisible, 1), CAST(number AS INT) FROM z_Item;
  INSERT INTO sco_e_Resource (CoursewareID, Identifier, ScormType, Href, FileUrl)
  SELECT c.CoursewareID, r.identifier, r.scormtype, r.href, r.fileUrl
  FROM z_Resource r JOIN (SELECT DISTINCT CAST(courseNumber AS INT) AS CoursewareID FROM z_Item) c;
  UPDATE rs_e_Courseware SET TypeCode = '08' WHERE CoursewareID IN (SELECT CAST(courseNumber AS INT) FROM z_Item);
END//

-- The SCORM courseware for the user: the courseware and whether the user studied it.
CREATE PROCEDURE Pr_rs_e_CoursewareByCourseWearID(IN UserID INT, IN CoursewareID INT)
BEGIN
  SELECT c.*, EXISTS (SELECT 1 FROM rs_r_UserStudyCourseWare s WHERE s.UserID = UserID
    AND s.CourseWareID = c.CoursewareID) AS IsStudied
  FROM rs_e_Courseware c WHERE c.CoursewareID = CoursewareID;
END//

-- Its visible items in the manifest's order, each with the address and type of its resource.
CREATE PROCEDURE Pr_sco_e_ItemListByCoursewareID(IN UserID INT, IN CoursewareID INT)
BEGIN
  SELECT i.ItemID, i.CoursewareID, i.OrganizationID, i.OrganizationName, i.Identifier, i.ItemName,
    i.ParentIdentifier, i.IdentifierRef, i.IsVisible, i.ItemOrder,
    (SELECT MIN(r.Href) FROM sco_e_Resource r WHERE r.CoursewareID = i.CoursewareID AND r.Identifier = i.IdentifierRef) AS Href,
    (SELECT MIN(r.ScormType) FROM sco_e_Resource r WHERE r.CoursewareID = i.CoursewareID AND r.Identifier = i.IdentifierRef) AS ScormType
  FROM sco_e_Item i WHERE i.CoursewareID = CoursewareID AND i.IsVisible = 1 ORDER BY i.ItemOrder;
END//

-- Whether the student may see the courseware results: the inquiries of the resources that the
-- student has answered.
CREATE PROCEDURE Pr_UserResourceQueryResult_GetQuery(IN AreaCode VARCHAR(50), IN UserName VARCHAR(50))
BEGIN
  SELECT COUNT(*) AS QueryResult FROM tb_r_UserResourceQueryResult r WHERE r.UserName = UserName;
END//

-- Rs_e_CoursewareExpandInfoDataAccess
CREATE PROCEDURE Pr_rs_e_CoursewareExpandInfo_Insert(OUT ExpandInfoID INT, IN CoursewareID INT, IN OSCode VARCHAR(50),
  IN BrowserCode VARCHAR(50), IN UserTypeCode VARCHAR(50), IN UserLevelCode VARCHAR(50), IN DifficultyCode VARCHAR(50),
  IN MakeTime DATETIME, IN OtherRequire VARCHAR(200), IN CourseFee VARCHAR(50), IN Introduce VARCHAR(200),
  IN Version VARCHAR(50), IN Keyword VARCHAR(200), IN LanguageCode VARCHAR(50), IN PrelectorName VARCHAR(500),
  IN ResourceCreater VARCHAR(500), IN ResponsibilityPerson VARCHAR(500), IN Cooperator VARCHAR(500),
  IN CoveredScope VARCHAR(500), IN CoursewareSize INT, IN UserAgeCode VARCHAR(50), IN InteractLevelCode VARCHAR(50),
  IN TargetCode VARCHAR(50), IN EmotionTypeCode VARCHAR(50), IN ResolutionCode VARCHAR(50), IN SketchLocation VARCHAR(500))
BEGIN
  INSERT INTO rs_e_CoursewareExpandInfo (CoursewareID, OSCode, BrowserCode, UserTypeCode, UserLevelCode, DifficultyCode,
    MakeTime, OtherRequire, CourseFee, Introduce, Version, Keyword, LanguageCode, PrelectorName, ResourceCreater,
    ResponsibilityPerson, Cooperator, CoveredScope, CoursewareSize, UserAgeCode, InteractLevelCode, TargetCode,
    EmotionTypeCode, ResolutionCode, SketchLocation)
  VALUES (CoursewareID, OSCode, BrowserCode, UserTypeCode, UserLevelCode, DifficultyCode, MakeTime, OtherRequire,
    CourseFee, Introduce, Version, Keyword, LanguageCode, PrelectorName, ResourceCreater, ResponsibilityPerson,
    Cooperator, CoveredScope, IFNULL(CoursewareSize, 0), UserAgeCode, InteractLevelCode, TargetCode, EmotionTypeCode,
    ResolutionCode, SketchLocation);
  SET ExpandInfoID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_e_CoursewareExpandInfo_Delete(IN ExpandInfoID INT)
BEGIN
  DELETE FROM rs_e_CoursewareExpandInfo WHERE rs_e_CoursewareExpandInfo.ExpandInfoID = ExpandInfoID;
END//

CREATE PROCEDURE Pr_rs_e_CoursewareExpandInfo_Update(IN ExpandInfoID INT, IN CoursewareID INT, IN OSCode VARCHAR(50),
  IN BrowserCode VARCHAR(50), IN UserTypeCode VARCHAR(50), IN UserLevelCode VARCHAR(50), IN DifficultyCode VARCHAR(50),
  IN MakeTime DATETIME, IN OtherRequire VARCHAR(200), IN CourseFee VARCHAR(50), IN Introduce VARCHAR(200),
  IN Version VARCHAR(50), IN Keyword VARCHAR(200), IN LanguageCode VARCHAR(50), IN PrelectorName VARCHAR(500),
  IN ResourceCreater VARCHAR(500), IN ResponsibilityPerson VARCHAR(500), IN Cooperator VARCHAR(500),
  IN CoveredScope VARCHAR(500), IN CoursewareSize INT, IN UserAgeCode VARCHAR(50), IN InteractLevelCode VARCHAR(50),
  IN TargetCode VARCHAR(50), IN EmotionTypeCode VARCHAR(50), IN ResolutionCode VARCHAR(50), IN SketchLocation VARCHAR(500))
BEGIN
  UPDATE rs_e_CoursewareExpandInfo e SET e.CoursewareID = CoursewareID, e.OSCode = OSCode, e.BrowserCode = BrowserCode,
    e.UserTypeCode = UserTypeCode, e.UserLevelCode = UserLevelCode, e.DifficultyCode = DifficultyCode,
    e.MakeTime = MakeTime, e.OtherRequire = OtherRequire, e.CourseFee = CourseFee, e.Introduce = Introduce,
    e.Version = Version, e.Keyword = Keyword, e.LanguageCode = LanguageCode, e.PrelectorName = PrelectorName,
    e.ResourceCreater = ResourceCreater, e.ResponsibilityPerson = ResponsibilityPerson, e.Cooperator = Cooperator,
    e.CoveredScope = CoveredScope, e.CoursewareSize = IFNULL(CoursewareSize, 0), e.UserAgeCode = UserAgeCode,
    e.InteractLevelCode = InteractLevelCode, e.TargetCode = TargetCode, e.EmotionTypeCode = EmotionTypeCode,
    e.ResolutionCode = ResolutionCode, e.SketchLocation = SketchLocation
  WHERE e.ExpandInfoID = ExpandInfoID;
END//

CREATE PROCEDURE Pr_rs_e_CoursewareExpandInfo_GetByPk(IN ExpandInfoID INT)
BEGIN
  SELECT * FROM rs_e_CoursewareExpandInfo e WHERE e.ExpandInfoID = ExpandInfoID;
END//

CREATE PROCEDURE Pr_rs_e_CoursewareExpandInfo_GetByCoursewareID(IN CoursewareID INT)
BEGIN
  SELECT * FROM rs_e_CoursewareExpandInfo e WHERE e.CoursewareID = CoursewareID ORDER BY e.ExpandInfoID;
END//

-- Rs_e_CwCopyrightInfoDataAccess
CREATE PROCEDURE Pr_rs_e_CwCopyrightInfo_Insert(OUT CopyrightInfoID INT, IN CopyrightName VARCHAR(50),
  IN CopyrightAddress VARCHAR(50), IN CopyrightTel VARCHAR(20), IN CopyrightEmail VARCHAR(50))
BEGIN
  INSERT INTO rs_e_CwCopyrightInfo (CopyrightName, CopyrightAddress, CopyrightTel, CopyrightEmail)
  VALUES (CopyrightName, CopyrightAddress, CopyrightTel, CopyrightEmail);
  SET CopyrightInfoID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_e_CwCopyrightInfo_Delete(IN CopyrightInfoID INT)
BEGIN
  DELETE FROM rs_e_CwCopyrightInfo WHERE rs_e_CwCopyrightInfo.CopyrightInfoID = CopyrightInfoID;
END//

CREATE PROCEDURE Pr_rs_e_CwCopyrightInfo_Update(IN CopyrightInfoID INT, IN CopyrightName VARCHAR(50),
  IN CopyrightAddress VARCHAR(50), IN CopyrightTel VARCHAR(20), IN CopyrightEmail VARCHAR(50))
BEGIN
  UPDATE rs_e_CwCopyrightInfo i SET i.CopyrightName = CopyrightName, i.CopyrightAddress = CopyrightAddress,
    i.CopyrightTel = CopyrightTel, i.CopyrightEmail = CopyrightEmail WHERE i.CopyrightInfoID = CopyrightInfoID;
END//

CREATE PROCEDURE Pr_rs_e_CwCopyrightInfo_GetByPk(IN CopyrightInfoID INT)
BEGIN
  SELECT * FROM rs_e_CwCopyrightInfo i WHERE i.CopyrightInfoID = CopyrightInfoID;
END//

-- Rs_e_CwShowDataAccess
CREATE PROCEDURE Pr_rs_e_CwShow_Insert(OUT ShowID INT, IN ShowPath VARCHAR(200), IN ShowFrom VARCHAR(50),
  IN FormatCode VARCHAR(50), IN Remark VARCHAR(100))
BEGIN
  INSERT INTO rs_e_CwShow (ShowPath, ShowFrom, FormatCode, Remark) VALUES (ShowPath, ShowFrom, FormatCode, Remark);
  SET ShowID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_e_CwShow_Delete(IN ShowID INT)
BEGIN
  DELETE FROM rs_e_CwShow WHERE rs_e_CwShow.ShowID = ShowID;
END//

CREATE PROCEDURE Pr_rs_e_CwShow_Update(IN ShowID INT, IN ShowPath VARCHAR(200), IN ShowFrom VARCHAR(50),
  IN FormatCode VARCHAR(50), IN Remark VARCHAR(100))
BEGIN
  UPDATE rs_e_CwShow s SET s.ShowPath = ShowPath, s.ShowFrom = ShowFrom, s.FormatCode = FormatCode, s.Remark = Remark
  WHERE s.ShowID = ShowID;
END//

CREATE PROCEDURE Pr_rs_e_CwShow_GetByPk(IN ShowID INT)
BEGIN
  SELECT * FROM rs_e_CwShow s WHERE s.ShowID = ShowID;
END//

-- Rs_e_PlayPointDataAccess
CREATE PROCEDURE Pr_rs_e_PlayPoint_Insert(IN PlaypointCode VARCHAR(50), IN PlaypointName VARCHAR(50),
  IN Remark VARCHAR(100), IN VideoAdsType INT)
BEGIN
  INSERT INTO rs_e_PlayPoint (PlaypointCode, PlaypointName, Remark, VideoAdsType)
  VALUES (PlaypointCode, PlaypointName, Remark, IFNULL(VideoAdsType, 1));
END//

CREATE PROCEDURE Pr_rs_e_PlayPoint_Delete(IN PlaypointCode VARCHAR(50))
BEGIN
  DELETE FROM rs_e_PlayPoint WHERE rs_e_PlayPoint.PlaypointCode = PlaypointCode;
END//

CREATE PROCEDURE Pr_rs_e_PlayPoint_Update(IN PlaypointCode VARCHAR(50), IN PlaypointName VARCHAR(50),
  IN Remark VARCHAR(100), IN VideoAdsType INT)
BEGIN
  UPDATE rs_e_PlayPoint p SET p.PlaypointName = PlaypointName, p.Remark = Remark, p.VideoAdsType = IFNULL(VideoAdsType, 1)
  WHERE p.PlaypointCode = PlaypointCode;
END//

CREATE PROCEDURE Pr_rs_e_PlayPoint_GetByPK(IN PlaypointCode VARCHAR(50))
BEGIN
  SELECT * FROM rs_e_PlayPoint p WHERE p.PlaypointCode = PlaypointCode;
END//

CREATE PROCEDURE Pr_rs_e_PlayPoint_GetAll()
BEGIN
  SELECT * FROM rs_e_PlayPoint ORDER BY PlaypointCode;
END//

CREATE PROCEDURE Pr_rs_e_PlayPoint_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_e_PlayPoint', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'PlaypointCode'),
    Criteria, ReturnValue);
END//

-- Rs_e_TerminalTypeDataAccess
CREATE PROCEDURE Pr_rs_e_TermialType_GetByIsNeedTranCode(IN sNeedTranCode INT)
BEGIN
  SELECT * FROM rs_e_TerminalType t WHERE t.IsNeedTranCode = sNeedTranCode ORDER BY t.TerminalTypeCode;
END//

-- Rs_e_QuestionDataAccess: type 1 single choice, type 2 multiple choice.
CREATE PROCEDURE Pr_rs_e_Question_GetCourseWareTypeNum(IN CourseWareID INT, IN QuestionType INT)
BEGIN
  SELECT COUNT(*) AS TypeNum FROM rs_e_Question q WHERE q.CourseWareID = CourseWareID AND q.QuestionType = QuestionType;
END//

-- A test of the courseware: the numbers of single and multiple choice questions, drawn at random.
CREATE PROCEDURE Pr_rs_e_Question_GetCourseWareQuestionList(IN CoursewareID INT, IN QuestionNum_S INT, IN QuestionNum_M INT)
BEGIN
  SELECT * FROM (
    (SELECT * FROM rs_e_Question q WHERE q.CourseWareID = CoursewareID AND q.QuestionType = 1 ORDER BY RAND()
      LIMIT QuestionNum_S)
    UNION ALL
    (SELECT * FROM rs_e_Question q WHERE q.CourseWareID = CoursewareID AND q.QuestionType = 2 ORDER BY RAND()
      LIMIT QuestionNum_M)) t
  ORDER BY t.QuestionType, t.QuestionID;
END//

-- The courseware's questions with the user's answers.
CREATE PROCEDURE Pr_rs_e_Question_GetUserCourseWareQuestion(IN UserID INT, IN CourseWareID INT)
BEGIN
  SELECT q.*, a.UserAnswer, a.Score AS UserScore, a.AnswerTime
  FROM rs_e_Question q JOIN rs_r_UserAnswer a ON a.QuestionID = q.QuestionID AND a.UserID = UserID
  WHERE q.CourseWareID = CourseWareID ORDER BY q.QuestionType, q.QuestionID;
END//

-- Keeps the user's (last) answer to a question of the courseware; 1 when it is stored.
CREATE PROCEDURE Pr_rs_e_Question_SetUserCourseWareAnswer(IN UserID INT, IN CourseWareID INT, IN QuestionID VARCHAR(20),
  IN UserAnswer VARCHAR(500), IN Score VARCHAR(20), OUT ReturnValue INT)
BEGIN
  INSERT INTO rs_r_UserAnswer (UserID, CourseWareID, QuestionID, UserAnswer, Score, AnswerTime)
  SELECT UserID, q.CourseWareID, q.QuestionID, UserAnswer, IFNULL(CAST(NULLIF(Score, '') AS INT), 0), NOW()
  FROM rs_e_Question q WHERE q.QuestionID = CAST(QuestionID AS INT) AND q.CourseWareID = CourseWareID
  ON DUPLICATE KEY UPDATE UserAnswer = VALUES(UserAnswer), Score = VALUES(Score), AnswerTime = VALUES(AnswerTime);
  SET ReturnValue = IF(ROW_COUNT() > 0, 1, 0);
END//

CREATE PROCEDURE Pr_rs_e_Question_Insert(OUT QuestionID INT, IN CourseWareID INT, IN QuestionName VARCHAR(200),
  IN QuestionType INT, IN QuestionScore INT, IN OptionItem VARCHAR(500), IN Answer VARCHAR(20), IN CreateUser INT,
  IN CreateTime DATETIME)
BEGIN
  INSERT INTO rs_e_Question (CourseWareID, QuestionName, QuestionType, QuestionScore, OptionItem, Answer, CreateUser, CreateTime)
  VALUES (CourseWareID, QuestionName, IFNULL(QuestionType, 1), IFNULL(QuestionScore, 0), OptionItem, Answer,
    IFNULL(CreateUser, 0), CreateTime);
  SET QuestionID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_e_Question_Delete(IN QuestionID INT)
BEGIN
  DELETE FROM rs_r_UserAnswer WHERE rs_r_UserAnswer.QuestionID = QuestionID;
  DELETE FROM rs_e_Question WHERE rs_e_Question.QuestionID = QuestionID;
END//

CREATE PROCEDURE Pr_rs_e_Question_Update(IN QuestionID INT, IN CourseWareID INT, IN QuestionName VARCHAR(200),
  IN QuestionType INT, IN QuestionScore INT, IN OptionItem VARCHAR(500), IN Answer VARCHAR(20), IN CreateUser INT,
  IN CreateTime DATETIME)
BEGIN
  UPDATE rs_e_Question q SET q.CourseWareID = CourseWareID, q.QuestionName = QuestionName,
    q.QuestionType = IFNULL(QuestionType, 1), q.QuestionScore = IFNULL(QuestionScore, 0), q.OptionItem = OptionItem,
    q.Answer = Answer, q.CreateUser = IFNULL(CreateUser, 0), q.CreateTime = CreateTime
  WHERE q.QuestionID = QuestionID;
END//

CREATE PROCEDURE Pr_rs_e_Question_GetByPk(IN QuestionID INT)
BEGIN
  SELECT * FROM rs_e_Question q WHERE q.QuestionID = QuestionID;
END//

CREATE PROCEDURE Pr_rs_e_Question_GetAll()
BEGIN
  SELECT * FROM rs_e_Question ORDER BY QuestionID;
END//

CREATE PROCEDURE Pr_rs_e_Question_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_e_Question', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'QuestionID'),
    Criteria, ReturnValue);
END//

-- 1 when the courseware holds at least the numbers of single and multiple choice questions.
CREATE PROCEDURE Pr_rs_e_Question_isCanTest(IN CoursewareID INT, IN QuestionNum_S INT, IN QuestionNum_M INT)
BEGIN
  SELECT IF(SUM(q.QuestionType = 1) >= IFNULL(QuestionNum_S, 0) AND SUM(q.QuestionType = 2) >= IFNULL(QuestionNum_M, 0)
    AND COUNT(*) > 0, 1, 0) AS IsCanTest
  FROM rs_e_Question q WHERE q.CourseWareID = CoursewareID;
END//

-- Rs_e_VideoAdsDataAccess: type 1 a video at a play point, type 2 flying words.
CREATE PROCEDURE Pr_rs_e_VideoAds_Insert(OUT VideoAdsID INT, IN VideoAdsTile VARCHAR(100), IN VideoAdsContent VARCHAR(500),
  IN AdsLink VARCHAR(500), IN VideoAdsType INT, IN Status INT, IN remark VARCHAR(1000), IN Creator INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO rs_e_VideoAds (VideoAdsTile, VideoAdsContent, AdsLink, VideoAdsType, Status, remark, Creator, CreateTime)
  VALUES (VideoAdsTile, VideoAdsContent, AdsLink, IFNULL(VideoAdsType, 1), IFNULL(Status, 0), remark,
    IFNULL(Creator, 0), CreateTime);
  SET VideoAdsID = LAST_INSERT_ID();
END//

-- An advertisement goes with where it is set.
CREATE PROCEDURE Pr_rs_e_VideoAds_Delete(IN VideoAdsID INT)
BEGIN
  DELETE FROM rs_r_CourseWareAd WHERE rs_r_CourseWareAd.VideoAdsID = VideoAdsID;
  DELETE FROM rs_r_DefaultAds WHERE rs_r_DefaultAds.VideoAdsID = VideoAdsID;
  DELETE FROM rs_e_VideoAds WHERE rs_e_VideoAds.VideoAdsID = VideoAdsID;
END//

CREATE PROCEDURE Pr_rs_e_VideoAds_Update(IN VideoAdsID INT, IN VideoAdsTile VARCHAR(100), IN VideoAdsContent VARCHAR(500),
  IN AdsLink VARCHAR(500), IN VideoAdsType INT, IN Status INT, IN remark VARCHAR(1000), IN Creator INT, IN CreateTime DATETIME)
BEGIN
  UPDATE rs_e_VideoAds a SET a.VideoAdsTile = VideoAdsTile, a.VideoAdsContent = VideoAdsContent, a.AdsLink = AdsLink,
    a.VideoAdsType = IFNULL(VideoAdsType, 1), a.Status = IFNULL(Status, 0), a.remark = remark,
    a.Creator = IFNULL(Creator, 0), a.CreateTime = CreateTime
  WHERE a.VideoAdsID = VideoAdsID;
END//

CREATE PROCEDURE Pr_rs_e_VideoAds_GetByPK(IN VideoAdsID INT)
BEGIN
  SELECT * FROM rs_e_VideoAds a WHERE a.VideoAdsID = VideoAdsID;
END//

-- Another advertisement with this title (or this content).
CREATE PROCEDURE Pr_rs_e_VideoAds_GetByTitle(IN VideoAdsID INT, IN VideoAdsTile VARCHAR(100))
BEGIN
  SELECT * FROM rs_e_VideoAds a WHERE a.VideoAdsTile = VideoAdsTile AND a.VideoAdsID <> IFNULL(VideoAdsID, 0);
END//

CREATE PROCEDURE Pr_rs_e_VideoAds_GetByContent(IN VideoAdsID INT, IN VideoAdsContent VARCHAR(500))
BEGIN
  SELECT * FROM rs_e_VideoAds a WHERE a.VideoAdsContent = VideoAdsContent AND a.VideoAdsID <> IFNULL(VideoAdsID, 0);
END//

CREATE PROCEDURE Pr_rs_e_VideoAds_GetAll()
BEGIN
  SELECT * FROM rs_e_VideoAds ORDER BY VideoAdsID;
END//

CREATE PROCEDURE Pr_rs_e_VideoAds_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_e_VideoAds', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'VideoAdsID DESC'),
    Criteria, ReturnValue);
END//

-- Rs_r_CWTagDataAccess
CREATE PROCEDURE Pr_rs_r_CWTag_Insert(OUT CWTagID INT, IN UserID INT, IN CourseWareID INT, IN CWTagName VARCHAR(200),
  IN TimeSpan VARCHAR(20))
BEGIN
  INSERT INTO rs_r_CWTag (UserID, CourseWareID, CWTagName, TimeSpan, CreateTime)
  VALUES (UserID, CourseWareID, CWTagName, TimeSpan, NOW());
  SET CWTagID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_r_CWTag_Delete(IN CWTagID INT)
BEGIN
  DELETE FROM rs_r_CWTag WHERE rs_r_CWTag.CWTagID = CWTagID;
END//

CREATE PROCEDURE Pr_rs_r_CWTag_GetByUserAndCourseware(IN UserID INT, IN CourseWareID INT)
BEGIN
  SELECT * FROM rs_r_CWTag t WHERE t.UserID = UserID AND t.CourseWareID = CourseWareID ORDER BY t.CWTagID;
END//

-- Rs_r_CourseWareAdDataAccess: an advertisement at a play point of a terminal on a course.
CREATE PROCEDURE Pr_rs_r_CourseWareAd_Insert(OUT TerminalVideoAdsID INT, IN CourseID INT, IN VideoAdsID INT,
  IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50), IN FlyWordLocation INT, IN Status INT,
  IN CreateTime DATETIME, IN Creator INT)
BEGIN
  INSERT INTO rs_r_CourseWareAd (CourseID, VideoAdsID, PlaypointCode, TerminalTypeCode, FlyWordLocation, Status,
    CreateTime, Creator)
  VALUES (CourseID, VideoAdsID, PlaypointCode, TerminalTypeCode, IFNULL(FlyWordLocation, 0), IFNULL(Status, 0),
    CreateTime, IFNULL(Creator, 0));
  SET TerminalVideoAdsID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_Delete(IN TerminalVideoAdsID INT)
BEGIN
  DELETE FROM rs_r_CourseWareAd WHERE rs_r_CourseWareAd.TerminalVideoAdsID = TerminalVideoAdsID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_Update(IN TerminalVideoAdsID INT, IN CourseID INT, IN VideoAdsID INT,
  IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50), IN FlyWordLocation INT, IN Status INT,
  IN CreateTime DATETIME, IN Creator INT)
BEGIN
  UPDATE rs_r_CourseWareAd a SET a.CourseID = CourseID, a.VideoAdsID = VideoAdsID, a.PlaypointCode = PlaypointCode,
    a.TerminalTypeCode = TerminalTypeCode, a.FlyWordLocation = IFNULL(FlyWordLocation, 0), a.Status = IFNULL(Status, 0),
    a.CreateTime = CreateTime, a.Creator = IFNULL(Creator, 0)
  WHERE a.TerminalVideoAdsID = TerminalVideoAdsID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_GetByPK(IN TerminalVideoAdsID INT)
BEGIN
  SELECT * FROM rs_r_CourseWareAd a WHERE a.TerminalVideoAdsID = TerminalVideoAdsID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_GetByFK(IN CourseID INT, IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50))
BEGIN
  SELECT * FROM rs_r_CourseWareAd a
  WHERE a.CourseID = CourseID AND a.PlaypointCode = PlaypointCode AND a.TerminalTypeCode = TerminalTypeCode
  ORDER BY a.TerminalVideoAdsID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_GetAll()
BEGIN
  SELECT * FROM rs_r_CourseWareAd ORDER BY TerminalVideoAdsID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareAd_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_r_CourseWareAd', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'TerminalVideoAdsID'), Criteria, ReturnValue);
END//

-- Rs_r_CourseWareExecuteOrderDataAccess: the courseware to study before another in a course.
CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_Insert(IN CourseID INT, IN CourseWareID INT, IN PreCourseWareID INT,
  IN UserID INT, IN Createtime DATETIME)
BEGIN
  INSERT INTO rs_r_CourseWareExecuteOrder (CourseID, CourseWareID, PreCourseWareID, UserID, Createtime)
  VALUES (CourseID, CourseWareID, IFNULL(PreCourseWareID, 0), IFNULL(UserID, 0), Createtime);
END//

CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_Delete(IN CourseID INT, IN CourseWareID INT)
BEGIN
  DELETE FROM rs_r_CourseWareExecuteOrder
  WHERE rs_r_CourseWareExecuteOrder.CourseID = CourseID AND rs_r_CourseWareExecuteOrder.CourseWareID = CourseWareID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_Update(IN CourseID INT, IN CourseWareID INT, IN PreCourseWareID INT,
  IN UserID INT, IN Createtime DATETIME)
BEGIN
  UPDATE rs_r_CourseWareExecuteOrder o SET o.PreCourseWareID = IFNULL(PreCourseWareID, 0), o.UserID = IFNULL(UserID, 0),
    o.Createtime = Createtime
  WHERE o.CourseID = CourseID AND o.CourseWareID = CourseWareID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_GetByPK(IN CourseID INT, IN CourseWareID INT)
BEGIN
  SELECT * FROM rs_r_CourseWareExecuteOrder o WHERE o.CourseID = CourseID AND o.CourseWareID = CourseWareID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_GetAll()
BEGIN
  SELECT * FROM rs_r_CourseWareExecuteOrder ORDER BY CourseID, CourseWareID;
END//

CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT,
  IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_r_CourseWareExecuteOrder', '*', StartRowIndex,
    MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CourseID, CourseWareID'), Criteria, ReturnValue);
END//

-- The course's courseware, each with the one to study before it.
CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_GetByCourse(IN CourseID INT)
BEGIN
  SELECT p.CourseID, c.CoursewareID, c.CoursewareName, o.PreCourseWareID, pre.CoursewareName AS PreCourseWareName,
    o.UserID, o.Createtime
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
    JOIN rs_r_CourseWareExecuteOrder o ON o.CourseID = p.CourseID AND o.CourseWareID = c.CoursewareID
    LEFT JOIN rs_e_Courseware pre ON pre.CoursewareID = o.PreCourseWareID
  WHERE p.CourseID = CourseID ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- The course's courseware that has no courseware to study before it yet.
CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_NonPreCourseware(IN CourseID INT)
BEGIN
  SELECT c.CoursewareID, c.CoursewareName, p.PromulgateOrder
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
  WHERE p.CourseID = CourseID AND NOT EXISTS (SELECT 1 FROM rs_r_CourseWareExecuteOrder o
    WHERE o.CourseID = p.CourseID AND o.CourseWareID = c.CoursewareID AND o.PreCourseWareID <> 0)
  ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- The course's courseware that may come before the given one: not itself, nor one that already
-- comes after it.
CREATE PROCEDURE Pr_rs_r_CourseWareExecuteOrder_AvailablePreCourseware(IN CourseID INT, IN CoursewareID INT)
BEGIN
  WITH RECURSIVE after_it (Id) AS (
    SELECT CoursewareID
    UNION SELECT o.CourseWareID FROM rs_r_CourseWareExecuteOrder o JOIN after_it a ON o.PreCourseWareID = a.Id
      WHERE o.CourseID = CourseID)
  SELECT c.CoursewareID, c.CoursewareName, p.PromulgateOrder
  FROM rs_r_CoursewarePromulgate p JOIN rs_e_Courseware c ON c.CoursewareID = p.CoursewareID
  WHERE p.CourseID = CourseID AND c.CoursewareID NOT IN (SELECT Id FROM after_it)
  ORDER BY p.PromulgateOrder, c.CoursewareID;
END//

-- Rs_r_CoursewarePromulgateDataAccess: state 1 published, 0 stopped.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_Insert(IN CourseID INT, IN CoursewareID INT, IN PromulgatorID INT,
  IN PromulgatorName VARCHAR(50), IN PromulgateTime DATETIME, IN PromulgateState INT, IN PromulgateOrder INT,
  IN Remark VARCHAR(100), IN IsPrePass INT)
BEGIN
  INSERT INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime,
    PromulgateState, PromulgateOrder, Remark, IsPrePass)
  VALUES (CourseID, CoursewareID, IFNULL(PromulgatorID, 0), PromulgatorName, PromulgateTime, IFNULL(PromulgateState, 0),
    IFNULL(PromulgateOrder, 0), Remark, IFNULL(IsPrePass, 0));
END//

CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_Delete(IN CourseID INT, IN CoursewareID INT)
BEGIN
  DELETE FROM rs_r_CoursewarePromulgate
  WHERE rs_r_CoursewarePromulgate.CourseID = CourseID AND rs_r_CoursewarePromulgate.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_Update(IN CourseID INT, IN CoursewareID INT, IN PromulgatorID INT,
  IN PromulgatorName VARCHAR(50), IN PromulgateTime DATETIME, IN PromulgateState INT, IN PromulgateOrder INT,
  IN Remark VARCHAR(100), IN IsPrePass INT)
BEGIN
  UPDATE rs_r_CoursewarePromulgate p SET p.PromulgatorID = IFNULL(PromulgatorID, 0), p.PromulgatorName = PromulgatorName,
    p.PromulgateTime = PromulgateTime, p.PromulgateState = IFNULL(PromulgateState, 0),
    p.PromulgateOrder = IFNULL(PromulgateOrder, 0), p.Remark = Remark, p.IsPrePass = IFNULL(IsPrePass, 0)
  WHERE p.CourseID = CourseID AND p.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_GetByPk(IN CourseID INT, IN CoursewareID INT)
BEGIN
  SELECT * FROM rs_r_CoursewarePromulgate p WHERE p.CourseID = CourseID AND p.CoursewareID = CoursewareID;
END//

-- The count of the courses that the courseware is published on.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_GetValidCount(IN CoursewareID INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM rs_r_CoursewarePromulgate p
  WHERE p.CoursewareID = CoursewareID AND p.PromulgateState = 1;
END//

CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_BatchUpdate(IN CoursewareID INT, IN PromulgateState INT)
BEGIN
  UPDATE rs_r_CoursewarePromulgate p SET p.PromulgateState = PromulgateState WHERE p.CoursewareID = CoursewareID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_DeleteByCw(IN CoursewareID INT)
BEGIN
  DELETE FROM rs_r_CoursewarePromulgate WHERE rs_r_CoursewarePromulgate.CoursewareID = CoursewareID;
END//

-- Publishes the courseware on each course of the list (comma-separated IDs), last in its order;
-- a course that carries it already has it published again.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_BatchPromulgate(IN CoursewareID INT, IN CourseIDList VARCHAR(8000),
  IN PromulgatorID INT, IN PromulgatorName VARCHAR(50), IN PromulgateTime DATETIME)
BEGIN
  INSERT INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime,
    PromulgateState, PromulgateOrder)
  SELECT co.CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime, 1,
    (SELECT IFNULL(MAX(p.PromulgateOrder), 0) + 1 FROM rs_r_CoursewarePromulgate p WHERE p.CourseID = co.CourseID)
  FROM tb_e_Course co WHERE FIND_IN_SET(co.CourseID, REPLACE(IFNULL(CourseIDList, ''), ' ', '')) > 0
  ON DUPLICATE KEY UPDATE PromulgateState = 1, PromulgatorID = VALUES(PromulgatorID),
    PromulgatorName = VALUES(PromulgatorName), PromulgateTime = VALUES(PromulgateTime);
END//

-- Publishes each courseware of the list on the course.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_PromulgateForCourse(IN CourseID INT, IN CoursewareIDList VARCHAR(8000),
  IN PromulgatorID INT, IN PromulgatorName VARCHAR(50), IN PromulgateTime DATETIME)
BEGIN
  SET @rs_order = (SELECT IFNULL(MAX(p.PromulgateOrder), 0) FROM rs_r_CoursewarePromulgate p WHERE p.CourseID = CourseID);
  INSERT INTO rs_r_CoursewarePromulgate (CourseID, CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime,
    PromulgateState, PromulgateOrder)
  SELECT CourseID, c.CoursewareID, PromulgatorID, PromulgatorName, PromulgateTime, 1, @rs_order + ROW_NUMBER() OVER (ORDER BY c.CoursewareID)
  FROM rs_e_Courseware c WHERE FIND_IN_SET(c.CoursewareID, REPLACE(IFNULL(CoursewareIDList, ''), ' ', '')) > 0
  ON DUPLICATE KEY UPDATE PromulgateState = 1, PromulgatorID = VALUES(PromulgatorID),
    PromulgatorName = VALUES(PromulgatorName), PromulgateTime = VALUES(PromulgateTime);
END//

-- The courses of the universities (empty for all) that the courseware is published on.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_GetCourseware(IN CoursewareID INT, IN UniversityCode VARCHAR(4000))
BEGIN
  SELECT co.CourseID, co.CourseName, co.UniversityCode, p.CoursewareID, p.PromulgatorID, p.PromulgatorName,
    p.PromulgateTime, p.PromulgateState, p.PromulgateOrder, p.Remark, p.IsPrePass
  FROM rs_r_CoursewarePromulgate p JOIN tb_e_Course co ON co.CourseID = p.CourseID
  WHERE p.CoursewareID = CoursewareID AND (IFNULL(UniversityCode, '') = '' OR FIND_IN_SET(co.UniversityCode, UniversityCode) > 0)
  ORDER BY co.CourseID;
END//

-- The courses of the university, with a name that holds the given text, that don't carry the courseware.
CREATE PROCEDURE University_GetCoursesByCoursewareID(IN CoursewareID INT, IN UniversityCode VARCHAR(5), IN CourseName VARCHAR(100))
BEGIN
  SELECT co.CourseID, co.CourseName, co.UniversityCode FROM tb_e_Course co
  WHERE (IFNULL(UniversityCode, '') = '' OR co.UniversityCode = UniversityCode)
    AND (IFNULL(CourseName, '') = '' OR co.CourseName LIKE CONCAT('%', CourseName, '%'))
    AND NOT EXISTS (SELECT 1 FROM rs_r_CoursewarePromulgate p WHERE p.CourseID = co.CourseID AND p.CoursewareID = CoursewareID)
  ORDER BY co.CourseID;
END//

-- Rs_r_CoursewareRoleDataAccess: who contributed to a courseware, in which role.
CREATE PROCEDURE Pr_rs_r_CoursewareRole_Insert(OUT CoursewareRoleID INT, IN CoursewareID INT, IN RoleCode VARCHAR(50),
  IN ContributeName VARCHAR(50), IN UniversityCode VARCHAR(5), IN ContributeEmail VARCHAR(200), IN ContributeTel VARCHAR(50))
BEGIN
  INSERT INTO rs_r_CoursewareRole (CoursewareID, RoleCode, ContributeName, UniversityCode, ContributeEmail, ContributeTel)
  VALUES (IFNULL(CoursewareID, 0), RoleCode, ContributeName, UniversityCode, ContributeEmail, ContributeTel);
  SET CoursewareRoleID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_r_CoursewareRole_Delete(IN CoursewareRoleID INT)
BEGIN
  DELETE FROM rs_r_CoursewareRole WHERE rs_r_CoursewareRole.CoursewareRoleID = CoursewareRoleID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareRole_Update(IN CoursewareRoleID INT, IN CoursewareID INT, IN RoleCode VARCHAR(50),
  IN ContributeName VARCHAR(50), IN UniversityCode VARCHAR(5), IN ContributeEmail VARCHAR(200), IN ContributeTel VARCHAR(50))
BEGIN
  UPDATE rs_r_CoursewareRole r SET r.CoursewareID = IFNULL(CoursewareID, 0), r.RoleCode = RoleCode,
    r.ContributeName = ContributeName, r.UniversityCode = UniversityCode, r.ContributeEmail = ContributeEmail,
    r.ContributeTel = ContributeTel
  WHERE r.CoursewareRoleID = CoursewareRoleID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareRole_GetByPk(IN CoursewareRoleID INT)
BEGIN
  SELECT * FROM rs_r_CoursewareRole r WHERE r.CoursewareRoleID = CoursewareRoleID;
END//

-- Rs_r_CoursewareTerminalDataAccess: the copy of a courseware for a terminal.
CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_Insert(OUT CoursewareTerminalID INT, IN CoursewareID INT,
  IN TerminalTypeCode VARCHAR(50), IN TransCodeState INT, IN TransCodeDesc VARCHAR(500), IN CourseWareUrl VARCHAR(500),
  IN encodetype VARCHAR(20), IN watermark INT, IN encodescreenwidth BIGINT, IN encodestream INT, IN playtime BIGINT,
  IN CourseWareSize BIGINT, IN CreatorID INT, IN CreateTime DATETIME)
BEGIN
  INSERT INTO rs_r_CoursewareTerminal (CoursewareID, TerminalTypeCode, TransCodeState, TransCodeDesc, CourseWareUrl,
    encodetype, watermark, encodescreenwidth, encodestream, playtime, CourseWareSize, CreatorID, CreateTime)
  VALUES (CoursewareID, TerminalTypeCode, IFNULL(TransCodeState, 0), TransCodeDesc, CourseWareUrl, encodetype, watermark,
    encodescreenwidth, encodestream, playtime, CourseWareSize, CreatorID, CreateTime);
  SET CoursewareTerminalID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_Delete(IN CoursewareTerminalID INT)
BEGIN
  DELETE FROM rs_r_CoursewareTerminal WHERE rs_r_CoursewareTerminal.CoursewareTerminalID = CoursewareTerminalID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_Update(IN CoursewareTerminalID INT, IN CoursewareID INT,
  IN TerminalTypeCode VARCHAR(50), IN TransCodeState INT, IN TransCodeDesc VARCHAR(500), IN CourseWareUrl VARCHAR(500),
  IN encodetype VARCHAR(20), IN watermark INT, IN encodescreenwidth BIGINT, IN encodestream INT, IN playtime BIGINT,
  IN CourseWareSize BIGINT, IN CreatorID INT, IN CreateTime DATETIME)
BEGIN
  UPDATE rs_r_CoursewareTerminal t SET t.CoursewareID = CoursewareID, t.TerminalTypeCode = TerminalTypeCode,
    t.TransCodeState = IFNULL(TransCodeState, 0), t.TransCodeDesc = TransCodeDesc, t.CourseWareUrl = CourseWareUrl,
    t.encodetype = encodetype, t.watermark = watermark, t.encodescreenwidth = encodescreenwidth,
    t.encodestream = encodestream, t.playtime = playtime, t.CourseWareSize = CourseWareSize, t.CreatorID = CreatorID,
    t.CreateTime = CreateTime
  WHERE t.CoursewareTerminalID = CoursewareTerminalID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_GetByPK(IN CoursewareTerminalID INT)
BEGIN
  SELECT * FROM rs_r_CoursewareTerminal t WHERE t.CoursewareTerminalID = CoursewareTerminalID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_GetByFK(IN CoursewareID INT, IN TerminalTypeCode VARCHAR(50))
BEGIN
  SELECT * FROM rs_r_CoursewareTerminal t WHERE t.CoursewareID = CoursewareID AND t.TerminalTypeCode = TerminalTypeCode
  ORDER BY t.CoursewareTerminalID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_GetAll()
BEGIN
  SELECT * FROM rs_r_CoursewareTerminal ORDER BY CoursewareTerminalID;
END//

CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_r_CoursewareTerminal', '*', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'CoursewareTerminalID'), Criteria, ReturnValue);
END//

-- The copies of the courseware, with the terminal's name.
CREATE PROCEDURE Pr_rs_r_CoursewareTerminal_GetByCourseware(IN CoursewareID INT)
BEGIN
  SELECT t.*, tt.TerminalTypeName FROM rs_r_CoursewareTerminal t
    LEFT JOIN rs_e_TerminalType tt ON tt.TerminalTypeCode = t.TerminalTypeCode
  WHERE t.CoursewareID = CoursewareID ORDER BY t.TerminalTypeCode;
END//

-- Rs_r_DefaultAdsDataAccess: the advertisement at a play point of a terminal where a course sets none.
CREATE PROCEDURE Pr_rs_r_DefaultAds_Insert(OUT DefaultAdsID INT, IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50),
  IN FlyWordLocation INT, IN VideoAdsID INT, IN CreateTime DATETIME, IN Creator INT)
BEGIN
  INSERT INTO rs_r_DefaultAds (PlaypointCode, TerminalTypeCode, FlyWordLocation, VideoAdsID, CreateTime, Creator)
  VALUES (PlaypointCode, TerminalTypeCode, IFNULL(FlyWordLocation, 0), IFNULL(VideoAdsID, 0), CreateTime, IFNULL(Creator, 0));
  SET DefaultAdsID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_Delete(IN DefaultAdsID INT)
BEGIN
  DELETE FROM rs_r_DefaultAds WHERE rs_r_DefaultAds.DefaultAdsID = DefaultAdsID;
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_Update(IN DefaultAdsID INT, IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50),
  IN FlyWordLocation INT, IN VideoAdsID INT, IN CreateTime DATETIME, IN Creator INT)
BEGIN
  UPDATE rs_r_DefaultAds d SET d.PlaypointCode = PlaypointCode, d.TerminalTypeCode = TerminalTypeCode,
    d.FlyWordLocation = IFNULL(FlyWordLocation, 0), d.VideoAdsID = IFNULL(VideoAdsID, 0), d.CreateTime = CreateTime,
    d.Creator = IFNULL(Creator, 0)
  WHERE d.DefaultAdsID = DefaultAdsID;
END//

-- Sets the default advertisement of a play point of a terminal: the one there is replaced.
CREATE PROCEDURE Pr_rs_r_DefaultAds_Save(OUT DefaultAdsID INT, IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50),
  IN FlyWordLocation INT, IN VideoAdsID INT, IN CreateTime DATETIME, IN Creator INT)
BEGIN
  SET DefaultAdsID = (SELECT MIN(d.DefaultAdsID) FROM rs_r_DefaultAds d
    WHERE d.PlaypointCode = PlaypointCode AND d.TerminalTypeCode = TerminalTypeCode);
  IF DefaultAdsID IS NULL THEN
    CALL Pr_rs_r_DefaultAds_Insert(DefaultAdsID, PlaypointCode, TerminalTypeCode, FlyWordLocation, VideoAdsID, CreateTime, Creator);
  ELSE
    CALL Pr_rs_r_DefaultAds_Update(DefaultAdsID, PlaypointCode, TerminalTypeCode, FlyWordLocation, VideoAdsID, CreateTime, Creator);
  END IF;
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_GetByPK(IN DefaultAdsID INT)
BEGIN
  SELECT * FROM rs_r_DefaultAds d WHERE d.DefaultAdsID = DefaultAdsID;
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_GetAll()
BEGIN
  SELECT * FROM rs_r_DefaultAds ORDER BY DefaultAdsID;
END//

-- Every play point of the advertisement type on every terminal that plays advertisements, with the
-- default advertisement set there, if any.
CREATE PROCEDURE Pr_rs_r_DefaultAds_GetAllSet(IN VideoAdsType INT)
BEGIN
  SELECT t.TerminalTypeCode, t.TerminalTypeName, p.PlaypointCode AS PlayPointCode, p.PlaypointName,
    d.DefaultAdsID, IFNULL(d.FlyWordLocation, 0) AS FlyWordLocation, d.VideoAdsID, a.VideoAdsTile, a.VideoAdsContent
  FROM rs_e_TerminalType t JOIN rs_e_PlayPoint p ON p.VideoAdsType = VideoAdsType
    LEFT JOIN rs_r_DefaultAds d ON d.TerminalTypeCode = t.TerminalTypeCode AND d.PlaypointCode = p.PlaypointCode
    LEFT JOIN rs_e_VideoAds a ON a.VideoAdsID = d.VideoAdsID
  WHERE t.IsNeedTranCode = 1 ORDER BY t.TerminalTypeCode, p.PlaypointCode;
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_GetByTerminalPlayPoint(IN PlaypointCode VARCHAR(50), IN TerminalTypeCode VARCHAR(50))
BEGIN
  SELECT d.*, a.VideoAdsTile, a.VideoAdsContent, a.AdsLink, a.VideoAdsType
  FROM rs_r_DefaultAds d LEFT JOIN rs_e_VideoAds a ON a.VideoAdsID = d.VideoAdsID
  WHERE d.PlaypointCode = PlaypointCode AND d.TerminalTypeCode = TerminalTypeCode;
END//

CREATE PROCEDURE Pr_rs_r_DefaultAds_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT,
  IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('rs_r_DefaultAds', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'DefaultAdsID'),
    Criteria, ReturnValue);
END//

-- Rs_e_CourseWareViewLogDataAccess
CREATE PROCEDURE Pr_rs_e_CourseWareViewLog_Insert(OUT CourseWareViewID INT, IN StudentCode VARCHAR(30), IN UserName VARCHAR(20),
  IN CourseID INT, IN CoursewareID INT, IN UserType VARCHAR(20), IN LoadDate DATETIME, IN UnloadDate DATETIME,
  IN OnlineTime INT, IN ClientIP VARCHAR(200))
BEGIN
  INSERT INTO rs_e_CourseWareViewLog (StudentCode, UserName, CourseID, CoursewareID, UserType, LoadDate, UnloadDate,
    OnlineTime, ClientIP)
  VALUES (StudentCode, UserName, IFNULL(CourseID, 0), IFNULL(CoursewareID, 0), UserType, LoadDate, UnloadDate,
    IFNULL(OnlineTime, 0), ClientIP);
  SET CourseWareViewID = LAST_INSERT_ID();
END//

CREATE PROCEDURE Pr_rs_e_CourseWareViewLog_Delete(IN CourseWareViewID INT)
BEGIN
  DELETE FROM rs_e_CourseWareViewLog WHERE rs_e_CourseWareViewLog.CourseWareViewID = CourseWareViewID;
END//

CREATE PROCEDURE Pr_rs_e_CourseWareViewLog_Update(IN CourseWareViewID INT, IN StudentCode VARCHAR(30), IN UserName VARCHAR(20),
  IN CourseID INT, IN CoursewareID INT, IN UserType VARCHAR(20), IN LoadDate DATETIME, IN UnloadDate DATETIME,
  IN OnlineTime INT, IN ClientIP VARCHAR(200))
BEGIN
  UPDATE rs_e_CourseWareViewLog v SET v.StudentCode = StudentCode, v.UserName = UserName, v.CourseID = IFNULL(CourseID, 0),
    v.CoursewareID = IFNULL(CoursewareID, 0), v.UserType = UserType, v.LoadDate = LoadDate, v.UnloadDate = UnloadDate,
    v.OnlineTime = IFNULL(OnlineTime, 0), v.ClientIP = ClientIP
  WHERE v.CourseWareViewID = CourseWareViewID;
END//

CREATE PROCEDURE Pr_rs_e_CourseWareViewLog_GetByPk(IN CourseWareViewID INT)
BEGIN
  SELECT * FROM rs_e_CourseWareViewLog v WHERE v.CourseWareViewID = CourseWareViewID;
END//

-- jallanorCourseWareDataAccess: a learner's way through the courseware of a course. A courseware
-- counts as passed when the user's scores on its questions reach its pass score, or, without
-- questions, when the user has studied it.
CREATE FUNCTION rs_IsPassed(pUserID INT, pCourseWareID INT) RETURNS INT READS SQL DATA
RETURN IF(EXISTS (SELECT 1 FROM rs_e_Question q WHERE q.CourseWareID = pCourseWareID),
  IFNULL((SELECT SUM(a.Score) >= IFNULL(MAX(c.PassScore), 0) FROM rs_r_UserAnswer a
    JOIN rs_e_Courseware c ON c.CoursewareID = a.CourseWareID WHERE a.UserID = pUserID AND a.CourseWareID = pCourseWareID), 0),
  EXISTS (SELECT 1 FROM rs_r_UserStudyCourseWare s WHERE s.UserID = pUserID AND s.CourseWareID = pCourseWareID))//

-- 1 when the courseware to study before this one in the course (if any) is passed.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_PreCoursewareIsPass(IN UserID INT, IN CourseID INT, IN CourseWareID INT)
BEGIN
  SELECT IF(IFNULL(o.PreCourseWareID, 0) = 0, 1, rs_IsPassed(UserID, o.PreCourseWareID)) AS IsPass
  FROM (SELECT 1) x LEFT JOIN rs_r_CourseWareExecuteOrder o ON o.CourseID = CourseID AND o.CourseWareID = CourseWareID;
END//

-- 1 when the courseware to study before this one in the course (if any) has been played.
CREATE PROCEDURE Pr_rs_r_CoursewarePromulgate_PreCoursewareIsPlay(IN UserID INT, IN CourseID INT, IN CourseWareID INT)
BEGIN
  SELECT IF(IFNULL(o.PreCourseWareID, 0) = 0, 1, EXISTS (SELECT 1 FROM rs_r_UserStudyCourseWare s
      WHERE s.UserID = UserID AND s.CourseWareID = o.PreCourseWareID)) AS IsPlay
  FROM (SELECT 1) x LEFT JOIN rs_r_CourseWareExecuteOrder o ON o.CourseID = CourseID AND o.CourseWareID = CourseWareID;
END//

-- The courseware of the course that the user opened last (no row when none).
CREATE PROCEDURE Pr_rs_r_UserCourseWare_GetLastCoursewareID(IN UserID INT, IN CourseID INT)
BEGIN
  SELECT u.CourseWareID FROM rs_r_UserCourseWare u WHERE u.UserID = UserID AND u.CourseID = CourseID
  ORDER BY u.StudyTime DESC LIMIT 1;
END//

CREATE PROCEDURE Pr_rs_r_UserCourseWare_Insert(IN UserID INT, IN CourseID INT, IN CourseWareID INT)
BEGIN
  INSERT INTO rs_r_UserCourseWare (UserID, CourseID, CourseWareID, StudyTime) VALUES (UserID, CourseID, CourseWareID, NOW())
  ON DUPLICATE KEY UPDATE StudyTime = NOW();
END//

CREATE PROCEDURE Pr_rs_r_UserStudyCourseWare_Insert(IN UserID INT, IN CourseWareID INT)
BEGIN
  INSERT IGNORE INTO rs_r_UserStudyCourseWare (UserID, CourseWareID, StudyTime) VALUES (UserID, CourseWareID, NOW());
END//

CREATE PROCEDURE Pr_rs_r_UserStudyCourseWare_IsExists(IN UserID INT, IN CourseWareID INT)
BEGIN
  SELECT COUNT(*) FROM rs_r_UserStudyCourseWare s WHERE s.UserID = UserID AND s.CourseWareID = CourseWareID;
END//

CREATE PROCEDURE Pr_rs_r_UserAnswer_isPass(IN UserID INT, IN CourseWareID INT)
BEGIN
  SELECT rs_IsPassed(UserID, CourseWareID) AS IsPass;
END//

-- The courseware to study before this one in the course, 0 for none.
CREATE PROCEDURE Pr_rs_e_Courseware_GetPreCourseWare(IN CourseID INT, IN CourseWareID INT)
BEGIN
  SELECT IFNULL((SELECT o.PreCourseWareID FROM rs_r_CourseWareExecuteOrder o
    WHERE o.CourseID = CourseID AND o.CourseWareID = CourseWareID), 0) AS PreCourseWareID;
END//

-- 1 when a course publishes the courseware as one to pass before going on.
CREATE PROCEDURE Pr_rs_e_CourseWare_IsNeedPrePass(IN UserID INT, IN CourseWareID INT)
BEGIN
  SELECT EXISTS (SELECT 1 FROM rs_r_CoursewarePromulgate p WHERE p.CoursewareID = CourseWareID AND p.IsPrePass = 1
    AND p.PromulgateState = 1) AS IsNeedPrePass;
END//
DELIMITER ;
