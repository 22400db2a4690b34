-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Chat and Chat/ChatMessageAgent:
-- the online question-and-answer sessions (chat plans) in chat rooms, the areas (universities,
-- learning centres) that a plan of the administrators is open to, the bookings of the students
-- and the teachers, and the messages sent about a plan. A plan of a course has its CourseID; one
-- of the administrators has CourseID 0 and its areas. A booking's UserID is the user's ID, which is
-- the teacher's TeacherID and the student's StudentID; UserType "admin" is the plan's host
-- teacher, "teacher" an assistant teacher, "student" a student.

-- 交流类型：ChatTypeCode为数字（答疑计划按类型查询时以数字比较）；Status 1 有效
CREATE TABLE tb_b_ChatType (
  ChatTypeCode VARCHAR(5) NOT NULL PRIMARY KEY,
  ChatTypeName VARCHAR(200) NULL,
  Status INT NOT NULL DEFAULT 1,
  Remark VARCHAR(500) NULL
);

CREATE TABLE tb_e_ChatRoom (
  ChatRoomCode VARCHAR(5) NOT NULL PRIMARY KEY,
  ChatRoomName VARCHAR(50) NULL,
  Capacity INT NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 1
);

-- 答疑计划；Status 0 新建，1 已开放，-1 取消
CREATE TABLE tb_e_ChatPlan (
  ChatPlanID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ChatTitle VARCHAR(200) NULL,
  ChatDescription VARCHAR(1000) NULL,
  IsBooking INT NOT NULL DEFAULT 1,
  Status INT NOT NULL DEFAULT 0,
  SendTime DATETIME NULL,
  BeginTime DATETIME NOT NULL,
  ChatSpan INT NOT NULL DEFAULT 0,
  PreMinutes INT NOT NULL DEFAULT 0,
  MinBookingNum INT NOT NULL DEFAULT 0,
  ChatCycle INT NOT NULL DEFAULT 0,
  CycleDays INT NOT NULL DEFAULT 0,
  PreJoinTime INT NOT NULL DEFAULT 0,
  NotJoinTime INT NOT NULL DEFAULT 0,
  ChatTypeCode VARCHAR(5) NULL,
  ChatRoomCode VARCHAR(5) NULL,
  CourseID INT NOT NULL DEFAULT 0,
  CreateMan VARCHAR(20) NULL,
  CreateTime DATETIME NULL,
  UpdateMan VARCHAR(20) NULL,
  UpdateTime DATETIME NULL,
  SendMan VARCHAR(20) NULL,
  IsRecording INT NOT NULL DEFAULT 0,
  NoticeForCreate INT NOT NULL DEFAULT 0,
  NoticeForCancle INT NOT NULL DEFAULT 0,
  SmsNoticeBefore INT NOT NULL DEFAULT 0,
  EmailNoticeBefore INT NOT NULL DEFAULT 0,
  KEY IX_tb_e_ChatPlan_Room (ChatRoomCode, BeginTime)
);

-- 答疑区域：AreaType All（AreaCode *）、University（院校代码）、Lcenter（学习中心代码）、
-- University_Lcenter（"院校代码,学习中心代码"）
CREATE TABLE tb_r_ChatArea (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AreaType VARCHAR(20) NOT NULL,
  AreaCode VARCHAR(50) NOT NULL,
  ChatID INT NOT NULL,
  KEY IX_tb_r_ChatArea_Chat (ChatID)
);

CREATE TABLE tb_r_ChatBooking (
  ChatBookingID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ChatPlanID INT NOT NULL,
  UserID INT NOT NULL,
  CreateTime DATETIME NULL,
  UserType VARCHAR(20) NULL,
  PowerForBooking INT NOT NULL DEFAULT 0,
  IsEnter INT NOT NULL DEFAULT 0,
  KEY IX_tb_r_ChatBooking_Plan (ChatPlanID, UserID)
);

-- 答疑计划发出的消息（FI_Message）
CREATE TABLE tb_r_ChatMessage (
  ChatMessageID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MessageID BIGINT NOT NULL,
  ChatPlanID INT NOT NULL,
  KEY IX_tb_r_ChatMessage_Plan (ChatPlanID)
);

