-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Address: the address book, that
-- is a user's own contacts (Address_Contact), groups (Address_CateGory) and which contact is in
-- which group, the fixed contacts that come from the courses (schoolmates, students, teachers),
-- and the messages sent to contacts.

-- 自定义联系人：UserID为联系人的主人
CREATE TABLE Address_Contact (
  ContactID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  BirthDay DATETIME NULL,
  UserName VARCHAR(100) NULL,
  RealName VARCHAR(100) NULL,
  Sex VARCHAR(100) NULL,
  Email VARCHAR(100) NULL,
  QQ VARCHAR(100) NULL,
  MobilePhone VARCHAR(100) NULL,
  OfficePhone VARCHAR(100) NULL,
  HomePhone VARCHAR(100) NULL,
  Fax VARCHAR(100) NULL,
  Company VARCHAR(100) NULL,
  Address VARCHAR(500) NULL,
  PostCode VARCHAR(100) NULL,
  BlogUrl VARCHAR(500) NULL,
  University VARCHAR(100) NULL,
  Lcenter VARCHAR(100) NULL,
  Speciality VARCHAR(100) NULL,
  Batch VARCHAR(100) NULL,
  `Explain` VARCHAR(500) NULL,
  Remark VARCHAR(500) NULL,
  CreateTime DATETIME NULL,
  KEY IX_Address_Contact_User (UserID)
);

-- 联系组：CategoryTypeCode "C10"为自定义组
CREATE TABLE Address_CateGory (
  CateGoryID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CateGoryName VARCHAR(50) NOT NULL,
  UserID INT NOT NULL,
  CategoryTypeCode VARCHAR(10) NULL,
  CreateTime DATETIME NULL,
  KEY IX_Address_CateGory_User (UserID)
);

-- 联系人所在的组
CREATE TABLE Address_Category_Contact (
  CateGoryID INT NOT NULL,
  ContactID INT NOT NULL,
  PRIMARY KEY (CateGoryID, ContactID),
  KEY IX_Address_Category_Contact_Contact (ContactID)
);

DELIMITER ;;

