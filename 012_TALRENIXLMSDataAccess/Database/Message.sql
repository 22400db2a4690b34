-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Message: the messages that the
-- site sends (site messages, and the text messages and mails it queues), their receivers, and the
-- administrator's check of them.

-- 消息：MessageType 1站内消息、2手机短信、3邮件；SendBox 0学生发的、1其他人发的；UserType为收件人类别
-- （1同学/学生、2老师、3自定义联系人）；MessageState 1正常、-1已删除
CREATE TABLE WebSiteMessage (
  MessageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(200) NULL,
  Content LONGTEXT NULL,
  MessageType INT NOT NULL DEFAULT 1,
  UserType INT NOT NULL DEFAULT 0,
  SendBox INT NOT NULL DEFAULT 1,
  SendUserName VARCHAR(50) NULL,
  MessageState INT NOT NULL DEFAULT 1,
  CreateTime DATETIME NOT NULL,
  KEY IX_WebSiteMessage_State (MessageState, CreateTime)
);

-- 消息的收件人：站内消息的收件人为用户（UserID），自定义联系人为ContactID；ReceiveAddress为短信的手机号、
-- 邮件的地址；ViewTime为阅读时间，未读时为空
CREATE TABLE WebSiteMessage_Receive (
  ReceiveMessageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MessageID INT NOT NULL,
  UserID INT NULL,
  ContactID INT NULL,
  ReceiveAddress VARCHAR(100) NULL,
  ViewTime DATETIME NULL,
  KEY IX_WebSiteMessage_Receive_User (UserID),
  KEY IX_WebSiteMessage_Receive_Message (MessageID)
);

-- 消息查收的列表：消息及其收件人数
CREATE VIEW vw_WebSiteMessage_Check AS
  SELECT M.MessageID, M.Title, M.Content, M.MessageType, M.SendUserName, M.CreateTime, M.MessageState,
    (SELECT COUNT(*) FROM WebSiteMessage_Receive R WHERE R.MessageID = M.MessageID) AS Receivers
  FROM WebSiteMessage M;

DELIMITER ;;

-- 用户收到的站内消息，新的在前：State 1未读、0已读
CREATE PROCEDURE Message_GetUserMessageByUserID(IN UserID INT)
BEGIN
  SELECT R.ReceiveMessageID, M.MessageID, M.Title, IFNULL(U.RealName, M.SendUserName) AS SendUserName, M.CreateTime,
    IF(R.ViewTime IS NULL, 1, 0) AS State, R.ViewTime
  FROM WebSiteMessage_Receive R
    INNER JOIN WebSiteMessage M ON M.MessageID = R.MessageID
    LEFT JOIN tb_e_UserInfo U ON U.LoginName = M.SendUserName
  WHERE R.UserID = UserID AND M.MessageType = 1 AND M.MessageState = 1
  ORDER BY M.CreateTime DESC, R.ReceiveMessageID DESC;
END;;

CREATE PROCEDURE Message_GetMessageByMessageID(IN MessageID INT)
BEGIN
  SELECT M.MessageID, M.Title, M.Content, M.MessageType, IFNULL(U.RealName, M.SendUserName) AS SendUserName, M.CreateTime
  FROM WebSiteMessage M LEFT JOIN tb_e_UserInfo U ON U.LoginName = M.SendUserName
  WHERE M.MessageID = MessageID;
END;;

-- 阅读消息：第一次阅读时记下时间
CREATE PROCEDURE Message_UpdateReceiveMessageViewtime(IN ReceiveMessageID INT)
BEGIN
  UPDATE WebSiteMessage_Receive R SET R.ViewTime = NOW() WHERE R.ReceiveMessageID = ReceiveMessageID AND R.ViewTime IS NULL;
END;;

-- 用户未读的站内消息数
CREATE PROCEDURE Message_GetUserUnReadMessageCount(IN UserID INT)
BEGIN
  SELECT CAST(COUNT(*) AS INT) AS UnReadCount
  FROM WebSiteMessage_Receive R INNER JOIN WebSiteMessage M ON M.MessageID = R.MessageID
  WHERE R.UserID = UserID AND R.ViewTime IS NULL AND M.MessageType = 1 AND M.MessageState = 1;
END;;

-- 消息查收：状态为MessageState、标题含Title、内容含Content（空为不限）的消息，一页；ReturnValue为总条数
CREATE PROCEDURE Message_Check_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN MessageState INT,
  IN Title VARCHAR(200), IN Content VARCHAR(1000), OUT ReturnValue INT)
BEGIN
  SET @message_state = MessageState, @message_title = CONCAT('%', IFNULL(Title, ''), '%'), @message_content = CONCAT('%', IFNULL(Content, ''), '%');
  CALL Site_PagedList('vw_WebSiteMessage_Check', 'MessageID, Title, Content, MessageType, SendUserName, CreateTime, MessageState, Receivers',
    StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'CreateTime DESC, MessageID DESC'),
    'MessageState = @message_state AND Title LIKE @message_title AND IFNULL(Content, '''') LIKE @message_content', ReturnValue);
END;;

-- 把以逗号分隔的消息（MessageList）的状态改为MessageState（-1删除、1恢复）
CREATE PROCEDURE Message_Check_UpdateStateByMessageList(IN MessageState INT, IN MessageList LONGTEXT)
BEGIN
  UPDATE WebSiteMessage M SET M.MessageState = MessageState
  WHERE FIND_IN_SET(M.MessageID, REPLACE(IFNULL(MessageList, ''), ' ', '')) > 0;
END;;

-- 按条件删除：标题含Title、内容含Content的正常消息都改为已删除
CREATE PROCEDURE Message_Check_DeleteByCondition(IN Title VARCHAR(200), IN Content VARCHAR(1000))
BEGIN
  UPDATE WebSiteMessage M SET M.MessageState = -1
  WHERE M.MessageState = 1 AND M.Title LIKE CONCAT('%', IFNULL(Title, ''), '%') AND IFNULL(M.Content, '') LIKE CONCAT('%', IFNULL(Content, ''), '%');
END;;

DELIMITER ;
