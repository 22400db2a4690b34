-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/VECenter: the statistics of the
-- national teacher training (国培) by province, level, speciality, district, class and student.
-- The students are those of a learning centre that a province has (gp_r_ProvinceLCenter of
-- Behavior.sql); their level is the name of their level (小学, 初中), their class that of their
-- speciality (gp_e_SpecialityDetail of Teacher.sql), their district (区县) that of gp_r_StudentQuxian.
-- The code reads some statistics twice, from the LMS and from the web log, under one procedure name,
-- and adds to the first the columns that it takes from the second: those come back in lower case
-- (topics, replies, digests, loginlearnercount, posts), which DataTable finds by either case and
-- which the added columns do not clash with.

-- 国培学员所在的区县
CREATE TABLE gp_r_StudentQuxian (
  StudentCode VARCHAR(30) NOT NULL PRIMARY KEY,
  Quxian VARCHAR(100) NOT NULL
);

DELIMITER ;;

-- 国培学员及其学习情况（临时表tmp_gpStudent）：登录过、学习过课件、离线作业数与及格（60分以上）数、
-- 所选课程发布的课件数与学过的课件数、课程论坛的主题、回复和精华帖数、课件学习时长（秒）
CREATE PROCEDURE gp_StudentStat()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_gpStudent;
  CREATE TEMPORARY TABLE tmp_gpStudent AS
  SELECT S.StudentCode, S.StudentID AS UserID, U.LoginName, U.RealName, P.ProvinceCode, P.ProvinceName AS Province,
    S.LcenterCode, IFNULL(L.LcenterName, '') AS LcenterName, IFNULL(LV.LevelName, '') AS LevelName, S.SpecialityID,
    IFNULL(SP.SpecialityName, '') AS SpecialityName, IFNULL(D.ClassName, '') AS ClassName, IFNULL(Q.Quxian, '') AS Quxian,
    IF(EXISTS(SELECT 1 FROM tb_e_UserLog G WHERE G.UserID = S.StudentID), 1, 0) AS Logined,
    IF(EXISTS(SELECT 1 FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = S.StudentCode), 1, 0) AS Studied,
    (SELECT COUNT(*) FROM tb_r_StudentJobRecord J WHERE J.StudentCode = S.StudentCode) AS OfflineJobs,
    (SELECT COUNT(*) FROM tb_r_StudentJobRecord J WHERE J.StudentCode = S.StudentCode AND J.Score >= 60) AS PassedOfflineJobs,
    (SELECT COUNT(*) FROM StudentCourse SC INNER JOIN rs_r_CoursewarePromulgate PR ON PR.CourseID = SC.CourseID
     WHERE SC.StudentCode = S.StudentCode) AS Items,
    (SELECT COUNT(DISTINCT V.CoursewareID) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = S.StudentCode) AS FinishedItems,
    (SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = S.StudentID) AS Topics,
    (SELECT COUNT(*) FROM dnt_posts PO WHERE PO.posterid = S.StudentID AND PO.layer > 0) AS Replies,
    (SELECT COUNT(*) FROM dnt_topics T WHERE T.posterid = S.StudentID AND T.digest > 0) AS Digests,
    (SELECT IFNULL(SUM(V.OnlineTime), 0) FROM rs_e_CourseWareViewLog V WHERE V.StudentCode = S.StudentCode) AS OnlineTime
  FROM tb_e_StudentSchoolInfo S
    INNER JOIN gp_r_ProvinceLCenter PL ON PL.LCenterCode = S.LcenterCode
    INNER JOIN gp_e_Province P ON P.ProvinceCode = PL.ProvinceCode
    INNER JOIN tb_e_UserInfo U ON U.UserID = S.StudentID
    LEFT JOIN tb_e_LCenter L ON L.LcenterCode = S.LcenterCode
    LEFT JOIN tb_e_Level LV ON LV.LevelID = S.LevelID
    LEFT JOIN tb_e_Speciality SP ON SP.SpecialityID = S.SpecialityID
    LEFT JOIN gp_e_SpecialityDetail D ON D.SpecialityID = S.SpecialityID
    LEFT JOIN gp_r_StudentQuxian Q ON Q.StudentCode = S.StudentCode;
END;;

-- 某学段（空为全部）各省的学员数、学习过的学员数、离线作业数与及格数、课件数与学过的课件数，
-- 及（日志的）登录过的学员数和论坛的主题、回复、精华帖数
CREATE PROCEDURE Pr_gp_GetProvinceStatistic(IN LevelName VARCHAR(10))
BEGIN
  CALL gp_StudentStat();
  SELECT P.ProvinceCode, P.ProvinceName AS Province, COUNT(G.StudentCode) AS LearnerCount,
    CAST(IFNULL(SUM(G.Studied), 0) AS INT) AS StudiedLearnerCount,
    CAST(IFNULL(SUM(G.OfflineJobs), 0) AS INT) AS TotalOfflineJobCount, CAST(IFNULL(SUM(G.PassedOfflineJobs), 0) AS INT) AS PassesOfflineJobCount,
    CAST(IFNULL(SUM(G.Items), 0) AS INT) AS TotalItemCount, CAST(IFNULL(SUM(G.FinishedItems), 0) AS INT) AS FinishedItemCount,
    CAST(IFNULL(SUM(G.Logined), 0) AS INT) AS loginlearnercount, CAST(IFNULL(SUM(G.Topics), 0) AS INT) AS topics,
    CAST(IFNULL(SUM(G.Replies), 0) AS INT) AS replies, CAST(IFNULL(SUM(G.Digests), 0) AS INT) AS digests
  FROM gp_e_Province P
    LEFT JOIN tmp_gpStudent G ON G.ProvinceCode = P.ProvinceCode AND (IFNULL(LevelName, '') = '' OR G.LevelName = LevelName)
  GROUP BY P.ProvinceCode, P.ProvinceName ORDER BY P.ProvinceCode;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 各省各学段（LevelName为空时全部学段）的统计
