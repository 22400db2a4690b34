-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Teacher: teachers' colleagues,
-- their universities' look, the linked teacher and student accounts, and the training state reports.

-- 国培的专业明细：专业所属的省份、层次（学段）、类别（地市班）、班级和年级
CREATE TABLE gp_e_SpecialityDetail (
  SpecialityID INT NOT NULL PRIMARY KEY,
  Province VARCHAR(50) NOT NULL,
  LevelName VARCHAR(50) NOT NULL,
  CityClassName VARCHAR(50) NOT NULL,
  ClassName VARCHAR(100) NULL,
  Grade VARCHAR(20) NULL
);

-- 同一人的教师账号与学员账号（教师培训时由学员账号转入教师账号，反之亦然）
CREATE TABLE tb_r_TeacherStudentAccount (
  TeacherID INT NOT NULL,
  StudentID INT NOT NULL,
  PRIMARY KEY (TeacherID, StudentID),
  KEY IX_tb_r_TeacherStudentAccount_Student (StudentID)
);

DELIMITER ;;

-- 教师所属高校的页头样式类；不属于有专用样式的高校时为平台的"systemlogoTe"
CREATE PROCEDURE University_GetUniversityCss(IN TeacherID INT)
BEGIN
  SELECT IFNULL((SELECT U.CssClass FROM tb_r_UniversityTeacher UT INNER JOIN tb_e_University U ON U.UniversityCode = UT.UniversityCode
                 WHERE UT.TeacherID = TeacherID AND IFNULL(U.CssClass, '') <> '' ORDER BY UT.UniversityCode LIMIT 1), 'systemlogoTe') AS CssClass;
END;;

-- 我的同事：与教师同教一门课程（CourseID为0时为教师所教的任一课程）的其他教师
CREATE PROCEDURE pr_Teacher_MyConfrere_GetList(IN TeacherID INT, IN CourseID INT)
BEGIN
  SELECT DISTINCT T.TeacherID, T.LoginName, T.RealName, T.Email, T.MobilePhone, C.CourseID, C.CourseName
  FROM TeacherCourse MY
    INNER JOIN TeacherCourse TC ON TC.CourseID = MY.CourseID AND TC.TeacherID <> MY.TeacherID
    INNER JOIN tb_e_TeacherInfo T ON T.TeacherID = TC.TeacherID
    INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
  WHERE MY.TeacherID = TeacherID AND (IFNULL(CourseID, 0) = 0 OR MY.CourseID = CourseID)
  ORDER BY C.CourseName, T.LoginName;
END;;

-- 教师上课的下级教师：教课程的分班课程的其他教师，及其是否已预约该答疑计划
CREATE PROCEDURE Pr_tb_r_ChatBooking_GetTeacherSubList(IN TeacherID INT, IN CourseID INT, IN ChatPlanID INT)
BEGIN
  SELECT DISTINCT T.TeacherID, T.LoginName, T.RealName, C.CourseID, C.CourseName,
    IF(EXISTS(SELECT 1 FROM tb_r_ChatBooking B WHERE B.ChatPlanID = ChatPlanID AND B.UserID = T.TeacherID), 1, 0) AS IsBooking
  FROM tb_r_MasterSlaveCourse MS
    INNER JOIN TeacherCourse TC ON TC.CourseID = MS.SlaveCourseID
    INNER JOIN tb_e_TeacherInfo T ON T.TeacherID = TC.TeacherID
    INNER JOIN tb_e_Course C ON C.CourseID = TC.CourseID
  WHERE MS.MasterCourseID = CourseID AND TC.TeacherID <> TeacherID
  ORDER BY C.CourseName, T.LoginName;
END;;

-- 同一人的另一账号的登录名：UserType "student"时UserIdentification为学员卡号，得其教师账号；
-- "teacher"时为教师ID，得其学员账号；没有时无行
CREATE PROCEDURE TeacherStudent_getAccountChangeByUserType(IN UserIdentification VARCHAR(30), IN Usertype VARCHAR(20))
BEGIN
  IF LOWER(Usertype) = 'student' THEN
    SELECT U.LoginName FROM tb_e_StudentBaseInfo S
      INNER JOIN tb_r_TeacherStudentAccount A ON A.StudentID = S.StudentID
      INNER JOIN tb_e_UserInfo U ON U.UserID = A.TeacherID
    WHERE S.OpenStudentCardNo = UserIdentification AND U.IsValid = 1 ORDER BY A.TeacherID LIMIT 1;
  ELSE
    SELECT U.LoginName FROM tb_r_TeacherStudentAccount A INNER JOIN tb_e_UserInfo U ON U.UserID = A.StudentID
    WHERE A.TeacherID = UserIdentification AND U.IsValid = 1 ORDER BY A.StudentID LIMIT 1;
  END IF;
END;;