DELIMITER //

-- 交流类型
CREATE PROCEDURE Pr_tb_b_ChatType_Insert(IN ChatTypeCode VARCHAR(5), IN ChatTypeName VARCHAR(200), IN Status INT, IN Remark VARCHAR(500))
BEGIN
  INSERT INTO tb_b_ChatType (ChatTypeCode, ChatTypeName, Status, Remark) VALUES (ChatTypeCode, ChatTypeName, Status, Remark);
END //

CREATE PROCEDURE Pr_tb_b_ChatType_Delete(IN ChatTypeCode VARCHAR(5))
BEGIN
  DELETE FROM tb_b_ChatType WHERE tb_b_ChatType.ChatTypeCode = ChatTypeCode;
END //

CREATE PROCEDURE Pr_tb_b_ChatType_Update(IN ChatTypeCode VARCHAR(5), IN ChatTypeName VARCHAR(200), IN Status INT, IN Remark VARCHAR(500))
BEGIN
  UPDATE tb_b_ChatType t SET t.ChatTypeName = ChatTypeName, t.Status = Status, t.Remark = Remark WHERE t.ChatTypeCode = ChatTypeCode;
END //

CREATE PROCEDURE Pr_tb_b_ChatType_GetByPK(IN ChatTypeCode VARCHAR(5))
BEGIN
  SELECT t.* FROM tb_b_ChatType t WHERE t.ChatTypeCode = ChatTypeCode;
END //

CREATE PROCEDURE Pr_tb_b_ChatType_GetAll()
BEGIN
  SELECT * FROM tb_b_ChatType ORDER BY ChatTypeCode;
END //

CREATE PROCEDURE Pr_tb_b_ChatType_GetAllValid()
BEGIN
  SELECT * FROM tb_b_ChatType WHERE Status = 1 ORDER BY ChatTypeCode;
END //

CREATE PROCEDURE Pr_tb_b_ChatType_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_b_ChatType', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatTypeCode'), Criteria, ReturnValue);
END //

-- 聊天室
CREATE PROCEDURE Pr_tb_e_ChatRoom_Insert(IN ChatRoomCode VARCHAR(5), IN ChatRoomName VARCHAR(50), IN Capacity INT, IN Status INT)
BEGIN
  INSERT INTO tb_e_ChatRoom (ChatRoomCode, ChatRoomName, Capacity, Status) VALUES (ChatRoomCode, ChatRoomName, Capacity, Status);
END //

CREATE PROCEDURE Pr_tb_e_ChatRoom_Delete(IN ChatRoomCode VARCHAR(5))
BEGIN
  DELETE FROM tb_e_ChatRoom WHERE tb_e_ChatRoom.ChatRoomCode = ChatRoomCode;
END //

CREATE PROCEDURE Pr_tb_e_ChatRoom_Update(IN ChatRoomCode VARCHAR(5), IN ChatRoomName VARCHAR(50), IN Capacity INT, IN Status INT)
BEGIN
  UPDATE tb_e_ChatRoom r SET r.ChatRoomName = ChatRoomName, r.Capacity = Capacity, r.Status = Status WHERE r.ChatRoomCode = ChatRoomCode;
END //

CREATE PROCEDURE Pr_tb_e_ChatRoom_GetByPK(IN ChatRoomCode VARCHAR(5))
BEGIN
  SELECT r.* FROM tb_e_ChatRoom r WHERE r.ChatRoomCode = ChatRoomCode;
END //

CREATE PROCEDURE Pr_tb_e_ChatRoom_GetAll()
BEGIN
  SELECT * FROM tb_e_ChatRoom ORDER BY ChatRoomCode;
END //

CREATE PROCEDURE Pr_tb_e_ChatRoom_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_e_ChatRoom', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatRoomCode'), Criteria, ReturnValue);
END //

