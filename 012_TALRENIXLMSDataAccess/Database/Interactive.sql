-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Interactive: the users'
-- interaction area (groups and their chat, friends, messages and notices, micro blog, privacy,
-- signatures, the friends' activity templates). Its users are the site's users (tb_e_UserInfo,
-- by UserID); FI_UserInfo holds what the area adds to them (nick name, avatar, ...).

CREATE TABLE FI_GroupType (
  GroupTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupTypeName VARCHAR(50) NULL
);

-- 圈子；Status 1 正常，0 屏蔽
CREATE TABLE FI_Group (
  GroupID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupName VARCHAR(100) NULL,
  GroupTypeID INT NOT NULL DEFAULT 0,
  Description VARCHAR(500) NULL,
  Notice VARCHAR(500) NULL,
  Icon VARCHAR(100) NULL,
  CreatorID INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

-- 圈子成员；MemberType 1 申请中，2 群友，3 管理员，4 创建者
CREATE TABLE FI_GroupMembers (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupID INT NOT NULL,
  MemberID INT NOT NULL,
  MemberType TINYINT UNSIGNED NOT NULL DEFAULT 1,
  AllowTalk TINYINT UNSIGNED NOT NULL DEFAULT 1,
  AddingTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  LastVisitTime DATETIME NULL,
  KEY IX_FI_GroupMembers_Group (GroupID, MemberID)
);

-- 圈子话题；Status 1 有效，0 屏蔽
CREATE TABLE FI_GroupChat (
  ChatID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupID INT NOT NULL,
  SenderID INT NOT NULL,
  Content TEXT NULL,
  SendTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Status TINYINT UNSIGNED NOT NULL DEFAULT 1,
  KEY IX_FI_GroupChat_Group (GroupID)
);

-- 好友动态模板
CREATE TABLE FI_InteractiveTemplate (
  TemplateID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TemplateName VARCHAR(50) NULL,
  TemplateContent VARCHAR(200) NULL,
  TemplateIcon VARCHAR(100) NULL,
  AllowConfig TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Sort TINYINT UNSIGNED NOT NULL DEFAULT 0
);

-- 消息；ReceiverID 0 是发给所有人的（公告）
CREATE TABLE FI_Message (
  MessageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SenderID INT NOT NULL DEFAULT 0,
  ReceiverID INT NOT NULL DEFAULT 0,
  MessageType INT NOT NULL DEFAULT 0,
  MessageTitle VARCHAR(100) NULL,
  MessageContent TEXT NULL,
  SendTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ExpireTime DATETIME NULL,
  KEY IX_FI_Message_Receiver (ReceiverID)
);

-- 一个用户对一条消息的状态：0 删除，1 未读，2 已读；没有这一行即未读
CREATE TABLE FI_MessageStatus (
  MessageID INT NOT NULL,
  UserID INT NOT NULL,
  Status TINYINT UNSIGNED NOT NULL DEFAULT 1,
  PRIMARY KEY (MessageID, UserID)
);

CREATE TABLE FI_PrivacyType (
  PrivacyTypeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PrivacyTypeName VARCHAR(50) NULL
);

CREATE TABLE FI_UserInfo (
  UserID INT NOT NULL PRIMARY KEY,
  Avatar VARCHAR(100) NULL,
  NickName VARCHAR(20) NULL,
  Sex TINYINT UNSIGNED NULL,
  BloodType TINYINT UNSIGNED NULL,
  BirthDate DATETIME NULL,
  Location VARCHAR(20) NULL,
  Marriage TINYINT UNSIGNED NULL,
  Degree VARCHAR(20) NULL,
  Profession VARCHAR(20) NULL,
  Homepage VARCHAR(100) NULL,
  Email VARCHAR(50) NULL,
  MSN VARCHAR(50) NULL,
  QQ VARCHAR(20) NULL,
  Mobile VARCHAR(20) NULL,
  Telephone VARCHAR(20) NULL,
  Address VARCHAR(100) NULL,
  PostCode VARCHAR(10) NULL,
  Introduction TEXT NULL,
  Secrecy VARCHAR(100) NULL,
  ServerPass VARCHAR(50) NULL
);

-- 用户动态（TemplateID 见好友动态模板）及其接收人
CREATE TABLE FI_UserInteractive (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  TemplateID INT NOT NULL,
  Parameters VARCHAR(1000) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE FI_UserInteractive_Receiver (
  UserInteractiveID INT NOT NULL,
  ReceiverID INT NOT NULL,
  PRIMARY KEY (UserInteractiveID, ReceiverID)
);

-- 日记；Status 1 有效，0 屏蔽
CREATE TABLE FI_UserMicroBlog (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CreatorID INT NOT NULL,
  Title VARCHAR(50) NULL,
  Content VARCHAR(200) NULL,
  CreateTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE FI_UserPrivacy (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  TemplateID INT NOT NULL,
  IsPublic TINYINT UNSIGNED NOT NULL DEFAULT 1
);

CREATE TABLE FI_UserSignature (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  Content VARCHAR(50) NULL,
  ModifyTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- 好友；Status 1 正常
CREATE TABLE FI_Friends (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  FriendsID INT NOT NULL,
  FriendsGroupID INT NOT NULL DEFAULT 0,
  AddingTime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  Remark VARCHAR(50) NULL,
  Status TINYINT UNSIGNED NOT NULL DEFAULT 1
);

-- 好友组；FriendsGroupType 0 是人人都有的默认组（CreatorID 0）
CREATE TABLE FI_FriendsGroup (
  FriendsGroupID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FriendsGroupName VARCHAR(50) NULL,
  FriendsGroupType TINYINT UNSIGNED NOT NULL DEFAULT 1,
  CreatorID INT NOT NULL DEFAULT 0
);

DELIMITER //

-- The name the area shows for a user: the nick name, else the real name, else the login name.
CREATE FUNCTION FI_GetUserNickName(UserID INT) RETURNS VARCHAR(50) READS SQL DATA
BEGIN
  RETURN (SELECT COALESCE(NULLIF(f.NickName, ''), NULLIF(u.RealName, ''), u.LoginName)
          FROM tb_e_UserInfo u LEFT JOIN FI_UserInfo f ON f.UserID = u.UserID WHERE u.UserID = UserID);
END //

CREATE FUNCTION FI_GetDefaultFriendsGroupID() RETURNS INT READS SQL DATA
BEGIN
  RETURN IFNULL((SELECT MIN(g.FriendsGroupID) FROM FI_FriendsGroup g WHERE g.FriendsGroupType = 0), 0);
END //

-- 圈子类别
CREATE PROCEDURE Pr_FI_GroupType_Insert(OUT GroupTypeID INT, IN GroupTypeName VARCHAR(50))
BEGIN
  INSERT INTO FI_GroupType (GroupTypeName) VALUES (GroupTypeName);
  SET GroupTypeID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_GroupType_Delete(IN GroupTypeID INT)
BEGIN
  DELETE FROM FI_GroupType WHERE FI_GroupType.GroupTypeID = GroupTypeID;
END //

CREATE PROCEDURE Pr_FI_GroupType_Update(IN GroupTypeID INT, IN GroupTypeName VARCHAR(50))
BEGIN
  UPDATE FI_GroupType t SET t.GroupTypeName = GroupTypeName WHERE t.GroupTypeID = GroupTypeID;
END //

CREATE PROCEDURE Pr_FI_GroupType_GetByPk(IN GroupTypeID INT)
BEGIN
  SELECT t.* FROM FI_GroupType t WHERE t.GroupTypeID = GroupTypeID;
END //

CREATE PROCEDURE Pr_FI_GroupType_GetAll()
BEGIN
  SELECT * FROM FI_GroupType ORDER BY GroupTypeID;
END //

CREATE PROCEDURE Pr_FI_GroupType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_GroupType', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'GroupTypeID'), Criteria, ReturnValue);
END //

-- 圈子
CREATE PROCEDURE Pr_FI_Group_Insert(OUT GroupID INT, IN GroupName VARCHAR(100), IN GroupTypeID INT, IN Description VARCHAR(500), IN Notice VARCHAR(500), IN Icon VARCHAR(100), IN CreatorID INT, IN CreateTime DATETIME, IN Status INT)
BEGIN
  INSERT INTO FI_Group (GroupName, GroupTypeID, Description, Notice, Icon, CreatorID, CreateTime, Status)
  VALUES (GroupName, GroupTypeID, Description, Notice, Icon, CreatorID, IFNULL(CreateTime, NOW()), Status);
  SET GroupID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_Group_Delete(IN GroupID INT)
BEGIN
  DELETE FROM FI_GroupChat WHERE FI_GroupChat.GroupID = GroupID;
  DELETE FROM FI_GroupMembers WHERE FI_GroupMembers.GroupID = GroupID;
  DELETE FROM FI_Group WHERE FI_Group.GroupID = GroupID;
END //

CREATE PROCEDURE Pr_FI_Group_Update(IN GroupID INT, IN GroupName VARCHAR(100), IN GroupTypeID INT, IN Description VARCHAR(500), IN Notice VARCHAR(500), IN Icon VARCHAR(100), IN CreatorID INT, IN CreateTime DATETIME, IN Status INT)
BEGIN
  UPDATE FI_Group g SET g.GroupName = GroupName, g.GroupTypeID = GroupTypeID, g.Description = Description, g.Notice = Notice,
    g.Icon = Icon, g.CreatorID = CreatorID, g.CreateTime = IFNULL(CreateTime, g.CreateTime), g.Status = Status
  WHERE g.GroupID = GroupID;
END //

-- GroupIDs: a list such as "3,5,8"
CREATE PROCEDURE Pr_FI_Group_UpdateStatus(IN GroupID VARCHAR(4000), IN Status INT)
BEGIN
  UPDATE FI_Group g SET g.Status = Status WHERE FIND_IN_SET(g.GroupID, REPLACE(GroupID, ' ', ''));
END //

CREATE PROCEDURE Pr_FI_Group_GetByPk(IN GroupID INT)
BEGIN
  SELECT g.* FROM FI_Group g WHERE g.GroupID = GroupID;
END //

CREATE PROCEDURE Pr_FI_Group_GetAll()
BEGIN
  SELECT * FROM FI_Group ORDER BY GroupID;
END //

CREATE PROCEDURE Pr_FI_Group_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_Group', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'GroupID'), Criteria, ReturnValue);
END //

-- The group with its type's name, its creator (login and nick name) and its number of members;
-- with MemberID, only the groups that this user belongs to.
CREATE PROCEDURE Pr_FI_Group_GetDetailPagedList(IN MemberID INT, IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  SET @fi_member = MemberID;
  CALL Site_PagedList('(SELECT g.*, t.GroupTypeName, u.LoginName AS CreatorName, FI_GetUserNickName(g.CreatorID) AS CreatorNickName
    FROM FI_Group g LEFT JOIN FI_GroupType t ON t.GroupTypeID = g.GroupTypeID LEFT JOIN tb_e_UserInfo u ON u.UserID = g.CreatorID
    WHERE @fi_member IS NULL OR g.GroupID IN (SELECT m.GroupID FROM FI_GroupMembers m WHERE m.MemberID = @fi_member)) AS FI_Group',
    '*, (SELECT COUNT(*) FROM FI_GroupMembers m WHERE m.GroupID = FI_Group.GroupID) AS MemberCount', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'GroupID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_Group_GetDetailByPk(IN GroupID INT)
BEGIN
  SELECT g.*, t.GroupTypeName, u.LoginName AS CreatorName, FI_GetUserNickName(g.CreatorID) AS CreatorNickName,
    (SELECT COUNT(*) FROM FI_GroupMembers m WHERE m.GroupID = g.GroupID) AS MemberCount
  FROM FI_Group g LEFT JOIN FI_GroupType t ON t.GroupTypeID = g.GroupTypeID LEFT JOIN tb_e_UserInfo u ON u.UserID = g.CreatorID
  WHERE g.GroupID = GroupID;
END //

-- 圈子成员
CREATE PROCEDURE Pr_FI_GroupMembers_Insert(OUT ID INT, IN GroupID INT, IN MemberID INT, IN MemberType INT, IN AllowTalk INT, IN AddingTime DATETIME, IN LastVisitTime DATETIME)
BEGIN
  INSERT INTO FI_GroupMembers (GroupID, MemberID, MemberType, AllowTalk, AddingTime, LastVisitTime)
  VALUES (GroupID, MemberID, MemberType, AllowTalk, IFNULL(AddingTime, NOW()), LastVisitTime);
  SET ID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_GroupMembers_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_GroupMembers WHERE FI_GroupMembers.ID = ID;
END //

CREATE PROCEDURE Pr_FI_GroupMembers_DeleteByGroupIDAndMemberIDs(IN GroupID INT, IN MemberIDs VARCHAR(4000))
BEGIN
  DELETE FROM FI_GroupMembers WHERE FI_GroupMembers.GroupID = GroupID AND FIND_IN_SET(FI_GroupMembers.MemberID, REPLACE(MemberIDs, ' ', ''));
END //

CREATE PROCEDURE Pr_FI_GroupMembers_Update(IN ID INT, IN GroupID INT, IN MemberID INT, IN MemberType INT, IN AllowTalk INT, IN AddingTime DATETIME, IN LastVisitTime DATETIME)
BEGIN
  UPDATE FI_GroupMembers m SET m.GroupID = GroupID, m.MemberID = MemberID, m.MemberType = MemberType, m.AllowTalk = AllowTalk,
    m.AddingTime = IFNULL(AddingTime, m.AddingTime), m.LastVisitTime = LastVisitTime
  WHERE m.ID = ID;
END //

CREATE PROCEDURE Pr_FI_GroupMembers_UpdateMembersType(IN GroupID INT, IN MemberIDs VARCHAR(4000), IN MemberType INT)
BEGIN
  UPDATE FI_GroupMembers m SET m.MemberType = MemberType WHERE m.GroupID = GroupID AND FIND_IN_SET(m.MemberID, REPLACE(MemberIDs, ' ', ''));
END //

CREATE PROCEDURE Pr_FI_GroupMembers_GetByPk(IN ID INT)
BEGIN
  SELECT m.* FROM FI_GroupMembers m WHERE m.ID = ID;
END //

CREATE PROCEDURE Pr_FI_GroupMembers_GetAll()
BEGIN
  SELECT * FROM FI_GroupMembers ORDER BY ID;
END //

CREATE PROCEDURE Pr_FI_GroupMembers_GetByMemberID(IN MemberID INT, IN GroupID INT)
BEGIN
  SELECT m.* FROM FI_GroupMembers m WHERE m.MemberID = MemberID AND (GroupID IS NULL OR m.GroupID = GroupID) ORDER BY m.ID;
END //

CREATE PROCEDURE Pr_FI_GroupMembers_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_GroupMembers', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_GroupMembers_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT m.*, FI_GetUserNickName(m.MemberID) AS NickName FROM FI_GroupMembers m) AS FI_GroupMembers',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

-- 圈子话题
CREATE PROCEDURE Pr_FI_GroupChat_Insert(OUT ChatID INT, IN GroupID INT, IN SenderID INT, IN Content TEXT, IN SendTime DATETIME, IN Status INT)
BEGIN
  INSERT INTO FI_GroupChat (GroupID, SenderID, Content, SendTime, Status) VALUES (GroupID, SenderID, Content, IFNULL(SendTime, NOW()), Status);
  SET ChatID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_GroupChat_Delete(IN ChatID INT)
BEGIN
  DELETE FROM FI_GroupChat WHERE FI_GroupChat.ChatID = ChatID;
END //

CREATE PROCEDURE Pr_FI_GroupChat_Update(IN ChatID INT, IN GroupID INT, IN SenderID INT, IN Content TEXT, IN SendTime DATETIME, IN Status INT)
BEGIN
  UPDATE FI_GroupChat c SET c.GroupID = GroupID, c.SenderID = SenderID, c.Content = Content, c.SendTime = IFNULL(SendTime, c.SendTime), c.Status = Status
  WHERE c.ChatID = ChatID;
END //

-- ChatIDs: a list such as "3,5,8"
CREATE PROCEDURE Pr_FI_GroupChat_UpdateStatus(IN ChatID VARCHAR(4000), IN Status INT)
BEGIN
  UPDATE FI_GroupChat c SET c.Status = Status WHERE FIND_IN_SET(c.ChatID, REPLACE(ChatID, ' ', ''));
END //

CREATE PROCEDURE Pr_FI_GroupChat_GetByPk(IN ChatID INT)
BEGIN
  SELECT c.* FROM FI_GroupChat c WHERE c.ChatID = ChatID;
END //

CREATE PROCEDURE Pr_FI_GroupChat_GetAll()
BEGIN
  SELECT * FROM FI_GroupChat ORDER BY ChatID;
END //

CREATE PROCEDURE Pr_FI_GroupChat_GetListByCriteria(IN Criteria TEXT)
BEGIN
  SET @fi_sql = CONCAT('SELECT * FROM FI_GroupChat WHERE 1=1 ', IFNULL(Criteria, ''), ' ORDER BY SendTime');
  PREPARE fi_stmt FROM @fi_sql; EXECUTE fi_stmt; DEALLOCATE PREPARE fi_stmt;
END //

CREATE PROCEDURE Pr_FI_GroupChat_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_GroupChat', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_GroupChat_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT c.*, FI_GetUserNickName(c.SenderID) AS SenderNickName, u.LoginName AS SenderLoginName, g.GroupName
    FROM FI_GroupChat c LEFT JOIN FI_Group g ON g.GroupID = c.GroupID LEFT JOIN tb_e_UserInfo u ON u.UserID = c.SenderID) AS FI_GroupChat',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatID'), Criteria, ReturnValue);
END //

-- 好友动态模板；TemplateID 0 takes the next number
CREATE PROCEDURE Pr_FI_InteractiveTemplate_Insert(IN TemplateID INT, IN TemplateName VARCHAR(50), IN TemplateContent VARCHAR(200), IN TemplateIcon VARCHAR(100), IN AllowConfig INT, IN Sort INT)
BEGIN
  INSERT INTO FI_InteractiveTemplate (TemplateID, TemplateName, TemplateContent, TemplateIcon, AllowConfig, Sort)
  VALUES (NULLIF(TemplateID, 0), TemplateName, TemplateContent, TemplateIcon, AllowConfig, Sort);
END //

CREATE PROCEDURE Pr_FI_InteractiveTemplate_Delete(IN TemplateID INT)
BEGIN
  DELETE FROM FI_InteractiveTemplate WHERE FI_InteractiveTemplate.TemplateID = TemplateID;
END //

CREATE PROCEDURE Pr_FI_InteractiveTemplate_Update(IN TemplateID INT, IN TemplateName VARCHAR(50), IN TemplateContent VARCHAR(200), IN TemplateIcon VARCHAR(100), IN AllowConfig INT, IN Sort INT)
BEGIN
  UPDATE FI_InteractiveTemplate t SET t.TemplateName = TemplateName, t.TemplateContent = TemplateContent, t.TemplateIcon = TemplateIcon,
    t.AllowConfig = AllowConfig, t.Sort = Sort
  WHERE t.TemplateID = TemplateID;
END //

CREATE PROCEDURE Pr_FI_InteractiveTemplate_GetByPk(IN TemplateID INT)
BEGIN
  SELECT t.* FROM FI_InteractiveTemplate t WHERE t.TemplateID = TemplateID;
END //

CREATE PROCEDURE Pr_FI_InteractiveTemplate_GetAll()
BEGIN
  SELECT * FROM FI_InteractiveTemplate ORDER BY Sort, TemplateID;
END //

CREATE PROCEDURE Pr_FI_InteractiveTemplate_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_InteractiveTemplate', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'TemplateID'), Criteria, ReturnValue);
END //

-- 消息. A message's Status is the one that its receiver gave it (FI_MessageStatus), unread where
-- there is none; a message to everyone (ReceiverID 0) has the status of the user who reads it.
CREATE PROCEDURE Pr_FI_Message_Insert(OUT MessageID INT, IN SenderID INT, IN ReceiverID INT, IN MessageType INT, IN MessageTitle VARCHAR(100), IN MessageContent TEXT, IN SendTime DATETIME, IN ExpireTime DATETIME)
BEGIN
  INSERT INTO FI_Message (SenderID, ReceiverID, MessageType, MessageTitle, MessageContent, SendTime, ExpireTime)
  VALUES (SenderID, ReceiverID, MessageType, MessageTitle, MessageContent, IFNULL(SendTime, NOW()), ExpireTime);
  SET MessageID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_Message_Delete(IN MessageID INT)
BEGIN
  DELETE FROM FI_MessageStatus WHERE FI_MessageStatus.MessageID = MessageID;
  DELETE FROM FI_Message WHERE FI_Message.MessageID = MessageID;
END //

CREATE PROCEDURE Pr_FI_Message_Update(IN MessageID INT, IN SenderID INT, IN ReceiverID INT, IN MessageType INT, IN MessageTitle VARCHAR(100), IN MessageContent TEXT, IN SendTime DATETIME, IN ExpireTime DATETIME)
BEGIN
  UPDATE FI_Message m SET m.SenderID = SenderID, m.ReceiverID = ReceiverID, m.MessageType = MessageType, m.MessageTitle = MessageTitle,
    m.MessageContent = MessageContent, m.SendTime = IFNULL(SendTime, m.SendTime), m.ExpireTime = ExpireTime
  WHERE m.MessageID = MessageID;
END //

CREATE PROCEDURE Pr_FI_Message_GetAll()
BEGIN
  SELECT * FROM FI_Message ORDER BY MessageID;
END //

CREATE PROCEDURE Pr_FI_Message_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_Message', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'MessageID'), Criteria, ReturnValue);
END //

-- The message with its status for the user @fi_reader (its receiver where that is NULL), the
-- nick and login names of sender and receiver.
CREATE PROCEDURE FI_MessageDetail(IN Filter TEXT, IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT Total INT)
BEGIN
  CALL Site_PagedList(CONCAT('(SELECT m.*, IFNULL(s.Status, 1) AS Status, FI_GetUserNickName(m.SenderID) AS SenderNickName,
      FI_GetUserNickName(m.ReceiverID) AS ReceiverNickName, su.LoginName AS SenderLoginName, ru.LoginName AS ReceiverLoginName
    FROM FI_Message m LEFT JOIN FI_MessageStatus s ON s.MessageID = m.MessageID AND s.UserID = IFNULL(@fi_reader, m.ReceiverID)
    LEFT JOIN tb_e_UserInfo su ON su.UserID = m.SenderID LEFT JOIN tb_e_UserInfo ru ON ru.UserID = m.ReceiverID
    WHERE ', Filter, ') AS FI_Message'), '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'MessageID'), Criteria, Total);
END //

CREATE PROCEDURE Pr_FI_Message_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  SET @fi_reader = NULL;
  CALL FI_MessageDetail('1=1', StartRowIndex, MaximumRows, SortExpression, Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_Message_GetByPk(IN MessageID INT)
BEGIN
  SET @fi_reader = NULL, @fi_message = MessageID;
  CALL FI_MessageDetail('m.MessageID = @fi_message', 0, 1, '', '', @fi_total);
END //

CREATE PROCEDURE Pr_FI_Message_GetDetailByMessageIDReceiverID(IN MessageID INT, IN ReceiverID INT)
BEGIN
  SET @fi_reader = ReceiverID, @fi_message = MessageID;
  CALL FI_MessageDetail('m.MessageID = @fi_message AND m.ReceiverID IN (0, @fi_reader)', 0, 1, '', '', @fi_total);
END //

-- 系统消息：the system messages to the user and the notices that have not expired
CREATE PROCEDURE Pr_FI_Message_GetSystemMessagePageList(IN StartRowIndex INT, IN MaximumRows INT, IN UserID INT, OUT ReturnValue INT)
BEGIN
  SET @fi_reader = UserID;
  CALL FI_MessageDetail('((m.MessageType = 3 AND m.ReceiverID = @fi_reader) OR (m.MessageType = 5 AND m.ReceiverID = 0 AND IFNULL(m.ExpireTime, NOW()) >= NOW()))',
    StartRowIndex, MaximumRows, 'SendTime DESC', ' AND Status != 0', ReturnValue);
END //

CREATE PROCEDURE Pr_FI_Message_GetUnreadSystemMessagePageList(IN StartRowIndex INT, IN MaximumRows INT, IN UserID INT, OUT ReturnValue INT)
BEGIN
  SET @fi_reader = UserID;
  CALL FI_MessageDetail('((m.MessageType = 3 AND m.ReceiverID = @fi_reader) OR (m.MessageType = 5 AND m.ReceiverID = 0 AND IFNULL(m.ExpireTime, NOW()) >= NOW()))',
    StartRowIndex, MaximumRows, 'SendTime DESC', ' AND Status = 1', ReturnValue);
END //

CREATE PROCEDURE Pr_FI_Message_GetSysMessageUnreadCount(IN UserID INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM FI_Message m
    LEFT JOIN FI_MessageStatus s ON s.MessageID = m.MessageID AND s.UserID = UserID
  WHERE ((m.MessageType = 3 AND m.ReceiverID = UserID) OR (m.MessageType = 5 AND m.ReceiverID = 0 AND IFNULL(m.ExpireTime, NOW()) >= NOW()))
    AND IFNULL(s.Status, 1) = 1;
END //

CREATE PROCEDURE Pr_FI_Message_GetUnreadMessageCount(IN UserID INT, IN MessageType INT, IN Status INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(*) INTO ReturnValue FROM FI_Message m
    LEFT JOIN FI_MessageStatus s ON s.MessageID = m.MessageID AND s.UserID = UserID
  WHERE m.ReceiverID = UserID AND m.MessageType = MessageType AND IFNULL(s.Status, 1) = Status;
END //

-- Type 1: the messages that UserID received (of status Status, any but deleted where Status is
-- 0); type 2: those that UserID sent.
CREATE PROCEDURE Pr_FI_Message_GetListForJALLANOR(IN Type INT, IN UserID INT, IN Status INT, IN StartRowIndex INT, IN MaximumRows INT, OUT ReturnValue INT)
BEGIN
  SET @fi_user = UserID, @fi_status = Status;
  IF Type = 2 THEN
    SET @fi_reader = UserID;
    CALL FI_MessageDetail('m.SenderID = @fi_user', StartRowIndex, MaximumRows, 'SendTime DESC', ' AND Status != 0', ReturnValue);
  ELSE
    SET @fi_reader = NULL;
    CALL FI_MessageDetail('m.ReceiverID = @fi_user', StartRowIndex, MaximumRows, 'SendTime DESC',
      IF(Status = 0, ' AND Status != 0', ' AND Status = @fi_status'), ReturnValue);
  END IF;
END //

CREATE PROCEDURE Pr_FI_Message_GetByIDForJALLANOR(IN messageID INT)
BEGIN
  CALL Pr_FI_Message_GetByPk(messageID);
END //

-- 消息状态
CREATE PROCEDURE Pr_FI_MessageStatus_Insert(IN MessageID INT, IN UserID INT, IN Status INT)
BEGIN
  INSERT INTO FI_MessageStatus (MessageID, UserID, Status) VALUES (MessageID, UserID, Status)
  ON DUPLICATE KEY UPDATE Status = VALUES(Status);
END //

CREATE PROCEDURE Pr_FI_MessageStatus_Delete(IN MessageID INT, IN UserID INT)
BEGIN
  DELETE FROM FI_MessageStatus WHERE FI_MessageStatus.MessageID = MessageID AND FI_MessageStatus.UserID = UserID;
END //

CREATE PROCEDURE Pr_FI_MessageStatus_Update(IN MessageID INT, IN UserID INT, IN Status INT)
BEGIN
  UPDATE FI_MessageStatus s SET s.Status = Status WHERE s.MessageID = MessageID AND s.UserID = UserID;
END //

-- Gives each listed message ("3,5,8") the status for its receiver.
CREATE PROCEDURE Pr_FI_MessageStatus_BatchUpdate(IN MessageIDs VARCHAR(4000), IN Status INT)
BEGIN
  INSERT INTO FI_MessageStatus (MessageID, UserID, Status)
  SELECT m.MessageID, m.ReceiverID, Status FROM FI_Message m WHERE FIND_IN_SET(m.MessageID, REPLACE(MessageIDs, ' ', ''))
  ON DUPLICATE KEY UPDATE Status = VALUES(Status);
END //

CREATE PROCEDURE Pr_FI_MessageStatus_GetByPk(IN MessageID INT, IN UserID INT)
BEGIN
  SELECT s.* FROM FI_MessageStatus s WHERE s.MessageID = MessageID AND s.UserID = UserID;
END //

CREATE PROCEDURE Pr_FI_MessageStatus_GetAll()
BEGIN
  SELECT * FROM FI_MessageStatus ORDER BY MessageID, UserID;
END //

CREATE PROCEDURE Pr_FI_MessageStatus_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_MessageStatus', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'MessageID, UserID'), Criteria, ReturnValue);
END //

-- 隐私类别
CREATE PROCEDURE Pr_FI_PrivacyType_Insert(OUT PrivacyTypeID INT, IN PrivacyTypeName VARCHAR(50))
BEGIN
  INSERT INTO FI_PrivacyType (PrivacyTypeName) VALUES (PrivacyTypeName);
  SET PrivacyTypeID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_PrivacyType_Delete(IN PrivacyTypeID INT)
BEGIN
  DELETE FROM FI_PrivacyType WHERE FI_PrivacyType.PrivacyTypeID = PrivacyTypeID;
END //

CREATE PROCEDURE Pr_FI_PrivacyType_Update(IN PrivacyTypeID INT, IN PrivacyTypeName VARCHAR(50))
BEGIN
  UPDATE FI_PrivacyType t SET t.PrivacyTypeName = PrivacyTypeName WHERE t.PrivacyTypeID = PrivacyTypeID;
END //

CREATE PROCEDURE Pr_FI_PrivacyType_GetByPk(IN PrivacyTypeID INT)
BEGIN
  SELECT t.* FROM FI_PrivacyType t WHERE t.PrivacyTypeID = PrivacyTypeID;
END //

CREATE PROCEDURE Pr_FI_PrivacyType_GetAll()
BEGIN
  SELECT * FROM FI_PrivacyType ORDER BY PrivacyTypeID;
END //

CREATE PROCEDURE Pr_FI_PrivacyType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_PrivacyType', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'PrivacyTypeID'), Criteria, ReturnValue);
END //

-- 用户资料
CREATE PROCEDURE Pr_FI_UserInfo_Insert(IN UserID INT, IN Avatar VARCHAR(100), IN NickName VARCHAR(20), IN Sex INT, IN BloodType INT, IN BirthDate DATETIME,
  IN Location VARCHAR(20), IN Marriage INT, IN Degree VARCHAR(20), IN Profession VARCHAR(20), IN Homepage VARCHAR(100), IN Email VARCHAR(50), IN MSN VARCHAR(50),
  IN QQ VARCHAR(20), IN Mobile VARCHAR(20), IN Telephone VARCHAR(20), IN Address VARCHAR(100), IN PostCode VARCHAR(10), IN Introduction TEXT, IN Secrecy VARCHAR(100))
BEGIN
  INSERT INTO FI_UserInfo (UserID, Avatar, NickName, Sex, BloodType, BirthDate, Location, Marriage, Degree, Profession, Homepage, Email, MSN, QQ, Mobile,
    Telephone, Address, PostCode, Introduction, Secrecy)
  VALUES (UserID, Avatar, NickName, Sex, BloodType, BirthDate, Location, Marriage, Degree, Profession, Homepage, Email, MSN, QQ, Mobile,
    Telephone, Address, PostCode, Introduction, Secrecy);
END //

CREATE PROCEDURE Pr_FI_UserInfo_Delete(IN UserID INT)
BEGIN
  DELETE FROM FI_UserInfo WHERE FI_UserInfo.UserID = UserID;
END //

CREATE PROCEDURE Pr_FI_UserInfo_Update(IN UserID INT, IN Avatar VARCHAR(100), IN NickName VARCHAR(20), IN Sex INT, IN BloodType INT, IN BirthDate DATETIME,
  IN Location VARCHAR(20), IN Marriage INT, IN Degree VARCHAR(20), IN Profession VARCHAR(20), IN Homepage VARCHAR(100), IN Email VARCHAR(50), IN MSN VARCHAR(50),
  IN QQ VARCHAR(20), IN Mobile VARCHAR(20), IN Telephone VARCHAR(20), IN Address VARCHAR(100), IN PostCode VARCHAR(10), IN Introduction TEXT, IN Secrecy VARCHAR(100))
BEGIN
  UPDATE FI_UserInfo f SET f.Avatar = Avatar, f.NickName = NickName, f.Sex = Sex, f.BloodType = BloodType, f.BirthDate = BirthDate, f.Location = Location,
    f.Marriage = Marriage, f.Degree = Degree, f.Profession = Profession, f.Homepage = Homepage, f.Email = Email, f.MSN = MSN, f.QQ = QQ, f.Mobile = Mobile,
    f.Telephone = Telephone, f.Address = Address, f.PostCode = PostCode, f.Introduction = Introduction, f.Secrecy = Secrecy
  WHERE f.UserID = UserID;
END //

CREATE PROCEDURE Pr_FI_UserInfo_GetByPk(IN UserID INT)
BEGIN
  SELECT f.* FROM FI_UserInfo f WHERE f.UserID = UserID;
END //

CREATE PROCEDURE Pr_FI_UserInfo_GetAll()
BEGIN
  SELECT * FROM FI_UserInfo ORDER BY UserID;
END //

CREATE PROCEDURE Pr_FI_UserInfo_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_UserInfo', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'UserID'), Criteria, ReturnValue);
END //

-- The profile with the user's login and real name and latest signature.
CREATE PROCEDURE Pr_FI_UserInfo_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT f.*, u.LoginName, u.RealName,
      (SELECT s.Content FROM FI_UserSignature s WHERE s.UserID = f.UserID ORDER BY s.ModifyTime DESC, s.ID DESC LIMIT 1) AS Signature
    FROM FI_UserInfo f JOIN tb_e_UserInfo u ON u.UserID = f.UserID) AS FI_UserInfo',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'UserID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_UserInfo_GetDetailByPk(IN UserID INT)
BEGIN
  SELECT f.*, u.LoginName, u.RealName,
    (SELECT s.Content FROM FI_UserSignature s WHERE s.UserID = f.UserID ORDER BY s.ModifyTime DESC, s.ID DESC LIMIT 1) AS Signature
  FROM FI_UserInfo f JOIN tb_e_UserInfo u ON u.UserID = f.UserID WHERE f.UserID = UserID;
END //

-- The course's teachers and students with their profiles in the area.
CREATE PROCEDURE GetUserinfoByCourseID(IN CourseID INT)
BEGIN
  SELECT u.UserID, u.LoginName, u.RealName, u.UserType, FI_GetUserNickName(u.UserID) AS NickName, f.Avatar, f.Sex, f.Email
  FROM tb_e_UserInfo u LEFT JOIN FI_UserInfo f ON f.UserID = u.UserID
  WHERE u.UserID IN (SELECT tc.TeacherID FROM TeacherCourse tc WHERE tc.CourseID = CourseID)
     OR u.UserID IN (SELECT sc.StudentID FROM StudentCourse sc WHERE sc.CourseID = CourseID)
  ORDER BY u.UserType DESC, u.LoginName;
END //

-- 用户动态
CREATE PROCEDURE Pr_FI_UserInteractive_Insert(OUT ID INT, IN UserID INT, IN TemplateID INT, IN Parameters VARCHAR(1000), IN CreateTime DATETIME)
BEGIN
  INSERT INTO FI_UserInteractive (UserID, TemplateID, Parameters, CreateTime) VALUES (UserID, TemplateID, Parameters, IFNULL(CreateTime, NOW()));
  SET ID = LAST_INSERT_ID();
END //

-- ReceiverIDs: a list such as "3,5,8"
CREATE PROCEDURE Pr_FI_UserInteractive_Receiver_Insert(IN UserInteractiveID INT, IN ReceiverIDs VARCHAR(4000))
BEGIN
  INSERT IGNORE INTO FI_UserInteractive_Receiver (UserInteractiveID, ReceiverID)
  SELECT UserInteractiveID, r.ID FROM JSON_TABLE(CONCAT('[', TRIM(BOTH ',' FROM REPLACE(ReceiverIDs, ' ', '')), ']'), '$[*]' COLUMNS (ID INT PATH '$')) r;
END //

CREATE PROCEDURE Pr_FI_UserInteractive_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_UserInteractive_Receiver WHERE FI_UserInteractive_Receiver.UserInteractiveID = ID;
  DELETE FROM FI_UserInteractive WHERE FI_UserInteractive.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserInteractive_Update(IN ID INT, IN UserID INT, IN TemplateID INT, IN Parameters VARCHAR(1000), IN CreateTime DATETIME)
BEGIN
  UPDATE FI_UserInteractive i SET i.UserID = UserID, i.TemplateID = TemplateID, i.Parameters = Parameters, i.CreateTime = IFNULL(CreateTime, i.CreateTime)
  WHERE i.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserInteractive_GetByPk(IN ID INT)
BEGIN
  SELECT i.* FROM FI_UserInteractive i WHERE i.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserInteractive_GetAll()
BEGIN
  SELECT * FROM FI_UserInteractive ORDER BY ID;
END //

CREATE PROCEDURE Pr_FI_UserInteractive_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_UserInteractive', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

-- What the user, the user's friends, and whoever named the user as receiver did.
CREATE PROCEDURE Pr_FI_UserInteractive_GetDetailPagedListByUserIDFriendID(IN UserID INT, IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  SET @fi_user = UserID;
  CALL Site_PagedList('(SELECT i.*, u.LoginName, FI_GetUserNickName(i.UserID) AS NickName
    FROM FI_UserInteractive i LEFT JOIN tb_e_UserInfo u ON u.UserID = i.UserID
    WHERE i.UserID = @fi_user OR i.UserID IN (SELECT f.FriendsID FROM FI_Friends f WHERE f.UserID = @fi_user AND f.Status = 1)
      OR i.ID IN (SELECT r.UserInteractiveID FROM FI_UserInteractive_Receiver r WHERE r.ReceiverID = @fi_user)) AS FI_UserInteractive',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime DESC'), Criteria, ReturnValue);
END //

-- 日记
CREATE PROCEDURE Pr_FI_UserMicroBlog_Insert(OUT ID INT, IN CreatorID INT, IN Title VARCHAR(50), IN Content VARCHAR(200), IN CreateTime DATETIME, IN Status INT)
BEGIN
  INSERT INTO FI_UserMicroBlog (CreatorID, Title, Content, CreateTime, Status) VALUES (CreatorID, Title, Content, IFNULL(CreateTime, NOW()), Status);
  SET ID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_UserMicroBlog WHERE FI_UserMicroBlog.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_Update(IN ID INT, IN CreatorID INT, IN Title VARCHAR(50), IN Content VARCHAR(200), IN CreateTime DATETIME, IN Status INT)
BEGIN
  UPDATE FI_UserMicroBlog b SET b.CreatorID = CreatorID, b.Title = Title, b.Content = Content, b.CreateTime = IFNULL(CreateTime, b.CreateTime), b.Status = Status
  WHERE b.ID = ID;
END //

-- IDs: a list such as "3,5,8"
CREATE PROCEDURE Pr_FI_UserMicroBlog_UpdateStatus(IN ID VARCHAR(4000), IN Status INT)
BEGIN
  UPDATE FI_UserMicroBlog b SET b.Status = Status WHERE FIND_IN_SET(b.ID, REPLACE(ID, ' ', ''));
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_GetByPk(IN ID INT)
BEGIN
  SELECT b.* FROM FI_UserMicroBlog b WHERE b.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_GetAll()
BEGIN
  SELECT * FROM FI_UserMicroBlog ORDER BY ID;
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_UserMicroBlog', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_UserMicroBlog_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT b.*, FI_GetUserNickName(b.CreatorID) AS CreatorNickName, u.LoginName AS CreatorLoginName
    FROM FI_UserMicroBlog b LEFT JOIN tb_e_UserInfo u ON u.UserID = b.CreatorID) AS FI_UserMicroBlog',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime DESC'), Criteria, ReturnValue);
