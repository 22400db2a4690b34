-- Tables and procedures of the files directly in 012_TALRENIXLMSDataAccess/src/SQLServer: the
-- calendar, the teachers' page rights, and who teaches which course.

-- 教师任教的课程
CREATE TABLE TeacherCourse (
  TeacherID INT NOT NULL,
  CourseID INT NOT NULL,
  CreateTime DATETIME NULL,
  PRIMARY KEY (TeacherID, CourseID),
  KEY IX_TeacherCourse_Course (CourseID)
);

-- 分班：SlaveCourseID为MasterCourseID的分班课程；主课程自身也有一行（SlaveCourseID = MasterCourseID）
CREATE TABLE tb_r_MasterSlaveCourse (
  MasterCourseID INT NOT NULL,
  SlaveCourseID INT NOT NULL,
  PRIMARY KEY (MasterCourseID, SlaveCourseID)
);

DELIMITER ;;

-- 教师是否有该课程（任教该课程或其主课程）：1有，0没有
CREATE PROCEDURE TeacherCourse_IsValid(IN TeacherID INT, IN CourseID INT)
BEGIN
  SELECT IF(EXISTS(SELECT 1 FROM TeacherCourse TC WHERE TC.TeacherID = TeacherID AND TC.CourseID = CourseID)
         OR EXISTS(SELECT 1 FROM TeacherCourse TC INNER JOIN tb_r_MasterSlaveCourse MS ON MS.MasterCourseID = TC.CourseID
                   WHERE TC.TeacherID = TeacherID AND MS.SlaveCourseID = CourseID), 1, 0) AS IsValid;
END;;

-- 角色的某类功能的入口页（教师中心的工具栏）：FunctionType为功能分类
CREATE PROCEDURE Security_GetTeacherPowerByTeacherRole(IN TeacherID INT, IN UserRoleCode VARCHAR(4), IN FunctionType INT)
BEGIN
  SELECT P.PageURL, F.FunctionName, F.Description AS description, F.FunctionID
  FROM Site_Role R
    INNER JOIN Site_RoleFunction RF ON RF.RoleID = R.RoleID
    INNER JOIN Site_Function F ON F.FunctionID = RF.FunctionID
    INNER JOIN Site_PageUrl P ON P.FunctionID = F.FunctionID AND P.IsMainPage = 1
  WHERE R.RoleCode = UserRoleCode AND F.FunctionType = FunctionType AND F.Status = 1 AND P.Status = 1
  ORDER BY F.OrderNo, F.FunctionID;
END;;

-- 角色可访问的页面
CREATE PROCEDURE Security_GetPageUrlByRole(IN UserRoleCode VARCHAR(4))
BEGIN
  SELECT DISTINCT P.PageURL AS PageUrl, P.Description
  FROM Site_Role R
    INNER JOIN Site_RoleFunction RF ON RF.RoleID = R.RoleID
    INNER JOIN Site_PageUrl P ON P.FunctionID = RF.FunctionID
  WHERE R.RoleCode = UserRoleCode;
END;;

-- 所有受权限控制的页面及其描述
CREATE PROCEDURE Security_GetAllPageUrl()
BEGIN
  SELECT P.PageURL AS PageUrl, P.Description, F.FunctionName
  FROM Site_PageUrl P LEFT JOIN Site_Function F ON F.FunctionID = P.FunctionID
  ORDER BY P.PageID;
END;;

DELIMITER ;