CREATE PROCEDURE Pr_gp_GetProvinceLevelStatistic(IN LevelName VARCHAR(10))
BEGIN
  CALL gp_StudentStat();
  SELECT G.ProvinceCode, G.Province, G.LevelName, COUNT(*) AS LearnerCount, CAST(SUM(G.Studied) AS INT) AS StudiedLearnerCount,
    CAST(SUM(G.Logined) AS INT) AS LoginLearnerCount,
    CAST(SUM(G.OfflineJobs) AS INT) AS TotalOfflineJobCount, CAST(SUM(G.PassedOfflineJobs) AS INT) AS PassesOfflineJobCount,
    CAST(SUM(G.Items) AS INT) AS TotalItemCount, CAST(SUM(G.FinishedItems) AS INT) AS FinishedItemCount,
    CAST(SUM(G.Topics) AS INT) AS Topics, CAST(SUM(G.Replies) AS INT) AS Replies, CAST(SUM(G.Digests) AS INT) AS Digests
  FROM tmp_gpStudent G WHERE IFNULL(LevelName, '') = '' OR G.LevelName = LevelName
  GROUP BY G.ProvinceCode, G.Province, G.LevelName ORDER BY G.ProvinceCode, G.LevelName;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 某省（名称，空为全部）各专业的统计；ShowQuxian为1时为专业SpecialityID（0为全部）的各区县的
CREATE PROCEDURE Pr_gp_GetQxStatistic(IN Province VARCHAR(10), IN SpecialityID INT, IN ShowQuxian INT)
BEGIN
  CALL gp_StudentStat();
  SELECT G.SpecialityID AS specialityID, G.SpecialityName, IF(ShowQuxian = 1, G.Quxian, '') AS quxian, COUNT(*) AS LearnerCount,
    CAST(SUM(G.Studied) AS INT) AS StudiedLearnerCount,
    CAST(SUM(G.OfflineJobs) AS INT) AS TotalOfflineJobCount, CAST(SUM(G.PassedOfflineJobs) AS INT) AS PassesOfflineJobCount,
    CAST(SUM(G.Items) AS INT) AS TotalItemCount, CAST(SUM(G.FinishedItems) AS INT) AS FinishedItemCount,
    CAST(SUM(G.Logined) AS INT) AS loginlearnercount, CAST(SUM(G.Topics) AS INT) AS topics,
    CAST(SUM(G.Replies) AS INT) AS replies, CAST(SUM(G.Digests) AS INT) AS digests
  FROM tmp_gpStudent G
  WHERE (IFNULL(Province, '') = '' OR G.Province = Province) AND (IFNULL(ShowQuxian, 0) <> 1 OR IFNULL(SpecialityID, 0) = 0 OR G.SpecialityID = SpecialityID)
  GROUP BY G.SpecialityID, G.SpecialityName, IF(ShowQuxian = 1, G.Quxian, '')
  ORDER BY G.SpecialityName, quxian;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 某省（代码）某学习中心（市，空为全部）各班级的统计；ShowQuxian为1时各班级再按区县分
CREATE PROCEDURE Pr_gp_GetClassQxStatistic(IN ProvinceCode VARCHAR(10), IN LCenterCode VARCHAR(10), IN ShowQuxian INT)
BEGIN
  CALL gp_StudentStat();
  SELECT G.ClassName, IF(ShowQuxian = 1, G.Quxian, '') AS quxian, COUNT(*) AS LearnerCount, CAST(SUM(G.Studied) AS INT) AS StudiedLearnerCount,
    CAST(SUM(G.Logined) AS INT) AS LoginLearnerCount,
    CAST(SUM(G.OfflineJobs) AS INT) AS TotalOfflineJobCount, CAST(SUM(G.PassedOfflineJobs) AS INT) AS PassesOfflineJobCount,
    CAST(SUM(G.Items) AS INT) AS TotalItemCount, CAST(SUM(G.FinishedItems) AS INT) AS FinishedItemCount,
    CAST(SUM(G.Topics) AS INT) AS Topics, CAST(SUM(G.Replies) AS INT) AS Replies, CAST(SUM(G.Digests) AS INT) AS Digests
  FROM tmp_gpStudent G
  WHERE G.ProvinceCode = ProvinceCode AND (IFNULL(LCenterCode, '') = '' OR G.LcenterCode = LCenterCode)
  GROUP BY G.ClassName, IF(ShowQuxian = 1, G.Quxian, '') ORDER BY G.ClassName, quxian;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 某省（代码）某学段（空为全部）各班级的统计