END //

-- 隐私设置
CREATE PROCEDURE Pr_FI_UserPrivacy_Insert(OUT ID INT, IN UserID INT, IN TemplateID INT, IN IsPublic INT)
BEGIN
  INSERT INTO FI_UserPrivacy (UserID, TemplateID, IsPublic) VALUES (UserID, TemplateID, IsPublic);
  SET ID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_UserPrivacy_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_UserPrivacy WHERE FI_UserPrivacy.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserPrivacy_Update(IN ID INT, IN UserID INT, IN TemplateID INT, IN IsPublic INT)
BEGIN
  UPDATE FI_UserPrivacy p SET p.UserID = UserID, p.TemplateID = TemplateID, p.IsPublic = IsPublic WHERE p.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserPrivacy_GetByPk(IN ID INT)
BEGIN
  SELECT p.* FROM FI_UserPrivacy p WHERE p.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserPrivacy_GetAll()
BEGIN
  SELECT * FROM FI_UserPrivacy ORDER BY ID;
END //

-- The user's setting for each template that allows one, with the template's name.
CREATE PROCEDURE Pr_FI_UserPrivacy_GetByUserID(IN UserID INT)
BEGIN
  SELECT p.*, t.TemplateName FROM FI_UserPrivacy p JOIN FI_InteractiveTemplate t ON t.TemplateID = p.TemplateID
  WHERE p.UserID = UserID ORDER BY t.Sort, t.TemplateID;