-- 答疑计划
-- 1 when no other plan that is not cancelled holds the room in the plan's time, else 0.
CREATE PROCEDURE Pr_tb_e_ChatPlan_Check(IN BeginTime DATETIME, IN ChatSpan INT, IN ChatRoomCode VARCHAR(5), IN ChatPlanID INT, OUT ReturnValue INT)
BEGIN
  SET ReturnValue = IF(EXISTS (SELECT 1 FROM tb_e_ChatPlan p
    WHERE p.ChatRoomCode = ChatRoomCode AND p.ChatPlanID <> IFNULL(ChatPlanID, 0) AND p.Status <> -1
      AND p.BeginTime < DATE_ADD(BeginTime, INTERVAL ChatSpan MINUTE) AND BeginTime < DATE_ADD(p.BeginTime, INTERVAL p.ChatSpan MINUTE)), 0, 1);
END //

CREATE PROCEDURE Pr_tb_e_ChatPlan_Insert(OUT ChatPlanID INT, IN ChatTitle VARCHAR(200), IN ChatDescription VARCHAR(1000), IN IsBooking INT, IN Status INT,
  IN SendTime DATETIME, IN BeginTime DATETIME, IN ChatSpan INT, IN PreMinutes INT, IN MinBookingNum INT, IN ChatCycle INT, IN CycleDays INT, IN PreJoinTime INT,
  IN NotJoinTime INT, IN ChatTypeCode VARCHAR(5), IN ChatRoomCode VARCHAR(5), IN CourseID INT, IN CreateMan VARCHAR(20), IN CreateTime DATETIME,
  IN UpdateMan VARCHAR(20), IN UpdateTime DATETIME, IN SendMan VARCHAR(20), IN IsRecording INT, IN NoticeForCreate INT, IN NoticeForCancle INT,
  IN SmsNoticeBefore INT, IN EmailNoticeBefore INT)
BEGIN
  INSERT INTO tb_e_ChatPlan (ChatTitle, ChatDescription, IsBooking, Status, SendTime, BeginTime, ChatSpan, PreMinutes, MinBookingNum, ChatCycle, CycleDays,
    PreJoinTime, NotJoinTime, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime, UpdateMan, UpdateTime, SendMan, IsRecording, NoticeForCreate,
    NoticeForCancle, SmsNoticeBefore, EmailNoticeBefore)
  VALUES (ChatTitle, ChatDescription, IsBooking, Status, SendTime, BeginTime, ChatSpan, PreMinutes, MinBookingNum, ChatCycle, CycleDays,
    PreJoinTime, NotJoinTime, ChatTypeCode, ChatRoomCode, CourseID, CreateMan, CreateTime, UpdateMan, UpdateTime, SendMan, IsRecording, NoticeForCreate,
    NoticeForCancle, SmsNoticeBefore, EmailNoticeBefore);
  SET ChatPlanID = LAST_INSERT_ID();
END //

CREATE PROCEDURE Pr_tb_e_ChatPlan_Delete(IN ChatPlanID INT)
BEGIN
  DELETE FROM tb_r_ChatBooking WHERE tb_r_ChatBooking.ChatPlanID = ChatPlanID;
  DELETE FROM tb_r_ChatArea WHERE tb_r_ChatArea.ChatID = ChatPlanID;
  DELETE FROM tb_r_ChatMessage WHERE tb_r_ChatMessage.ChatPlanID = ChatPlanID;
  DELETE FROM tb_e_ChatPlan WHERE tb_e_ChatPlan.ChatPlanID = ChatPlanID;
END //

CREATE PROCEDURE Pr_tb_e_ChatPlan_Update(IN ChatPlanID INT, IN ChatTitle VARCHAR(200), IN ChatDescription VARCHAR(1000), IN IsBooking INT, IN Status INT,
  IN SendTime DATETIME, IN BeginTime DATETIME, IN ChatSpan INT, IN PreMinutes INT, IN MinBookingNum INT, IN ChatCycle INT, IN CycleDays INT, IN PreJoinTime INT,
  IN NotJoinTime INT, IN ChatTypeCode VARCHAR(5), IN ChatRoomCode VARCHAR(5), IN CourseID INT, IN CreateMan VARCHAR(20), IN CreateTime DATETIME,
  IN UpdateMan VARCHAR(20), IN UpdateTime DATETIME, IN SendMan VARCHAR(20), IN IsRecording INT, IN NoticeForCreate INT, IN NoticeForCancle INT,
  IN SmsNoticeBefore INT, IN EmailNoticeBefore INT)
