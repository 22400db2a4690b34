-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Notice: the site's notices.

-- 公告：Flag为公告的标记（类别），ViewOrder为显示顺序（小的在前）
CREATE TABLE jallanor_Notice (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Title VARCHAR(400) NULL,
  Context VARCHAR(4000) NULL,
  Flag VARCHAR(50) NULL,
  CreateDate DATETIME NULL,
  ViewOrder INT NOT NULL DEFAULT 0
);

DELIMITER ;;

CREATE PROCEDURE Pr_jallanor_Notice_Insert(OUT ID INT, IN Title VARCHAR(400), IN Context VARCHAR(4000), IN Flag VARCHAR(50), IN CreateDate DATETIME, IN ViewOrder INT)
BEGIN
  INSERT INTO jallanor_Notice (Title, Context, Flag, CreateDate, ViewOrder) VALUES (Title, Context, Flag, IFNULL(CreateDate, NOW()), IFNULL(ViewOrder, 0));
  SET ID = LAST_INSERT_ID();
END;;

CREATE PROCEDURE Pr_jallanor_Notice_Update(IN ID INT, IN Title VARCHAR(400), IN Context VARCHAR(4000), IN Flag VARCHAR(50), IN CreateDate DATETIME, IN ViewOrder INT)
BEGIN
  UPDATE jallanor_Notice N SET N.Title = Title, N.Context = Context, N.Flag = Flag, N.CreateDate = IFNULL(CreateDate, N.CreateDate),
    N.ViewOrder = IFNULL(ViewOrder, 0)
  WHERE N.ID = ID;
END;;

CREATE PROCEDURE Pr_jallanor_Notice_Delete(IN ID INT)
BEGIN
  DELETE FROM jallanor_Notice WHERE jallanor_Notice.ID = ID;
END;;

CREATE PROCEDURE Pr_jallanor_Notice_GetByPK(IN ID INT)
BEGIN
  SELECT N.ID, N.Title, N.Context, N.Flag, N.CreateDate, N.ViewOrder FROM jallanor_Notice N WHERE N.ID = ID;
END;;

-- 全部公告：按显示顺序，同顺序的新的在前
CREATE PROCEDURE Pr_jallanor_Notice_GetAll()
BEGIN
  SELECT N.ID, N.Title, N.Context, N.Flag, N.CreateDate, N.ViewOrder FROM jallanor_Notice N ORDER BY N.ViewOrder, N.CreateDate DESC, N.ID DESC;
END;;

CREATE PROCEDURE Pr_jallanor_Notice_GetPagedList(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000), IN Criteria VARCHAR(4000), OUT ReturnValue INT)
BEGIN
  CALL Site_PagedList('jallanor_Notice', 'ID, Title, Context, Flag, CreateDate, ViewOrder', StartRowIndex, MaximumRows,
    IFNULL(NULLIF(TRIM(SortExpression), ''), 'ViewOrder, CreateDate DESC, ID DESC'), Criteria, ReturnValue);
END;;

DELIMITER ;
