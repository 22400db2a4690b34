-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Public: a whole dictionary table (or view)
-- for a drop-down list; the generic editing of a dictionary is in Dictionary.sql.

DELIMITER ;;

-- 字典表（或视图）TableName的全部行和列；不是本库的表时报错
CREATE PROCEDURE pr_GetDictionary(IN TableName VARCHAR(50))
BEGIN
  IF NOT EXISTS (SELECT 1 FROM information_schema.TABLES T WHERE T.TABLE_SCHEMA = DATABASE() AND T.TABLE_NAME = TableName) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The dictionary table does not exist';
  END IF;
  SET @dictionary_sql = CONCAT('SELECT * FROM `', REPLACE(TableName, '`', '``'), '`');
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt;
  DEALLOCATE PREPARE dictionary_stmt;
END;;

DELIMITER ;
