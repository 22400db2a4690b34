-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Teacher: teachers' colleagues,
-- their universities' look, and the training state reports.

DELIMITER ;;

-- 教师所属高校的页头样式类；不属于有专用样式的高校时为平台的"systemlogoTe"
CREATE PROCEDURE University_GetUniversityCss(IN TeacherID INT)
BEGIN
  SELECT IFNULL((SELECT U.CssClass FROM tb_r_UniversityTeacher UT INNER JOIN tb_e_University U ON U.UniversityCode = UT.UniversityCode
                 WHERE UT.TeacherID = TeacherID AND IFNULL(U.CssClass, '') <> '' ORDER BY UT.UniversityCode LIMIT 1), 'systemlogoTe') AS CssClass;
END;;

DELIMITER ;