END //

CREATE PROCEDURE Pr_FI_UserPrivacy_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_UserPrivacy', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

-- 签名
CREATE PROCEDURE Pr_FI_UserSignature_Insert(OUT ID INT, IN UserID INT, IN Content VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  INSERT INTO FI_UserSignature (UserID, Content, ModifyTime) VALUES (UserID, Content, IFNULL(ModifyTime, NOW()));
  SET ID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_UserSignature_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_UserSignature WHERE FI_UserSignature.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserSignature_Update(IN ID INT, IN UserID INT, IN Content VARCHAR(50), IN ModifyTime DATETIME)
BEGIN
  UPDATE FI_UserSignature s SET s.UserID = UserID, s.Content = Content, s.ModifyTime = IFNULL(ModifyTime, NOW()) WHERE s.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserSignature_GetByPk(IN ID INT)
BEGIN
  SELECT s.* FROM FI_UserSignature s WHERE s.ID = ID;
END //

CREATE PROCEDURE Pr_FI_UserSignature_GetAll()
BEGIN
  SELECT * FROM FI_UserSignature ORDER BY ID;
END //

CREATE PROCEDURE Pr_FI_UserSignature_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_UserSignature', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

-- 好友
CREATE PROCEDURE Pr_FI_Friends_Insert(OUT ID INT, IN UserID INT, IN FriendsID INT, IN FriendsGroupID INT, IN AddingTime DATETIME, IN Remark VARCHAR(50), IN Status INT)
BEGIN
  INSERT INTO FI_Friends (UserID, FriendsID, FriendsGroupID, AddingTime, Remark, Status)
  VALUES (UserID, FriendsID, FriendsGroupID, IFNULL(AddingTime, NOW()), Remark, Status);
  SET ID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_FI_Friends_Delete(IN ID INT)
BEGIN
  DELETE FROM FI_Friends WHERE FI_Friends.ID = ID;
END //

CREATE PROCEDURE Pr_FI_Friends_Update(IN ID INT, IN UserID INT, IN FriendsID INT, IN FriendsGroupID INT, IN AddingTime DATETIME, IN Remark VARCHAR(50), IN Status INT)
BEGIN
  UPDATE FI_Friends f SET f.UserID = UserID, f.FriendsID = FriendsID, f.FriendsGroupID = FriendsGroupID, f.AddingTime = IFNULL(AddingTime, f.AddingTime),
    f.Remark = Remark, f.Status = Status
  WHERE f.ID = ID;
END //

CREATE PROCEDURE Pr_FI_Friends_GetByPk(IN ID INT)
BEGIN
  SELECT f.* FROM FI_Friends f WHERE f.ID = ID;
END //

CREATE PROCEDURE Pr_FI_Friends_GetByUserIDFriendID(IN UserID INT, IN FriendID INT)
BEGIN
  SELECT f.* FROM FI_Friends f WHERE f.UserID = UserID AND f.FriendsID = FriendID;
END //

CREATE PROCEDURE Pr_FI_Friends_GetAll()
BEGIN
  SELECT * FROM FI_Friends ORDER BY ID;
END //

CREATE PROCEDURE Pr_FI_Friends_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_Friends', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

CREATE PROCEDURE Pr_FI_Friends_GetDetailPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT f.*, FI_GetUserNickName(f.FriendsID) AS FriendsNickName, i.Avatar
    FROM FI_Friends f LEFT JOIN FI_UserInfo i ON i.UserID = f.FriendsID) AS FI_Friends',
    '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ID'), Criteria, ReturnValue);
