-- SCORM (012 src/SQLServer/Scorm): whether a learner may study an item of a SCORM courseware (the
-- items come from CourseWare.sql's import, sco_e_Item).

DELIMITER //
-- 1 when the item is a visible item of a courseware in use.
CREATE PROCEDURE Pr_Scorm_ItemResource_CanStudy(IN ItemID UUID, IN UserID INT)
BEGIN
  SELECT EXISTS (SELECT 1 FROM sco_e_Item i JOIN rs_e_Courseware c ON c.CoursewareID = i.CoursewareID
    WHERE i.ItemID = ItemID AND i.IsVisible = 1 AND c.CoursewareState = 1) AS CanStudy;
END//
DELIMITER ;