CREATE PROCEDURE Pr_Address_Contact_Insert(OUT ContactID INT, IN UserID INT, IN BirthDay DATETIME, IN UserName VARCHAR(100), IN RealName VARCHAR(100),
  IN Sex VARCHAR(100), IN Email VARCHAR(100), IN QQ VARCHAR(100), IN MobilePhone VARCHAR(100), IN OfficePhone VARCHAR(100), IN HomePhone VARCHAR(100),
  IN Fax VARCHAR(100), IN Company VARCHAR(100), IN Address VARCHAR(500), IN PostCode VARCHAR(100), IN BlogUrl VARCHAR(500), IN University VARCHAR(100),
  IN Lcenter VARCHAR(100), IN Speciality VARCHAR(100), IN Batch VARCHAR(100), IN `Explain` VARCHAR(500), IN Remark VARCHAR(500), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Address_Contact (UserID, BirthDay, UserName, RealName, Sex, Email, QQ, MobilePhone, OfficePhone, HomePhone, Fax, Company, Address,
    PostCode, BlogUrl, University, Lcenter, Speciality, Batch, `Explain`, Remark, CreateTime)
  VALUES (UserID, BirthDay, UserName, RealName, Sex, Email, QQ, MobilePhone, OfficePhone, HomePhone, Fax, Company, Address,
    PostCode, BlogUrl, University, Lcenter, Speciality, Batch, `Explain`, Remark, IFNULL(CreateTime, NOW()));
  SET ContactID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_Address_Contact_Update(IN ContactID INT, IN UserID INT, IN BirthDay DATETIME, IN UserName VARCHAR(100), IN RealName VARCHAR(100),
  IN Sex VARCHAR(100), IN Email VARCHAR(100), IN QQ VARCHAR(100), IN MobilePhone VARCHAR(100), IN OfficePhone VARCHAR(100), IN HomePhone VARCHAR(100),
  IN Fax VARCHAR(100), IN Company VARCHAR(100), IN Address VARCHAR(500), IN PostCode VARCHAR(100), IN BlogUrl VARCHAR(500), IN University VARCHAR(100),
  IN Lcenter VARCHAR(100), IN Speciality VARCHAR(100), IN Batch VARCHAR(100), IN `Explain` VARCHAR(500), IN Remark VARCHAR(500), IN CreateTime DATETIME)
BEGIN
  UPDATE Address_Contact C SET C.UserID = IF(IFNULL(UserID, 0) = 0, C.UserID, UserID), C.BirthDay = BirthDay, C.UserName = UserName,
    C.RealName = RealName, C.Sex = Sex, C.Email = Email, C.QQ = QQ, C.MobilePhone = MobilePhone, C.OfficePhone = OfficePhone,
    C.HomePhone = HomePhone, C.Fax = Fax, C.Company = Company, C.Address = Address, C.PostCode = PostCode, C.BlogUrl = BlogUrl,
    C.University = University, C.Lcenter = Lcenter, C.Speciality = Speciality, C.Batch = Batch, C.`Explain` = `Explain`, C.Remark = Remark,
    C.CreateTime = IFNULL(CreateTime, C.CreateTime)
  WHERE C.ContactID = ContactID;
END;;

-- 删除联系人，连同它在各组中的关系
CREATE PROCEDURE Pr_Address_Contact_Delete(IN ContactID INT)
BEGIN
  DELETE FROM Address_Category_Contact WHERE Address_Category_Contact.ContactID = ContactID;
  DELETE FROM Address_Contact WHERE Address_Contact.ContactID = ContactID;
END;;

CREATE PROCEDURE Pr_Address_Contact_GetByContactID(IN ContactID INT)
BEGIN
  SELECT C.* FROM Address_Contact C WHERE C.ContactID = ContactID;
END;;

-- 用户的全部自定义联系人
CREATE PROCEDURE Pr_Address_Contact_GetListByUserID(IN UserID INT)
BEGIN
  SELECT C.* FROM Address_Contact C WHERE C.UserID = UserID ORDER BY C.UserName, C.ContactID;
END;;

-- 组中的联系人
CREATE PROCEDURE Pr_Address_Contact_GetListByCateGoryID(IN CateGoryID INT)
BEGIN
  SELECT C.* FROM Address_Contact C INNER JOIN Address_Category_Contact CC ON CC.ContactID = C.ContactID
  WHERE CC.CateGoryID = CateGoryID ORDER BY C.UserName, C.ContactID;
END;;

-- 查找用户的自定义联系人：QueryType为查找的项（UserName用户名、RealName姓名、Email），QueryValue为要含有的值
CREATE PROCEDURE Pr_Address_Contact_GetListByQuery(IN QueryType VARCHAR(50), IN QueryValue VARCHAR(100), IN UserID INT)
BEGIN
  SELECT C.* FROM Address_Contact C
  WHERE C.UserID = UserID
    AND (CASE QueryType WHEN 'RealName' THEN C.RealName WHEN 'Email' THEN C.Email ELSE C.UserName END) LIKE CONCAT('%', IFNULL(QueryValue, ''), '%')
  ORDER BY C.UserName, C.ContactID;
END;;

-- 固定联系人（平台的用户）：联系人的列取自用户和学籍，ContactID即用户的UserID；Owner为通讯录的主人
CREATE PROCEDURE Pr_Address_Users(IN Owner INT)
BEGIN
  SELECT U.UserID AS ContactID, Owner AS UserID, CAST(NULL AS DATETIME) AS BirthDay, U.LoginName AS UserName, U.RealName, U.Sex, U.Email, U.QQ,
    U.MobilePhone, CAST(NULL AS CHAR) AS OfficePhone, CAST(NULL AS CHAR) AS HomePhone, CAST(NULL AS CHAR) AS Fax, CAST(NULL AS CHAR) AS Company,
    CAST(NULL AS CHAR) AS Address, CAST(NULL AS CHAR) AS PostCode, CAST(NULL AS CHAR) AS BlogUrl,
    (SELECT UN.UniversityName FROM tb_e_StudentSchoolInfo S INNER JOIN tb_e_University UN ON UN.UniversityCode = S.UniversityCode
     WHERE S.StudentID = U.UserID ORDER BY S.StudyType, S.CreateTime DESC LIMIT 1) AS University,
    (SELECT L.LcenterName FROM tb_e_StudentSchoolInfo S INNER JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
     WHERE S.StudentID = U.UserID ORDER BY S.StudyType, S.CreateTime DESC LIMIT 1) AS Lcenter,
    CAST(NULL AS CHAR) AS Speciality, CAST(NULL AS CHAR) AS Batch, CAST(NULL AS CHAR) AS `Explain`, CAST(NULL AS CHAR) AS Remark,
    CAST(NULL AS DATETIME) AS CreateTime
  FROM tb_e_UserInfo U INNER JOIN Address_User_List A ON A.UserID = U.UserID
  ORDER BY U.LoginName;
END;;

-- 学员（学籍）的同学：与他同上一门课的其他学员
CREATE PROCEDURE Pr_Address_MySchoolmate_GetList(IN StudentCode VARCHAR(30))
BEGIN
  DECLARE Owner INT DEFAULT (SELECT S.StudentID FROM tb_e_StudentSchoolInfo S WHERE S.StudentCode = StudentCode);
  CREATE OR REPLACE TEMPORARY TABLE Address_User_List (UserID INT NOT NULL PRIMARY KEY);
  INSERT IGNORE INTO Address_User_List (UserID)
  SELECT O.StudentID FROM StudentCourse SC INNER JOIN StudentCourse O ON O.CourseID = SC.CourseID
  WHERE SC.StudentCode = StudentCode AND O.StudentID <> IFNULL(Owner, 0);
  CALL Pr_Address_Users(Owner);
  DROP TEMPORARY TABLE Address_User_List;
END;;

-- 教师的学生：上教师所任课程的学员
CREATE PROCEDURE Pr_Address_MyStudent_GetList(IN UserID INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE Address_User_List (UserID INT NOT NULL PRIMARY KEY);
  INSERT IGNORE INTO Address_User_List (UserID)
  SELECT SC.StudentID FROM TeacherCourse TC INNER JOIN StudentCourse SC ON SC.CourseID = TC.CourseID
  WHERE TC.TeacherID = UserID;
  CALL Pr_Address_Users(UserID);
  DROP TEMPORARY TABLE Address_User_List;
END;;

-- 用户的老师：学员（UserType 2）为所上课程的任课教师，教师（UserType 1）为同高校的其他教师
CREATE PROCEDURE Pr_Address_MyTeacher_GetList(IN UserID INT, IN UserType INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE Address_User_List (UserID INT NOT NULL PRIMARY KEY);
  IF UserType = 1 THEN
    INSERT IGNORE INTO Address_User_List (UserID)
    SELECT O.TeacherID FROM tb_r_UniversityTeacher T INNER JOIN tb_r_UniversityTeacher O ON O.UniversityCode = T.UniversityCode
    WHERE T.TeacherID = UserID AND O.TeacherID <> UserID;
  ELSE
    INSERT IGNORE INTO Address_User_List (UserID)
    SELECT TC.TeacherID FROM StudentCourse SC INNER JOIN TeacherCourse TC ON TC.CourseID = SC.CourseID
    WHERE SC.StudentID = UserID;
  END IF;
  CALL Pr_Address_Users(UserID);
  DROP TEMPORARY TABLE Address_User_List;
END;;

CREATE PROCEDURE Pr_Address_CateGory_Insert(OUT CateGoryID INT, IN CateGoryName VARCHAR(50), IN UserID INT, IN CategoryTypeCode VARCHAR(10), IN CreateTime DATETIME)
BEGIN
  INSERT INTO Address_CateGory (CateGoryName, UserID, CategoryTypeCode, CreateTime)
  VALUES (CateGoryName, UserID, CategoryTypeCode, IFNULL(CreateTime, NOW()));
  SET CateGoryID = LAST_INSERT_ID();
END;;

-- 修改组名（组的主人、类别和创建时间不变）
CREATE PROCEDURE Pr_Address_CateGory_Update(IN CateGoryID INT, IN CateGoryName VARCHAR(50), IN UserID INT, IN CategoryTypeCode VARCHAR(10), IN CreateTime DATETIME)
BEGIN
  UPDATE Address_CateGory G SET G.CateGoryName = CateGoryName, G.CategoryTypeCode = IFNULL(CategoryTypeCode, G.CategoryTypeCode)
  WHERE G.CateGoryID = CateGoryID;
END;;

-- 删除组，连同组中联系人的关系（联系人本身不删）
CREATE PROCEDURE Pr_Address_CateGory_Delete(IN CateGoryID INT)
BEGIN
  DELETE FROM Address_Category_Contact WHERE Address_Category_Contact.CateGoryID = CateGoryID;
  DELETE FROM Address_CateGory WHERE Address_CateGory.CateGoryID = CateGoryID;
END;;

-- 组，及其中的联系人个数（Contacts）
CREATE PROCEDURE Pr_Address_CateGory_GetByCateGoryID(IN CateGoryID INT)
BEGIN
  SELECT G.CateGoryID, G.CateGoryName, G.UserID, G.CategoryTypeCode, G.CreateTime,
    (SELECT COUNT(*) FROM Address_Category_Contact CC WHERE CC.CateGoryID = G.CateGoryID) AS Contacts
  FROM Address_CateGory G WHERE G.CateGoryID = CateGoryID;
END;;

CREATE PROCEDURE Pr_Address_CateGory_GetByUserID(IN UserID INT)
BEGIN
  SELECT G.CateGoryID, G.CateGoryName, G.UserID, G.CategoryTypeCode, G.CreateTime,
    (SELECT COUNT(*) FROM Address_Category_Contact CC WHERE CC.CateGoryID = G.CateGoryID) AS Contacts
  FROM Address_CateGory G WHERE G.UserID = UserID ORDER BY G.CateGoryID;
END;;

-- 联系人所在的组
CREATE PROCEDURE Pr_Address_CateGory_GetByContactID(IN ContactID INT)
BEGIN
  SELECT G.CateGoryID, G.CateGoryName, G.UserID, G.CategoryTypeCode, G.CreateTime,
    (SELECT COUNT(*) FROM Address_Category_Contact CC WHERE CC.CateGoryID = G.CateGoryID) AS Contacts
  FROM Address_CateGory G INNER JOIN Address_Category_Contact R ON R.CateGoryID = G.CateGoryID
  WHERE R.ContactID = ContactID ORDER BY G.CateGoryID;
END;;

-- 把联系人加入组（已在组中时不变）
CREATE PROCEDURE Pr_Address_Category_Contact_Insert(IN CateGoryID INT, IN ContactID INT)
BEGIN
  INSERT IGNORE INTO Address_Category_Contact (CateGoryID, ContactID) VALUES (CateGoryID, ContactID);
END;;

CREATE PROCEDURE Pr_Address_Category_Contact_Delete(IN CateGoryID INT, IN ContactID INT)
BEGIN
  DELETE FROM Address_Category_Contact WHERE Address_Category_Contact.CateGoryID = CateGoryID AND Address_Category_Contact.ContactID = ContactID;
END;;

-- 把联系人从OldCateGoryID组移到NewCateGoryID组
CREATE PROCEDURE Pr_Address_Category_Contact_Update(IN NewCateGoryID INT, IN OldCateGoryID INT, IN ContactID INT)
BEGIN
  DELETE FROM Address_Category_Contact WHERE Address_Category_Contact.CateGoryID = OldCateGoryID AND Address_Category_Contact.ContactID = ContactID;
  INSERT IGNORE INTO Address_Category_Contact (CateGoryID, ContactID) VALUES (NewCateGoryID, ContactID);
END;;

-- 联系人在组中的次数（0或1）
CREATE PROCEDURE Pr_Address_Category_Contact_Count(IN CateGoryID INT, IN ContactID INT)
BEGIN
  SELECT COUNT(*) AS ContactCount FROM Address_Category_Contact CC WHERE CC.CateGoryID = CateGoryID AND CC.ContactID = ContactID;
END;;

-- 给选中的联系人（Users，以逗号分隔）发消息：UserType 1、2的联系人是平台的用户（编号为UserID），3为自定义
-- 联系人（ContactID）；MessageType 1站内消息（只发给用户）、2手机短信（发往手机号）、3邮件（发往Email）；
-- 短信和邮件记下收件地址，由发送程序发出
CREATE PROCEDURE Pr_Address_AddMessages(IN UserType INT, IN MessageType INT, IN Users VARCHAR(8000), IN Title VARCHAR(200), IN Content LONGTEXT,
  IN SendBox INT, IN LoginName VARCHAR(50))
BEGIN
  DECLARE id INT;
  DECLARE list VARCHAR(8000) DEFAULT REPLACE(IFNULL(Users, ''), ' ', '');
  INSERT INTO WebSiteMessage (Title, Content, MessageType, UserType, SendBox, SendUserName, MessageState, CreateTime)
  VALUES (Title, Content, MessageType, UserType, SendBox, LoginName, 1, NOW());
  SET id = LAST_INSERT_ID();
  IF UserType = 3 THEN
    INSERT INTO WebSiteMessage_Receive (MessageID, ContactID, ReceiveAddress)
    SELECT id, C.ContactID, CASE MessageType WHEN 2 THEN C.MobilePhone WHEN 3 THEN C.Email END
    FROM Address_Contact C WHERE FIND_IN_SET(C.ContactID, list) > 0 AND MessageType <> 1;
  ELSE
    INSERT INTO WebSiteMessage_Receive (MessageID, UserID, ReceiveAddress)
    SELECT id, U.UserID, CASE MessageType WHEN 2 THEN U.MobilePhone WHEN 3 THEN U.Email END
    FROM tb_e_UserInfo U WHERE FIND_IN_SET(U.UserID, list) > 0;
  END IF;
END;;

DELIMITER ;