BEGIN
  UPDATE tb_e_ChatPlan p SET p.ChatTitle = ChatTitle, p.ChatDescription = ChatDescription, p.IsBooking = IsBooking, p.Status = Status, p.SendTime = SendTime,
    p.BeginTime = BeginTime, p.ChatSpan = ChatSpan, p.PreMinutes = PreMinutes, p.MinBookingNum = MinBookingNum, p.ChatCycle = ChatCycle,
    p.CycleDays = CycleDays, p.PreJoinTime = PreJoinTime, p.NotJoinTime = NotJoinTime, p.ChatTypeCode = ChatTypeCode, p.ChatRoomCode = ChatRoomCode,
    p.CourseID = CourseID, p.CreateMan = CreateMan, p.CreateTime = CreateTime, p.UpdateMan = UpdateMan, p.UpdateTime = UpdateTime, p.SendMan = SendMan,
    p.IsRecording = IsRecording, p.NoticeForCreate = NoticeForCreate, p.NoticeForCancle = NoticeForCancle, p.SmsNoticeBefore = SmsNoticeBefore,
    p.EmailNoticeBefore = EmailNoticeBefore
  WHERE p.ChatPlanID = ChatPlanID;
END //

CREATE PROCEDURE Pr_tb_e_ChatPlan_GetByPk(IN ChatPlanID INT)
BEGIN
  SELECT p.* FROM tb_e_ChatPlan p WHERE p.ChatPlanID = ChatPlanID;
END //

-- The plans with their type's and room's names, the room's capacity and the number of students
-- who booked.
CREATE PROCEDURE Pr_tb_e_ChatPlan_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('(SELECT p.*, t.ChatTypeName, r.ChatRoomName, r.Capacity
    FROM tb_e_ChatPlan p LEFT JOIN tb_b_ChatType t ON t.ChatTypeCode = p.ChatTypeCode LEFT JOIN tb_e_ChatRoom r ON r.ChatRoomCode = p.ChatRoomCode) AS tb_e_ChatPlan',
    '*, (SELECT COUNT(*) FROM tb_r_ChatBooking b WHERE b.ChatPlanID = tb_e_ChatPlan.ChatPlanID AND b.UserType = ''student'') AS BookingNum', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'BeginTime, ChatPlanID'), Criteria, ReturnValue);
END //

-- The plans that have not ended, in which the teacher hosts (IsMaster 1) or assists.
CREATE PROCEDURE Pr_tb_e_ChatPlan_GetStaringChatListForTeacher(IN TeacherID INT)
BEGIN
  SELECT p.ChatPlanID, p.ChatTitle, p.ChatDescription, p.BeginTime, p.ChatSpan, p.Status, p.CourseID, p.ChatRoomCode,
    IF(b.UserType = 'admin', 1, 0) AS IsMaster
  FROM tb_e_ChatPlan p JOIN tb_r_ChatBooking b ON b.ChatPlanID = p.ChatPlanID AND b.UserID = TeacherID AND b.UserType IN ('admin', 'teacher')
  WHERE p.Status <> -1 AND DATE_ADD(p.BeginTime, INTERVAL p.ChatSpan MINUTE) >= NOW()
  ORDER BY p.BeginTime, p.ChatPlanID;
END //