CREATE PROCEDURE Pr_gp_GetClassStatistic(IN ProvinceCode VARCHAR(10), IN Level VARCHAR(10))
BEGIN
  CALL gp_StudentStat();
  SELECT G.ClassName, G.LevelName, COUNT(*) AS LearnerCount, CAST(SUM(G.Studied) AS INT) AS StudiedLearnerCount,
    CAST(SUM(G.Logined) AS INT) AS LoginLearnerCount,
    CAST(SUM(G.OfflineJobs) AS INT) AS TotalOfflineJobCount, CAST(SUM(G.PassedOfflineJobs) AS INT) AS PassesOfflineJobCount,
    CAST(SUM(G.Items) AS INT) AS TotalItemCount, CAST(SUM(G.FinishedItems) AS INT) AS FinishedItemCount,
    CAST(SUM(G.Topics) AS INT) AS Topics, CAST(SUM(G.Replies) AS INT) AS Replies, CAST(SUM(G.Digests) AS INT) AS Digests
  FROM tmp_gpStudent G
  WHERE G.ProvinceCode = ProvinceCode AND (IFNULL(Level, '') = '' OR G.LevelName = Level)
  GROUP BY G.ClassName, G.LevelName ORDER BY G.LevelName, G.ClassName;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 专业SpecialityID的、区县quxian（空为全部）的各学员的学习情况
CREATE PROCEDURE Pr_gp_GetStuBehaviorBySpecQx(IN SpecialityID INT, IN quxian VARCHAR(100))
BEGIN
  CALL gp_StudentStat();
  SELECT G.UserID, G.LoginName AS Loginname, G.RealName, G.Province, G.LcenterName, G.SpecialityName, G.ClassName, G.Quxian AS quxian,
    CAST(G.OnlineTime / 60 AS INT) AS OnlineMinutes, CAST(G.FinishedItems AS INT) AS FinishedItemCount, CAST(G.Items AS INT) AS TotalItemCount,
    CAST(G.OfflineJobs AS INT) AS TotalOfflineJobCount, CAST(G.PassedOfflineJobs AS INT) AS PassesOfflineJobCount,
    CAST(G.Topics AS INT) AS topics, CAST(G.Replies AS INT) AS replies, CAST(G.Digests AS INT) AS digests
  FROM tmp_gpStudent G
  WHERE G.SpecialityID = SpecialityID AND (IFNULL(quxian, '') = '' OR G.Quxian = quxian)
  ORDER BY G.Quxian, G.LoginName;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 某省（代码）、学习中心（空为全部）、区县（空为全部）的各学员的学习情况
CREATE PROCEDURE Pr_gp_GetStuBehavior(IN ProvinceCode VARCHAR(10), IN LCenterCode VARCHAR(10), IN quxian VARCHAR(100))
BEGIN
  CALL gp_StudentStat();
  SELECT G.UserID, G.LoginName, G.RealName, G.LcenterName, G.SpecialityName, G.ClassName, G.Quxian AS quxian,
    CAST(G.OnlineTime / 60 AS INT) AS OnlineMinutes, CAST(G.FinishedItems AS INT) AS FinishedItemCount, CAST(G.Items AS INT) AS TotalItemCount,
    CAST(G.OfflineJobs AS INT) AS TotalOfflineJobCount, CAST(G.PassedOfflineJobs AS INT) AS PassesOfflineJobCount,
    CAST(G.Topics AS INT) AS Topics, CAST(G.Replies AS INT) AS Replies, CAST(G.Digests AS INT) AS Digests
  FROM tmp_gpStudent G
  WHERE G.ProvinceCode = ProvinceCode AND (IFNULL(LCenterCode, '') = '' OR G.LcenterCode = LCenterCode)
    AND (IFNULL(quxian, '') = '' OR G.Quxian = quxian)
  ORDER BY G.LcenterName, G.Quxian, G.LoginName;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

-- 某省（名称）各学员的学习情况；posts为其论坛的"主题/回复/精华"
CREATE PROCEDURE Pr_gp_GetProvinceStuBehavior(IN Province VARCHAR(100))
BEGIN
  CALL gp_StudentStat();
  SELECT G.UserID, G.LoginName, G.RealName, G.LcenterName, G.LevelName, G.SpecialityName, G.ClassName,
    CAST(G.OnlineTime / 60 AS INT) AS OnlineMinutes, CAST(G.FinishedItems AS INT) AS FinishedItemCount,
    CAST(G.OfflineJobs AS INT) AS TotalOfflineJobCount, CAST(G.PassedOfflineJobs AS INT) AS PassesOfflineJobCount,
    CONCAT(G.Topics, '/', G.Replies, '/', G.Digests) AS posts
  FROM tmp_gpStudent G WHERE G.Province = Province
  ORDER BY G.LcenterName, G.LoginName;
  DROP TEMPORARY TABLE tmp_gpStudent;
END;;

DELIMITER ;
