-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Dictionary (and Public's, which call the
-- same ones): the generic editing of a dictionary table, whose first column is the code, the
-- second the name, and whose Remark column (where it has one) the remark. The table is named by
-- the page; a name that is no table of the database is refused.

DELIMITER ;;

-- 字典表tableName的代码列、名称列、备注列（没有Remark列时为空）；不是本库的表时报错
CREATE PROCEDURE Dictionary_Columns(IN tableName VARCHAR(64), OUT CodeColumn VARCHAR(200), OUT NameColumn VARCHAR(200), OUT RemarkColumn VARCHAR(200))
BEGIN
  SELECT CONCAT('`', REPLACE(C.COLUMN_NAME, '`', '``'), '`') INTO CodeColumn FROM information_schema.COLUMNS C
  WHERE C.TABLE_SCHEMA = DATABASE() AND C.TABLE_NAME = tableName AND C.ORDINAL_POSITION = 1;
  IF CodeColumn IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The dictionary table does not exist';
  END IF;
  SELECT CONCAT('`', REPLACE(C.COLUMN_NAME, '`', '``'), '`') INTO NameColumn FROM information_schema.COLUMNS C
  WHERE C.TABLE_SCHEMA = DATABASE() AND C.TABLE_NAME = tableName AND C.ORDINAL_POSITION = 2;
  SET RemarkColumn = IF(EXISTS (SELECT 1 FROM information_schema.COLUMNS C WHERE C.TABLE_SCHEMA = DATABASE() AND C.TABLE_NAME = tableName
                                AND C.COLUMN_NAME = 'Remark'), '`Remark`', 'NULL');
END;;

-- 字典表的全部项：ColumnCodeValue代码、ColumnNameValue名称、Remark备注，按代码
CREATE PROCEDURE Pr_GetDictionaryList(IN tableName VARCHAR(30))
BEGIN
  DECLARE code, name, remark VARCHAR(200);
  CALL Dictionary_Columns(tableName, code, name, remark);
  SET @dictionary_sql = CONCAT('SELECT CAST(', code, ' AS CHAR) AS ColumnCodeValue, ', name, ' AS ColumnNameValue, ', remark, ' AS Remark FROM `',
    REPLACE(tableName, '`', '``'), '` ORDER BY ', code);
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt;
  DEALLOCATE PREPARE dictionary_stmt;
END;;

-- 字典表中代码为ColumnCode的项
CREATE PROCEDURE Pr_GetDictionaryByCode(IN tableName VARCHAR(30), IN ColumnCode VARCHAR(50))
BEGIN
  DECLARE code, name, remark VARCHAR(200);
  CALL Dictionary_Columns(tableName, code, name, remark);
  SET @dictionary_sql = CONCAT('SELECT CAST(', code, ' AS CHAR) AS ColumnCodeValue, ', name, ' AS ColumnNameValue, ', remark, ' AS Remark FROM `',
    REPLACE(tableName, '`', '``'), '` WHERE ', code, ' = ?'), @dictionary_code = ColumnCode;
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt USING @dictionary_code;
  DEALLOCATE PREPARE dictionary_stmt;
END;;

-- 增加或修改字典项：代码为code的项的名称改为value、备注改为Remark，没有这一项时增加
CREATE PROCEDURE Pr_DictionaryEdit(IN code VARCHAR(50), IN value VARCHAR(50), IN Remark VARCHAR(100), IN tableName VARCHAR(30))
BEGIN
  DECLARE codeColumn, nameColumn, remarkColumn VARCHAR(200);
  CALL Dictionary_Columns(tableName, codeColumn, nameColumn, remarkColumn);
  SET @dictionary_code = code, @dictionary_value = value, @dictionary_remark = Remark;
  SET @dictionary_sql = CONCAT('UPDATE `', REPLACE(tableName, '`', '``'), '` SET ', nameColumn, ' = ?',
    IF(remarkColumn = 'NULL', '', CONCAT(', ', remarkColumn, ' = @dictionary_remark')), ' WHERE ', codeColumn, ' = ?');
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt USING @dictionary_value, @dictionary_code;
  DEALLOCATE PREPARE dictionary_stmt;
  SET @dictionary_sql = CONCAT('INSERT INTO `', REPLACE(tableName, '`', '``'), '` (', codeColumn, ', ', nameColumn,
    IF(remarkColumn = 'NULL', '', CONCAT(', ', remarkColumn)), ') SELECT ?, ?', IF(remarkColumn = 'NULL', '', ', @dictionary_remark'),
    ' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM `', REPLACE(tableName, '`', '``'), '` WHERE ', codeColumn, ' = ?)');
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt USING @dictionary_code, @dictionary_value, @dictionary_code;
  DEALLOCATE PREPARE dictionary_stmt;
END;;

-- 删除字典表中代码为code的项
CREATE PROCEDURE Pr_DictionaryDelete(IN code VARCHAR(50), IN tableName VARCHAR(30))
BEGIN
  DECLARE codeColumn, nameColumn, remarkColumn VARCHAR(200);
  CALL Dictionary_Columns(tableName, codeColumn, nameColumn, remarkColumn);
  SET @dictionary_code = code, @dictionary_sql = CONCAT('DELETE FROM `', REPLACE(tableName, '`', '``'), '` WHERE ', codeColumn, ' = ?');
  PREPARE dictionary_stmt FROM @dictionary_sql;
  EXECUTE dictionary_stmt USING @dictionary_code;
  DEALLOCATE PREPARE dictionary_stmt;
END;;

DELIMITER ;
