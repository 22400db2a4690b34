-- Stepss (012 src/SQLServer/Stepss): the topics of the Stepss forum, by their poster.

CREATE TABLE StepssBBS (TopicID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserName VARCHAR(20) NOT NULL,
  Title VARCHAR(200), PostDateTime DATETIME, Replies INT NOT NULL DEFAULT 0, Views INT NOT NULL DEFAULT 0,
  KEY (UserName));

DELIMITER //
-- The user's topics, the latest first.
CREATE PROCEDURE stepss_bbs_topcis(IN UserName VARCHAR(20))
BEGIN
  SELECT b.TopicID, b.Title, b.PostDateTime, b.Replies, b.Views FROM StepssBBS b
  WHERE b.UserName = UserName ORDER BY b.PostDateTime DESC, b.TopicID DESC;
END//
DELIMITER ;
