-- The training forum's own database (a small working replacement of its posts service, see
-- CyriFen.cs): the posts of the training classes' members, with the procedures that the service
-- calls, and a few posts of the seeded accounts.

-- A post opens a topic (ParentID NULL) or replies to one; IsBest marks a topic as a digest.
CREATE TABLE Post (
    PostID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ParentID INT NULL,
    UserName VARCHAR(50) NOT NULL,
    SpecialityID VARCHAR(20) NOT NULL,
    Quxian VARCHAR(50) NOT NULL,
    Title VARCHAR(200) NOT NULL,
    IsBest TINYINT(1) NOT NULL DEFAULT 0,
    PostTime DATETIME NOT NULL
);

DELIMITER //

-- The counts of the posts of a speciality (all when NULL) and of a district (all when NULL), one
-- row a group: by speciality (GroupBy 1), by district (2) or by member (3), each with its topics,
-- replies and digests.
CREATE PROCEDURE GetPostCounts(IN GroupBy INT, IN SpecialityID VARCHAR(20), IN Quxian VARCHAR(50))
BEGIN
    SELECT CASE GroupBy WHEN 1 THEN p.SpecialityID WHEN 2 THEN p.Quxian ELSE p.UserName END AS GroupKey,
           CAST(SUM(p.ParentID IS NULL) AS SIGNED) AS PostNum,
           CAST(SUM(p.ParentID IS NOT NULL) AS SIGNED) AS ReplyNum,
           CAST(SUM(p.IsBest) AS SIGNED) AS BestPostNum
    FROM Post p
    WHERE (SpecialityID IS NULL OR p.SpecialityID = SpecialityID) AND (Quxian IS NULL OR p.Quxian = Quxian)
    GROUP BY GroupKey
    ORDER BY GroupKey;
END //

DELIMITER ;

INSERT INTO Post (PostID, ParentID, UserName, SpecialityID, Quxian, Title, IsBest, PostTime) VALUES
    (1, NULL, 'student', '1', '武昌区', '函数的奇偶性怎么判断', 1, '2024-03-04 09:00:00'),
    (2, 1, 'teacher', '1', '武昌区', '看 f(-x) 与 f(x) 的关系', 0, '2024-03-04 10:00:00'),
    (3, 1, 'student', '1', '武昌区', '明白了，谢谢', 0, '2024-03-04 11:00:00'),
    (4, NULL, 'student', '1', '武昌区', '极限的定义', 0, '2024-03-05 09:00:00'),
    (5, NULL, 'admin', '1', '洪山区', '本周学习安排', 1, '2024-03-05 12:00:00'),
    (6, NULL, 'teacher', '2', '洪山区', '导数的几何意义', 0, '2024-03-06 09:00:00');