END //

-- The user's friend groups (the default ones and the user's own) with their number of friends,
-- and the user's number of friends.
CREATE PROCEDURE Pr_FI_Friends_GetGroupFriendsCount(IN UserID INT, OUT FriendsCount INT)
BEGIN
  SELECT g.*, (SELECT COUNT(*) FROM FI_Friends f WHERE f.UserID = UserID AND f.FriendsGroupID = g.FriendsGroupID AND f.Status = 1) AS FriendsCount
  FROM FI_FriendsGroup g WHERE g.CreatorID IN (0, UserID) ORDER BY g.FriendsGroupType, g.FriendsGroupID;
  SELECT COUNT(*) INTO FriendsCount FROM FI_Friends f WHERE f.UserID = UserID AND f.Status = 1;
END //

-- 好友组
CREATE PROCEDURE Pr_FI_FriendsGroup_Insert(OUT FriendsGroupID INT, IN FriendsGroupName VARCHAR(50), IN FriendsGroupType INT, IN CreatorID INT)
BEGIN
  INSERT INTO FI_FriendsGroup (FriendsGroupName, FriendsGroupType, CreatorID) VALUES (FriendsGroupName, FriendsGroupType, CreatorID);
  SET FriendsGroupID = LAST_INSERT_ID();
END //

