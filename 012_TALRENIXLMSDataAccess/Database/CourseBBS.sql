-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/CourseBBS: the course forum's
-- topics and posts, and their deletion in batches.

-- 课程论坛的主题：digest大于0为精华帖，replies为回复数
CREATE TABLE dnt_topics (
  tid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL,
  title VARCHAR(80) NOT NULL,
  poster VARCHAR(20) NULL,
  posterid INT NOT NULL DEFAULT 0,
  postdatetime DATETIME NULL,
  replies INT NOT NULL DEFAULT 0,
  digest INT NOT NULL DEFAULT 0,
  KEY IX_dnt_topics_Course (CourseID),
  KEY IX_dnt_topics_Poster (posterid)
);

-- 课程论坛的帖子：layer为0的是主题的首帖，其余为回复
CREATE TABLE dnt_posts (
  pid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  tid INT NOT NULL,
  title VARCHAR(80) NULL,
  message LONGTEXT NULL,
  poster VARCHAR(20) NULL,
  posterid INT NOT NULL DEFAULT 0,
  postdatetime DATETIME NULL,
  layer INT NOT NULL DEFAULT 0,
  KEY IX_dnt_posts_Topic (tid),
  KEY IX_dnt_posts_Poster (posterid)
);

DELIMITER ;;

-- 标题或内容符合Key（代码拼出的条件）的帖子
CREATE PROCEDURE Pr_dnt_DeleteBatchCourseBBSList(IN `Key` TEXT)
BEGIN
  IF TRIM(IFNULL(`Key`, '')) <> '' THEN
    SET @dnt_sql = CONCAT('SELECT pid, tid, title, message, poster, posterid, postdatetime, layer FROM dnt_posts WHERE ', `Key`, ' ORDER BY pid');
    PREPARE dnt_stmt FROM @dnt_sql;
    EXECUTE dnt_stmt;
    DEALLOCATE PREPARE dnt_stmt;
  ELSE
    SELECT P.pid, P.tid, P.title, P.message, P.poster, P.posterid, P.postdatetime, P.layer FROM dnt_posts P ORDER BY P.pid;
  END IF;
END;;

-- 标题符合Key（代码拼出的条件）的主题
CREATE PROCEDURE Pr_dnt_DeleteBatchTopicsList(IN `Key` TEXT)
BEGIN
  IF TRIM(IFNULL(`Key`, '')) <> '' THEN
    SET @dnt_sql = CONCAT('SELECT tid, CourseID, title, poster, posterid, postdatetime, replies, digest FROM dnt_topics WHERE ', `Key`, ' ORDER BY tid');
    PREPARE dnt_stmt FROM @dnt_sql;
    EXECUTE dnt_stmt;
    DEALLOCATE PREPARE dnt_stmt;
  ELSE
    SELECT T.tid, T.CourseID, T.title, T.poster, T.posterid, T.postdatetime, T.replies, T.digest FROM dnt_topics T ORDER BY T.tid;
  END IF;
END;;

-- 各主题的回复数按其余下的帖子重算
CREATE PROCEDURE Pr_dnt_CountReplies()
BEGIN
  UPDATE dnt_topics T SET T.replies = (SELECT COUNT(*) FROM dnt_posts P WHERE P.tid = T.tid AND P.layer > 0);
END;;

-- 删除帖子：OptionString为逗号分隔的帖子ID
CREATE PROCEDURE Pr_dnt_DeleteBatchCourseBBS(IN OptionString TEXT)
BEGIN
  DELETE FROM dnt_posts WHERE FIND_IN_SET(dnt_posts.pid, REPLACE(IFNULL(OptionString, ''), ' ', '')) > 0;
  CALL Pr_dnt_CountReplies();
END;;

-- 删除标题或内容符合key（代码拼出的条件）的帖子
CREATE PROCEDURE Pr_dnt_DeleteBatchCourseBBSAll(IN `key` TEXT)
BEGIN
  IF TRIM(IFNULL(`key`, '')) <> '' THEN
    SET @dnt_sql = CONCAT('DELETE FROM dnt_posts WHERE ', `key`);
    PREPARE dnt_stmt FROM @dnt_sql;
    EXECUTE dnt_stmt;
    DEALLOCATE PREPARE dnt_stmt;
    CALL Pr_dnt_CountReplies();
  END IF;
END;;

-- 删除主题及其帖子：OptionString为逗号分隔的主题ID
CREATE PROCEDURE Pr_dnt_DeleteBatchTopics(IN OptionString TEXT)
BEGIN
  DELETE FROM dnt_posts WHERE FIND_IN_SET(dnt_posts.tid, REPLACE(IFNULL(OptionString, ''), ' ', '')) > 0;
  DELETE FROM dnt_topics WHERE FIND_IN_SET(dnt_topics.tid, REPLACE(IFNULL(OptionString, ''), ' ', '')) > 0;
END;;

-- 删除标题符合key（代码拼出的条件）的主题及其帖子
CREATE PROCEDURE Pr_dnt_DeleteBatchTopicsAll(IN `key` TEXT)
BEGIN
  IF TRIM(IFNULL(`key`, '')) <> '' THEN
    SET @dnt_sql = CONCAT('DELETE FROM dnt_topics WHERE ', `key`);
    PREPARE dnt_stmt FROM @dnt_sql;
    EXECUTE dnt_stmt;
    DEALLOCATE PREPARE dnt_stmt;
    DELETE FROM dnt_posts WHERE NOT EXISTS(SELECT 1 FROM dnt_topics T WHERE T.tid = dnt_posts.tid);
  END IF;
END;;

DELIMITER ;
