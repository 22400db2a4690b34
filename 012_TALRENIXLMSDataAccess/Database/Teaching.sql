-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Teaching: universities,
-- learning centres, levels, specialities and recruit batches.

-- 高校：CssClass为教师中心、学生中心页头所用的样式类
CREATE TABLE tb_e_University (
  UniversityCode VARCHAR(5) NOT NULL PRIMARY KEY,
  UniversityName VARCHAR(100) NOT NULL,
  UniversityAbbreviation VARCHAR(50) NULL,
  CssClass VARCHAR(50) NULL
);

DELIMITER ;;

DELIMITER ;