-- The plans that have not ended and that the student may book: with CourseID, the plans of that
-- course; with 0, the plans of the student's courses and the administrators' plans open to the
-- student's university or learning centre. IsBooking 1 where the student booked the plan.
CREATE PROCEDURE Pr_tb_e_ChatPlan_GetStaringChatListForStudent(IN CourseID INT, IN StudentID INT)
BEGIN
  SELECT p.ChatPlanID, p.ChatTitle, p.ChatDescription, p.BeginTime, p.ChatSpan, p.PreMinutes, p.Status, p.CourseID, p.ChatTypeCode, p.ChatRoomCode,
    DATE_ADD(p.BeginTime, INTERVAL p.ChatSpan - p.PreMinutes MINUTE) AS BookEndTime, IFNULL(r.Capacity, 0) AS Capacity,
    (SELECT COUNT(*) FROM tb_r_ChatBooking b WHERE b.ChatPlanID = p.ChatPlanID AND b.UserType = 'student') AS BookingNum,
    IF(EXISTS (SELECT 1 FROM tb_r_ChatBooking b WHERE b.ChatPlanID = p.ChatPlanID AND b.UserID = StudentID AND b.UserType = 'student'), 1, 0) AS IsBooking
  FROM tb_e_ChatPlan p LEFT JOIN tb_e_ChatRoom r ON r.ChatRoomCode = p.ChatRoomCode
  WHERE p.Status <> -1 AND DATE_ADD(p.BeginTime, INTERVAL p.ChatSpan MINUTE) >= NOW()
    AND IF(IFNULL(CourseID, 0) <> 0, p.CourseID = CourseID,
      p.CourseID IN (SELECT sc.CourseID FROM StudentCourse sc WHERE sc.StudentID = StudentID)
      OR (p.CourseID = 0 AND EXISTS (SELECT 1 FROM tb_r_ChatArea a WHERE a.ChatID = p.ChatPlanID AND (a.AreaType = 'All'
        OR EXISTS (SELECT 1 FROM tb_e_StudentSchoolInfo s WHERE s.StudentID = StudentID
          AND ((a.AreaType = 'University' AND a.AreaCode = s.UniversityCode) OR (a.AreaType = 'Lcenter' AND a.AreaCode = s.LcenterCode)
            OR (a.AreaType = 'University_Lcenter' AND a.AreaCode = CONCAT(s.UniversityCode, ',', s.LcenterCode))))))))
  ORDER BY p.BeginTime, p.ChatPlanID;
END //

-- 答疑区域
CREATE PROCEDURE Pr_tb_r_ChatArea_GetByChatID(IN ChatID INT)
BEGIN
  SELECT a.* FROM tb_r_ChatArea a WHERE a.ChatID = ChatID ORDER BY a.ID;
END //

CREATE PROCEDURE Pr_tb_r_ChatArea_Remove(IN ID INT)
BEGIN
  DELETE FROM tb_r_ChatArea WHERE tb_r_ChatArea.ID = ID;
END //

-- Adds the area to the plan, once.
CREATE PROCEDURE Pr_tb_r_ChatArea_Save(IN AreaType VARCHAR(20), IN AreaCode VARCHAR(50), IN ChatID INT)
BEGIN
  INSERT INTO tb_r_ChatArea (AreaType, AreaCode, ChatID)
  SELECT AreaType, AreaCode, ChatID FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM tb_r_ChatArea a WHERE a.ChatID = ChatID AND a.AreaType = AreaType AND a.AreaCode = AreaCode);
END //

-- 预约
CREATE PROCEDURE Pr_tb_r_ChatBooking_Insert(IN ChatPlanID INT, IN UserID INT, IN CreateTime DATETIME, IN UserType VARCHAR(20), IN PowerForBooking INT)
BEGIN
  INSERT INTO tb_r_ChatBooking (ChatPlanID, UserID, CreateTime, UserType, PowerForBooking)
  VALUES (ChatPlanID, UserID, IFNULL(CreateTime, NOW()), UserType, IFNULL(PowerForBooking, 0));
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_Delete(IN ChatBookingID INT)
BEGIN
  DELETE FROM tb_r_ChatBooking WHERE tb_r_ChatBooking.ChatBookingID = ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_Update(IN ChatBookingID INT, IN ChatPlanID INT, IN UserID INT, IN CreateTime DATETIME, IN UserType VARCHAR(20), IN IsEnter INT)
BEGIN
  UPDATE tb_r_ChatBooking b SET b.ChatPlanID = ChatPlanID, b.UserID = UserID, b.CreateTime = IFNULL(CreateTime, b.CreateTime), b.UserType = UserType,
    b.IsEnter = IsEnter
  WHERE b.ChatBookingID = ChatBookingID;
END //

