-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/UserWork: the works that users
-- hand in for a course.

-- 用户作品
CREATE TABLE jallanor_UserWorks (
  WorksID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  CourseID INT NOT NULL,
  WorksTitle VARCHAR(200) NULL,
  WorksContent LONGTEXT NULL,
  Status INT NOT NULL DEFAULT 0,
  Createtime DATETIME NULL,
  KEY IX_jallanor_UserWorks_User (UserID, CourseID)
);

DELIMITER ;;

CREATE PROCEDURE Pr_jallanor_UserWorks_Insert(OUT WorksID INT, IN UserID INT, IN CourseID INT, IN WorksTitle VARCHAR(200),
  IN WorksContent LONGTEXT, IN Status INT, IN Createtime DATETIME)
BEGIN
  INSERT INTO jallanor_UserWorks (UserID, CourseID, WorksTitle, WorksContent, Status, Createtime)
  VALUES (UserID, CourseID, WorksTitle, WorksContent, IFNULL(Status, 0), IFNULL(Createtime, NOW()));
  SET WorksID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_jallanor_UserWorks_Update(IN WorksID INT, IN UserID INT, IN CourseID INT, IN WorksTitle VARCHAR(200),
  IN WorksContent LONGTEXT, IN Status INT, IN Createtime DATETIME)
BEGIN
  UPDATE jallanor_UserWorks W SET W.UserID = UserID, W.CourseID = CourseID, W.WorksTitle = WorksTitle, W.WorksContent = WorksContent,
    W.Status = IFNULL(Status, 0), W.Createtime = Createtime
  WHERE W.WorksID = WorksID;
END;;

CREATE PROCEDURE Pr_jallanor_UserWorks_Delete(IN WorksID INT)
BEGIN
  DELETE FROM jallanor_UserWorks WHERE jallanor_UserWorks.WorksID = WorksID;
END;;

CREATE PROCEDURE Pr_jallanor_UserWorks_GetByPk(IN WorksID INT)
BEGIN
  SELECT W.WorksID, W.UserID, W.CourseID, W.WorksTitle, W.WorksContent, W.Status, W.Createtime
  FROM jallanor_UserWorks W WHERE W.WorksID = WorksID;
END;;

CREATE PROCEDURE Pr_jallanor_UserWorks_GetAll()
BEGIN
  SELECT W.WorksID, W.UserID, W.CourseID, W.WorksTitle, W.WorksContent, W.Status, W.Createtime
  FROM jallanor_UserWorks W ORDER BY W.WorksID;
END;;

CREATE PROCEDURE Pr_jallanor_UserWorks_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('jallanor_UserWorks', 'WorksID, UserID, CourseID, WorksTitle, WorksContent, Status, Createtime',
    StartRowIndex, MaximumRows, IFNULL(NULLIF(TRIM(SortExpression), ''), 'WorksID'), Criteria, ReturnValue);
END;;

DELIMITER ;