-- The group's friends go to the default group.
CREATE PROCEDURE Pr_FI_FriendsGroup_Delete(IN FriendsGroupID INT)
BEGIN
  UPDATE FI_Friends f SET f.FriendsGroupID = FI_GetDefaultFriendsGroupID() WHERE f.FriendsGroupID = FriendsGroupID;
  DELETE FROM FI_FriendsGroup WHERE FI_FriendsGroup.FriendsGroupID = FriendsGroupID;
END //

CREATE PROCEDURE Pr_FI_FriendsGroup_Update(IN FriendsGroupID INT, IN FriendsGroupName VARCHAR(50), IN FriendsGroupType INT, IN CreatorID INT)
BEGIN
  UPDATE FI_FriendsGroup g SET g.FriendsGroupName = FriendsGroupName, g.FriendsGroupType = FriendsGroupType, g.CreatorID = CreatorID
  WHERE g.FriendsGroupID = FriendsGroupID;
END //

CREATE PROCEDURE Pr_FI_FriendsGroup_GetByPk(IN FriendsGroupID INT)
BEGIN
  SELECT g.* FROM FI_FriendsGroup g WHERE g.FriendsGroupID = FriendsGroupID;
END //

CREATE PROCEDURE Pr_FI_FriendsGroup_GetAll()
BEGIN
  SELECT * FROM FI_FriendsGroup ORDER BY FriendsGroupID;
END //

CREATE PROCEDURE Pr_FI_FriendsGroup_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('FI_FriendsGroup', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'FriendsGroupID'), Criteria, ReturnValue);
END //

DELIMITER ;