-- The plan's host teacher (MasterTeacherID) and assistant teachers (TeacherIDs, a list such as
-- "3,5,8") in place of the ones it had; each of them gets the message about the plan in the site's
-- messages, in place of the one sent before.
CREATE PROCEDURE Pr_tb_r_ChatBooking_SaveTeacherBooking(IN ChatPlanID INT, IN MasterTeacherID INT, IN TeacherIDs VARCHAR(1000), IN SmsMessage VARCHAR(1000), IN EmailMessage VARCHAR(1000))
BEGIN
  DELETE FROM tb_r_ChatBooking WHERE tb_r_ChatBooking.ChatPlanID = ChatPlanID AND tb_r_ChatBooking.UserType IN ('admin', 'teacher');
  INSERT INTO tb_r_ChatBooking (ChatPlanID, UserID, CreateTime, UserType, PowerForBooking)
  SELECT ChatPlanID, MasterTeacherID, NOW(), 'admin', 1 FROM DUAL WHERE IFNULL(MasterTeacherID, 0) <> 0;
  INSERT INTO tb_r_ChatBooking (ChatPlanID, UserID, CreateTime, UserType, PowerForBooking)
  SELECT DISTINCT ChatPlanID, t.ID, NOW(), 'teacher', 1
  FROM JSON_TABLE(CONCAT('[', TRIM(BOTH ',' FROM REPLACE(IFNULL(TeacherIDs, ''), ' ', '')), ']'), '$[*]' COLUMNS (ID INT PATH '$')) t
  WHERE t.ID <> IFNULL(MasterTeacherID, 0);

  DELETE FROM FI_Message WHERE MessageID IN (SELECT c.MessageID FROM tb_r_ChatMessage c WHERE c.ChatPlanID = ChatPlanID);
  DELETE FROM tb_r_ChatMessage WHERE tb_r_ChatMessage.ChatPlanID = ChatPlanID;
  INSERT INTO FI_Message (SenderID, ReceiverID, MessageType, MessageTitle, MessageContent, SendTime)
  SELECT 0, b.UserID, 3, LEFT(p.ChatTitle, 100), COALESCE(NULLIF(EmailMessage, ''), SmsMessage), NOW()
  FROM tb_r_ChatBooking b JOIN tb_e_ChatPlan p ON p.ChatPlanID = b.ChatPlanID
  WHERE b.ChatPlanID = ChatPlanID AND b.UserType IN ('admin', 'teacher') AND COALESCE(NULLIF(EmailMessage, ''), SmsMessage) <> '';
  SELECT LAST_INSERT_ID(), ROW_COUNT() INTO @chat_first, @chat_count;
  INSERT INTO tb_r_ChatMessage (MessageID, ChatPlanID)
  SELECT m.MessageID, ChatPlanID FROM FI_Message m WHERE m.MessageID >= @chat_first AND m.MessageID < @chat_first + @chat_count;
END //

-- The plan's teachers, the host first, with their login names; UserID is the TeacherID.
CREATE PROCEDURE Pr_tb_r_ChatBooking_GetBookedTeacherList(IN ChatPlanID INT)
BEGIN
  SELECT b.ChatBookingID, b.UserID, b.UserType, u.LoginName, u.RealName
  FROM tb_r_ChatBooking b LEFT JOIN tb_e_UserInfo u ON u.UserID = b.UserID
  WHERE b.ChatPlanID = ChatPlanID AND b.UserType IN ('admin', 'teacher')
  ORDER BY b.UserType = 'admin' DESC, b.ChatBookingID;
END //

-- The plan's assistant teachers.
CREATE PROCEDURE Pr_tb_r_ChatBooking_GetTeacherSub(IN ChatPlanID INT)
BEGIN
  SELECT b.*, u.LoginName, u.RealName
  FROM tb_r_ChatBooking b LEFT JOIN tb_e_UserInfo u ON u.UserID = b.UserID
  WHERE b.ChatPlanID = ChatPlanID AND b.UserType = 'teacher'
  ORDER BY b.ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_GetByPK(IN ChatBookingID INT)
BEGIN
  SELECT b.* FROM tb_r_ChatBooking b WHERE b.ChatBookingID = ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_GetByUserID(IN chatPlanID INT, IN UserID INT)
BEGIN
  SELECT b.* FROM tb_r_ChatBooking b WHERE b.ChatPlanID = chatPlanID AND b.UserID = UserID ORDER BY b.ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_GetAll()
