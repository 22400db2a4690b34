-- Tables and procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Course: the courses, and the
-- courses' evaluations and favourites.

-- 课程：Status "1"为开课；CreditHour为学分
CREATE TABLE tb_e_Course (
  CourseID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseCode VARCHAR(20) NULL,
  CourseName VARCHAR(100) NOT NULL,
  UniversityCode VARCHAR(5) NOT NULL,
  Status VARCHAR(2) NOT NULL DEFAULT '1',
  CreditHour INT NOT NULL DEFAULT 0,
  CreateTime DATETIME NULL,
  KEY IX_tb_e_Course_University (UniversityCode)
);

-- 课程评价：EvaluationItemCode为评分（"1"~"5"），Status 0待审核、1通过、-1未通过，Author为审核人；
-- UserID为0的是未登录用户的评价
CREATE TABLE Course_r_Evaluation (
  EvaluationID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CourseID INT NOT NULL,
  EvaluationItemCode VARCHAR(100) NULL,
  EvaluationContent VARCHAR(2000) NULL,
  UserID INT NOT NULL DEFAULT 0,
  StudentCode VARCHAR(30) NULL,
  CreateTime DATETIME NULL,
  Remark VARCHAR(100) NULL,
  Status INT NOT NULL DEFAULT 0,
  Author INT NULL,
  AuthorTime DATETIME NULL,
  KEY IX_Course_r_Evaluation_Course (CourseID, Status)
);

-- 课程评价的标准评价项及其分值
CREATE TABLE Course_e_EvaluationItem (
  EvaluationItemCode VARCHAR(100) NOT NULL PRIMARY KEY,
  EvaluationItemName VARCHAR(100) NOT NULL,
  Remark VARCHAR(200) NULL,
  Score INT NOT NULL DEFAULT 0
);

-- 我喜爱的课程（收藏的课程商品）
CREATE TABLE Course_r_Favorite (
  FavoriteID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserID INT NOT NULL,
  ProductPriceID INT NOT NULL,
  ProductName VARCHAR(200) NULL,
  ProductImgURL VARCHAR(500) NULL,
  ProductMainTypeID VARCHAR(10) NULL,
  CreateTime DATETIME NULL,
  UNIQUE KEY IX_Course_r_Favorite (UserID, ProductPriceID)
);

DELIMITER ;;

-- 选读课程的学员人数，作为返回值
CREATE PROCEDURE Pr_tb_e_Course_GetStudentCountByPk(IN CourseID INT, OUT ReturnValue INT)
BEGIN
  SELECT COUNT(DISTINCT SC.StudentCode) INTO ReturnValue FROM StudentCourse SC WHERE SC.CourseID = CourseID;
END;;

CREATE PROCEDURE Pr_tb_e_Course_GetByPk(IN CourseID INT)
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, C.Status, C.CreditHour, C.CreateTime
  FROM tb_e_Course C WHERE C.CourseID = CourseID;
END;;

-- 院校的全部课程（课程维护页下载）
CREATE PROCEDURE Pr_tb_e_Course_GetAllByUniversity(IN UniversityCode VARCHAR(5))
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, C.Status, C.CreditHour
  FROM tb_e_Course C WHERE C.UniversityCode = UniversityCode ORDER BY C.CourseCode, C.CourseID;
END;;

-- 院校里名称含CourseName的课程
CREATE PROCEDURE Pr_tb_e_Course_GetByUniversityAndName(IN UniversityCode VARCHAR(5), IN CourseName VARCHAR(100))
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.UniversityCode, C.Status, C.CreditHour
  FROM tb_e_Course C
  WHERE C.UniversityCode = UniversityCode AND C.CourseName LIKE CONCAT('%', IFNULL(CourseName, ''), '%')
  ORDER BY C.CourseCode, C.CourseID;
END;;

-- 学员（学籍）所选的课程：学习状态遥测的一级目录
CREATE PROCEDURE Pr_tb_e_CourseGetList_ByStudentCode(IN StudentCode VARCHAR(30))
BEGIN
  SELECT C.CourseID, C.CourseCode, C.CourseName, C.CreditHour, SC.StatusCode
  FROM StudentCourse SC INNER JOIN tb_e_Course C ON C.CourseID = SC.CourseID
  WHERE SC.StudentCode = StudentCode ORDER BY SC.StatusCode, C.CourseName;
