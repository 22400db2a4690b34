-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/StaDataExport: the queue of data
-- export tasks that the administration submits, and the templates of the background export. The
-- task runner (stubs/JobTask) runs each waiting task's script and writes its rows to FilePath.

-- 数据导出任务：Status 0未开始、1正在执行、2失败（ErrorMessage为原因）、3已完成（FilePath为导出文件，
-- 在JobTaskFileUploadPath下）；IsShare 1允许其他管理员看到
CREATE TABLE Stat_e_JobTask (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TaskName VARCHAR(100) NOT NULL,
  Script LONGTEXT NOT NULL,
  DataSource VARCHAR(20) NULL,
  `Condition` VARCHAR(4000) NULL,
  Appman VARCHAR(20) NOT NULL,
  IsShare INT NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 0,
  FilePath VARCHAR(200) NULL,
  ErrorMessage VARCHAR(2000) NULL,
  CreateTime DATETIME NULL,
  BeginTime DATETIME NULL,
  EndTime DATETIME NULL,
  KEY IX_Stat_e_JobTask_Status (Status),
  KEY IX_Stat_e_JobTask_Appman (Appman)
);

-- 后台数据导出的模板：同组的模板在分组下列出，Example为脚本的示例
CREATE TABLE Stat_e_JobTaskTemplate (
  TemplateID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GroupName VARCHAR(50) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  DataSource VARCHAR(20) NOT NULL,
  Example VARCHAR(4000) NULL,
  OrderNo INT NOT NULL DEFAULT 0
);

DELIMITER ;;

-- 提交导出任务，等待执行
CREATE PROCEDURE Pr_Stat_e_JobTask_Insert(IN TaskName VARCHAR(100), IN Script LONGTEXT, IN DataSource VARCHAR(20), IN `Condition` VARCHAR(4000),
  IN Appman VARCHAR(20), IN isShare INT)
BEGIN
  INSERT INTO Stat_e_JobTask (TaskName, Script, DataSource, `Condition`, Appman, IsShare, Status, CreateTime)
  VALUES (TaskName, Script, DataSource, `Condition`, Appman, IFNULL(isShare, 0), 0, NOW());
END;;

-- 取消（删除）任务；正在执行的任务不能取消
CREATE PROCEDURE pr_JobTaskUser_Cancel(IN ID INT)
BEGIN
  DELETE FROM Stat_e_JobTask WHERE Stat_e_JobTask.ID = ID AND Stat_e_JobTask.Status <> 1;
END;;

-- 名称如TaskName（LIKE，空为全部）、状态为Status（9为全部）的任务，申请人为Appman或共享的（Appman为空时全部），
-- 新的在前，至多TopCount个
CREATE PROCEDURE pr_JobTaskUser_Search(IN TaskName VARCHAR(100), IN Appman VARCHAR(20), IN Status INT, IN TopCount INT)
BEGIN
  SELECT T.ID, T.TaskName, T.DataSource, T.`Condition`, T.Appman, T.IsShare, T.Status, T.FilePath, T.ErrorMessage,
    T.CreateTime, T.BeginTime, T.EndTime
  FROM Stat_e_JobTask T
  WHERE (IFNULL(TaskName, '') = '' OR T.TaskName LIKE TaskName)
    AND (IFNULL(Appman, '') = '' OR T.Appman = Appman OR T.IsShare = 1)
    AND (IFNULL(Status, 9) = 9 OR T.Status = Status)
  ORDER BY T.ID DESC
  LIMIT TopCount;
END;;

CREATE PROCEDURE pr_JobTaskUser_GetByID(IN ID INT)
BEGIN
  SELECT T.ID, T.TaskName, T.Script, T.DataSource, T.`Condition`, T.Appman, T.IsShare, T.Status, T.FilePath, T.ErrorMessage,
    T.CreateTime, T.BeginTime, T.EndTime
  FROM Stat_e_JobTask T WHERE T.ID = ID;
END;;

CREATE PROCEDURE pr_JobtaskTemplate_GetGroup()
BEGIN
  SELECT T.GroupName FROM Stat_e_JobTaskTemplate T GROUP BY T.GroupName ORDER BY MIN(T.OrderNo), T.GroupName;
END;;

-- 一组的模板（GroupNameData为空时全部）
CREATE PROCEDURE pr_JobtaskTemplate_GetByGroup(IN GroupNameData VARCHAR(50))
BEGIN
  SELECT T.TemplateID, T.GroupName, T.Name, T.DataSource, T.Example FROM Stat_e_JobTaskTemplate T
  WHERE IFNULL(GroupNameData, '') = '' OR T.GroupName = GroupNameData
  ORDER BY T.GroupName, T.OrderNo, T.TemplateID;
END;;

DELIMITER ;