BEGIN
  SELECT * FROM tb_r_ChatBooking ORDER BY ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_GetAllByChatPlan(IN ChatPlan INT)
BEGIN
  SELECT b.* FROM tb_r_ChatBooking b WHERE b.ChatPlanID = ChatPlan ORDER BY b.ChatBookingID;
END //

CREATE PROCEDURE Pr_tb_r_ChatBooking_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_ChatBooking', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatBookingID'), Criteria, ReturnValue);
END //

-- 答疑计划的消息
CREATE PROCEDURE Pr_tb_r_ChatMessage_Insert(IN ChatMessageID INT, IN MessageID BIGINT, IN ChatPlanID INT)
BEGIN
  INSERT INTO tb_r_ChatMessage (ChatMessageID, MessageID, ChatPlanID) VALUES (NULLIF(ChatMessageID, 0), MessageID, ChatPlanID);
END //

CREATE PROCEDURE Pr_tb_r_ChatMessage_Delete(IN ChatMessageID INT)
BEGIN
  DELETE FROM tb_r_ChatMessage WHERE tb_r_ChatMessage.ChatMessageID = ChatMessageID;
END //

CREATE PROCEDURE Pr_tb_r_ChatMessage_Update(IN ChatMessageID INT, IN MessageID BIGINT, IN ChatPlanID INT)
BEGIN
  UPDATE tb_r_ChatMessage c SET c.MessageID = MessageID, c.ChatPlanID = ChatPlanID WHERE c.ChatMessageID = ChatMessageID;
END //

CREATE PROCEDURE Pr_tb_r_ChatMessage_GetByPK(IN ChatMessageID INT)
BEGIN
  SELECT c.* FROM tb_r_ChatMessage c WHERE c.ChatMessageID = ChatMessageID;
END //

CREATE PROCEDURE Pr_tb_r_ChatMessage_GetAll()
BEGIN
  SELECT * FROM tb_r_ChatMessage ORDER BY ChatMessageID;
END //

CREATE PROCEDURE Pr_tb_r_ChatMessage_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression TEXT, IN Criteria TEXT, OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('tb_r_ChatMessage', '*', StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'ChatMessageID'), Criteria, ReturnValue);
END //

-- Chat/ChatMessageAgent: the teacher's message about a job (JobID) to each student of the course,
-- and its withdrawal.
CREATE PROCEDURE Pr_ChatMessage_SendByCourse(IN MessageType INT, IN MessageTitle VARCHAR(200), IN Message TEXT, IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  INSERT INTO FI_Message (SenderID, ReceiverID, MessageType, MessageTitle, MessageContent, SendTime)
  SELECT DISTINCT TeacherID, sc.StudentID, MessageType, LEFT(MessageTitle, 100), Message, NOW()
  FROM StudentCourse sc WHERE sc.CourseID = CourseID;
  SELECT LAST_INSERT_ID(), ROW_COUNT() INTO @chat_first, @chat_count;
  INSERT INTO tb_r_ChatMessage (MessageID, ChatPlanID)
  SELECT m.MessageID, JobID FROM FI_Message m WHERE m.MessageID >= @chat_first AND m.MessageID < @chat_first + @chat_count;
END //

CREATE PROCEDURE Pr_ChatMessage_Cancel(IN JobID INT, IN CourseID INT, IN TeacherID INT)
BEGIN
  DELETE s FROM FI_MessageStatus s JOIN tb_r_ChatMessage c ON c.MessageID = s.MessageID JOIN FI_Message m ON m.MessageID = c.MessageID
  WHERE c.ChatPlanID = JobID AND m.SenderID = TeacherID AND m.ReceiverID IN (SELECT sc.StudentID FROM StudentCourse sc WHERE sc.CourseID = CourseID);
  DELETE c, m FROM tb_r_ChatMessage c JOIN FI_Message m ON m.MessageID = c.MessageID
  WHERE c.ChatPlanID = JobID AND m.SenderID = TeacherID AND m.ReceiverID IN (SELECT sc.StudentID FROM StudentCourse sc WHERE sc.CourseID = CourseID);
END //

DELIMITER ;