END;;

-- 课程的平均评分（未被审核为不通过的评价，四舍五入），按逗号分隔的课程ID的顺序以逗号连接；无评价为0
CREATE PROCEDURE Pr_Course_r_Evaluation_EvaluationScore(IN CourseID VARCHAR(8000))
BEGIN
  DECLARE rest VARCHAR(8000) DEFAULT TRIM(IFNULL(CourseID, ''));
  DECLARE id VARCHAR(20);
  DECLARE result TEXT DEFAULT NULL;
  WHILE rest <> '' DO
    SET id = TRIM(SUBSTRING_INDEX(rest, ',', 1));
    SET rest = IF(LOCATE(',', rest) > 0, SUBSTRING(rest, LOCATE(',', rest) + 1), '');
    SET result = CONCAT_WS(',', result, (SELECT IFNULL(ROUND(AVG(CAST(E.EvaluationItemCode AS DECIMAL(9,2)))), 0)
                                         FROM Course_r_Evaluation E WHERE E.CourseID = id AND E.Status <> -1));
  END WHILE;
  SELECT result AS EvaluationScore;
END;;

-- 用户是否评价过各课程：按逗号分隔的课程ID的顺序，1评价过、0没有，以逗号连接
CREATE PROCEDURE Pr_Course_r_Evaluation_Evaluated(IN UserID INT, IN CourseID VARCHAR(8000))
BEGIN
  DECLARE rest VARCHAR(8000) DEFAULT TRIM(IFNULL(CourseID, ''));
  DECLARE id VARCHAR(20);
  DECLARE result TEXT DEFAULT NULL;
  WHILE rest <> '' DO
    SET id = TRIM(SUBSTRING_INDEX(rest, ',', 1));
    SET rest = IF(LOCATE(',', rest) > 0, SUBSTRING(rest, LOCATE(',', rest) + 1), '');
    SET result = CONCAT_WS(',', result, IF(EXISTS(SELECT 1 FROM Course_r_Evaluation E WHERE E.CourseID = id AND E.UserID = UserID), 1, 0));
  END WHILE;
  SELECT IFNULL(result, '') AS Evaluated;
END;;

CREATE PROCEDURE Pr_Course_r_Evaluation_Insert(OUT EvaluationID INT, IN CourseID INT, IN EvaluationItemCode VARCHAR(100),
  IN EvaluationContent VARCHAR(2000), IN UserID INT, IN StudentCode VARCHAR(30), IN CreateTime DATETIME, IN Remark VARCHAR(100))
BEGIN
  INSERT INTO Course_r_Evaluation (CourseID, EvaluationItemCode, EvaluationContent, UserID, StudentCode, CreateTime, Remark, Status)
  VALUES (CourseID, EvaluationItemCode, EvaluationContent, IFNULL(UserID, 0), StudentCode, IFNULL(CreateTime, NOW()), Remark, 0);
  SET EvaluationID = LAST_INSERT_ID();
END;;

-- 一门课程某一审核状态的评价，一页；UserLoged 1登录用户的评价、0未登录用户的、其他为全部；总数为返回值
CREATE PROCEDURE Pr_Course_r_Evaluation_GetPagedListByCourse(IN StartRowIndex INT, IN MaximumRows INT, IN SortExpression VARCHAR(1000),
  IN CourseID INT, IN UserLoged INT, IN Status INT, OUT ReturnValue INT)