-- 答疑计划可选的教师：登录名含MatchLoginName、姓名含MatchRealName，且不在FilterLoginNames（逗号分隔）中的有效教师
CREATE PROCEDURE Pr_tb_e_chatPlan_teacherList(IN MatchLoginName VARCHAR(200), IN FilterLoginNames VARCHAR(1000), IN MatchRealName VARCHAR(200))
BEGIN
  SELECT T.TeacherID, T.LoginName, T.RealName FROM tb_e_TeacherInfo T
  WHERE T.IsValid = 1 AND T.LoginName LIKE CONCAT('%', IFNULL(MatchLoginName, ''), '%')
    AND IFNULL(T.RealName, '') LIKE CONCAT('%', IFNULL(MatchRealName, ''), '%')
    AND FIND_IN_SET(T.LoginName, REPLACE(IFNULL(FilterLoginNames, ''), ' ', '')) = 0
  ORDER BY T.LoginName;
END;;

-- 学员（学籍）所选课程的、角色为UserRoleCode的教师
CREATE PROCEDURE Pr_gp_teacherList(IN StudentCode VARCHAR(50), IN UserRoleCode VARCHAR(4))
BEGIN
  SELECT DISTINCT T.TeacherID, T.LoginName, T.RealName, T.UserRoleCode
  FROM StudentCourse SC
    INNER JOIN TeacherCourse TC ON TC.CourseID = SC.CourseID
      OR TC.CourseID IN (SELECT MS.MasterCourseID FROM tb_r_MasterSlaveCourse MS WHERE MS.SlaveCourseID = SC.CourseID)
    INNER JOIN tb_e_TeacherInfo T ON T.TeacherID = TC.TeacherID
  WHERE SC.StudentCode = StudentCode AND T.UserRoleCode = UserRoleCode
  ORDER BY T.TeacherID;
END;;

-- 国培专业明细的省份、层次和类别
CREATE PROCEDURE Pr_gp_e_SpecialityDetailGetList()
BEGIN
  SELECT DISTINCT D.Province, D.LevelName, D.CityClassName FROM gp_e_SpecialityDetail D
  ORDER BY D.Province, D.LevelName, D.CityClassName;
END;;

-- 培养状态：某省、层次、类别（空为全部）的各专业的学员数、学习时长、平均每次登录时长（秒）、
-- 学科作业（离线作业）的提交、批阅和优秀（90分以上）数，及课程论坛的主题和精华帖数
CREATE PROCEDURE Pr_gp_e_SpecialityDetail_GetList(IN province VARCHAR(50), IN levelName VARCHAR(50), IN CityClassName VARCHAR(50))
BEGIN
  SELECT D.Province, D.LevelName, D.CityClassName, D.SpecialityID, SP.SpecialityName, D.ClassName,
    COUNT(S.StudentCode) AS LearnerCount,
    CAST(IFNULL(SUM((SELECT SUM(V.OnlineTime) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = S.StudentCode)), 0) AS INT) AS StudyTime,
    CAST(IFNULL(SUM((SELECT SUM(V.OnlineTime) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = S.StudentCode))
      / NULLIF(SUM((SELECT COUNT(*) FROM tb_e_UserLog L WHERE L.UserID = S.StudentID)), 0), 0) AS INT) AS AvgUserSessionTime,
    CAST(IFNULL(SUM((SELECT COUNT(*) FROM tb_r_StudentJobRecord J WHERE J.StudentCode = S.StudentCode AND J.UploadTime IS NOT NULL)), 0) AS INT) AS SubjectJobCommited,
    CAST(IFNULL(SUM((SELECT COUNT(*) FROM tb_r_StudentJobRecord J WHERE J.StudentCode = S.StudentCode AND J.EvaluationTime IS NOT NULL)), 0) AS INT) AS SubjectJobComment,
    CAST(IFNULL(SUM((SELECT COUNT(*) FROM tb_r_StudentJobRecord J WHERE J.StudentCode = S.StudentCode AND J.Score >= 90)), 0) AS INT) AS SubjectJobCommended,
    CAST(IFNULL(SUM((SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = S.StudentID)), 0) AS INT) AS Topics,
    CAST(IFNULL(SUM((SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = S.StudentID AND T.digest > 0)), 0) AS INT) AS Digests
  FROM gp_e_SpecialityDetail D
    INNER JOIN tb_e_Speciality SP ON SP.SpecialityID = D.SpecialityID
    LEFT JOIN tb_e_StudentSchoolInfo S ON S.SpecialityID = D.SpecialityID
  WHERE (IFNULL(province, '') = '' OR D.Province = province) AND (IFNULL(levelName, '') = '' OR D.LevelName = levelName)
    AND (IFNULL(CityClassName, '') = '' OR D.CityClassName = CityClassName)
  GROUP BY D.Province, D.LevelName, D.CityClassName, D.SpecialityID, SP.SpecialityName, D.ClassName
  ORDER BY D.Province, D.LevelName, D.CityClassName, SP.SpecialityName;
END;;

DELIMITER ;