BEGIN
  SET @eval_course = CourseID, @eval_loged = IFNULL(UserLoged, 2), @eval_status = Status;
  SET @eval_start = GREATEST(IFNULL(StartRowIndex, 0), 0);
  SET @eval_rows = IF(IFNULL(MaximumRows, 0) <= 0, 2147483647, MaximumRows);
  SELECT COUNT(*) INTO ReturnValue FROM Course_r_Evaluation E
  WHERE E.CourseID = @eval_course AND E.Status = @eval_status
    AND (@eval_loged NOT IN (0, 1) OR (@eval_loged = 1 AND E.UserID <> 0) OR (@eval_loged = 0 AND E.UserID = 0));
  SET @eval_sql = CONCAT('SELECT E.EvaluationID, E.CourseID, E.EvaluationItemCode, E.EvaluationContent, E.UserID, U.LoginName, U.RealName, ',
    'E.StudentCode, E.CreateTime, E.Remark, E.Status, E.Author, E.AuthorTime ',
    'FROM Course_r_Evaluation E LEFT JOIN tb_e_UserInfo U ON U.UserID = E.UserID ',
    'WHERE E.CourseID = ? AND E.Status = ? AND (? NOT IN (0, 1) OR (? = 1 AND E.UserID <> 0) OR (? = 0 AND E.UserID = 0)) ',
    'ORDER BY ', IFNULL(NULLIF(TRIM(SortExpression), ''), 'E.CreateTime DESC, E.EvaluationID DESC'), ' LIMIT ?, ?');
  PREPARE eval_stmt FROM @eval_sql;
  EXECUTE eval_stmt USING @eval_course, @eval_status, @eval_loged, @eval_loged, @eval_loged, @eval_start, @eval_rows;
  DEALLOCATE PREPARE eval_stmt;
END;;

-- 一门课程各评分的评价数（未被审核为不通过的评价）；UserLoged同上
CREATE PROCEDURE Pr_Course_r_Evaluation_StatByCourse(IN CourseID INT, IN UserLoged INT)
BEGIN
  SELECT E.EvaluationItemCode, MAX(I.EvaluationItemName) AS EvaluationItemName, COUNT(*) AS EvaluationCount
  FROM Course_r_Evaluation E LEFT JOIN Course_e_EvaluationItem I ON I.EvaluationItemCode = E.EvaluationItemCode
  WHERE E.CourseID = CourseID AND E.Status <> -1
    AND (IFNULL(UserLoged, 2) NOT IN (0, 1) OR (UserLoged = 1 AND E.UserID <> 0) OR (UserLoged = 0 AND E.UserID = 0))
  GROUP BY E.EvaluationItemCode ORDER BY E.EvaluationItemCode;
END;;

-- 一门课程的评价数和平均评分（未被审核为不通过的评价）；UserLoged同上
CREATE PROCEDURE Pr_Course_r_Evaluation_AverageStateByCourse(IN CourseID INT, IN UserLoged INT)
BEGIN
  SELECT CourseID AS CourseID, COUNT(*) AS EvaluationCount,
    CAST(IFNULL(AVG(CAST(E.EvaluationItemCode AS DECIMAL(9,2))), 0) AS DECIMAL(9,1)) AS AverageScore
  FROM Course_r_Evaluation E
  WHERE E.CourseID = CourseID AND E.Status <> -1
    AND (IFNULL(UserLoged, 2) NOT IN (0, 1) OR (UserLoged = 1 AND E.UserID <> 0) OR (UserLoged = 0 AND E.UserID = 0));
END;;

-- 审核评价：状态、审核人和审核时间
CREATE PROCEDURE Pr_Course_r_Evaluation_Audit(IN EvaluationID INT, IN Status INT, IN Author INT, IN AuthorTime DATETIME)
BEGIN
  UPDATE Course_r_Evaluation E SET E.Status = Status, E.Author = Author, E.AuthorTime = IFNULL(AuthorTime, NOW())
  WHERE E.EvaluationID = EvaluationID;
END;;

CREATE PROCEDURE Pr_Course_e_EvaluationItem_GetAll()
BEGIN
  SELECT I.EvaluationItemCode, I.EvaluationItemName, I.Remark, I.Score FROM Course_e_EvaluationItem I ORDER BY I.Score, I.EvaluationItemCode;
END;;

-- 收藏课程：已收藏过时返回0并给出原有的收藏ID，否则返回1
CREATE PROCEDURE Pr_Course_r_Favorite_Insert(OUT favoriteID INT, IN UserID INT, IN ProductPriceID INT, IN ProductName VARCHAR(200),
  OUT ReturnValue INT)
BEGIN
  CALL Pr_EC_Course_r_Favorite_Insert(favoriteID, UserID, ProductPriceID, ProductName, NULL, NULL, ReturnValue);
END;;

CREATE PROCEDURE Pr_EC_Course_r_Favorite_Insert(OUT favoriteID INT, IN UserID INT, IN ProductPriceID INT, IN ProductName VARCHAR(200),
  IN ProductImgURL VARCHAR(500), IN ProductMainTypeID VARCHAR(10), OUT ReturnValue INT)
BEGIN
  SET favoriteID = (SELECT F.FavoriteID FROM Course_r_Favorite F WHERE F.UserID = UserID AND F.ProductPriceID = ProductPriceID);
  IF favoriteID IS NULL THEN
    INSERT INTO Course_r_Favorite (UserID, ProductPriceID, ProductName, ProductImgURL, ProductMainTypeID, CreateTime)
    VALUES (UserID, ProductPriceID, ProductName, ProductImgURL, ProductMainTypeID, NOW());
    SET favoriteID = LAST_INSERT_ID(), ReturnValue = 1;
  ELSE
    SET ReturnValue = 0;
  END IF;
END;;

CREATE PROCEDURE Pr_Course_r_Favorite_GetMyFavorites(IN UserID INT)
BEGIN
  SELECT F.FavoriteID, F.UserID, F.ProductPriceID, F.ProductName, F.ProductImgURL, F.ProductMainTypeID, F.CreateTime
  FROM Course_r_Favorite F WHERE F.UserID = UserID ORDER BY F.CreateTime DESC, F.FavoriteID DESC;
END;;

CREATE PROCEDURE Pr_Course_r_Favorite_Delete(IN favoriteID INT)
BEGIN
  DELETE FROM Course_r_Favorite WHERE Course_r_Favorite.FavoriteID = favoriteID;
END;;

CREATE PROCEDURE Pr_Course_r_Favorite_GetMyFavoritesNum(IN UserID INT)
BEGIN
  SELECT COUNT(*) AS FavoriteNum FROM Course_r_Favorite F WHERE F.UserID = UserID;
END;;

-- 评价最高的课程：院校开课的课程按平均评分（未被审核为不通过的评价）从高到低，前top门；第一列为课程ID
CREATE PROCEDURE Pr_Googs_CourseEvaluation(IN universityCode VARCHAR(5), IN top INT)
BEGIN
  SELECT C.CourseID, C.CourseName, COUNT(E.EvaluationID) AS EvaluationCount,
    CAST(IFNULL(AVG(CAST(E.EvaluationItemCode AS DECIMAL(9,2))), 0) AS DECIMAL(9,1)) AS AverageScore
  FROM tb_e_Course C LEFT JOIN Course_r_Evaluation E ON E.CourseID = C.CourseID AND E.Status <> -1
  WHERE C.UniversityCode = universityCode AND C.Status = '1'
  GROUP BY C.CourseID, C.CourseName
  ORDER BY AverageScore DESC, EvaluationCount DESC, C.CourseID
  LIMIT top;
END;;

-- 点击最多的课程：院校开课的课程按课件浏览次数从多到少，前top门；CourseIDs为可选的课程（逗号分隔，"0"为不限）；
-- 第一列为课程ID
CREATE PROCEDURE Pr_Googs_CourseWareList(IN universityCode VARCHAR(5), IN top INT, IN CourseIDs VARCHAR(8000))
BEGIN
  SELECT C.CourseID, C.CourseName, (SELECT COUNT(*) FROM rs_e_CourseWareViewLog V WHERE V.CourseID = C.CourseID) AS ClickCount
  FROM tb_e_Course C
  WHERE C.UniversityCode = universityCode AND C.Status = '1'
    AND (IFNULL(CourseIDs, '0') IN ('', '0') OR FIND_IN_SET(C.CourseID, REPLACE(CourseIDs, ' ', '')) > 0)
  ORDER BY ClickCount DESC, C.CourseID
  LIMIT top;
END;;

-- 精选课程：院校开课的课程按选课人数从多到少，前top门；第一列为课程ID
CREATE PROCEDURE Pr_Googs_SelectCourse(IN universityCode VARCHAR(5), IN top INT)
BEGIN
  SELECT C.CourseID, C.CourseName, (SELECT COUNT(*) FROM StudentCourse SC WHERE SC.CourseID = C.CourseID) AS StudentCount
  FROM tb_e_Course C
  WHERE C.UniversityCode = universityCode AND C.Status = '1'
  ORDER BY StudentCount DESC, C.CourseID
  LIMIT top;
END;;

DELIMITER ;
