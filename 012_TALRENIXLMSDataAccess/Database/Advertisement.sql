-- Procedures of 012_TALRENIXLMSDataAccess/src/SQLServer/Advertisement: the video advertisements
-- that play with a courseware's copy for a terminal (CourseWare's tables).

DELIMITER ;;

-- 课件终端（rs_r_CoursewareTerminal）播放时的广告：课件所发布课程为该终端设的广告，某个播放点没有时用
-- 该终端的默认广告
CREATE PROCEDURE Pr_rs_e_CourseWareGetADbyCoursewareTerminalID(IN CoursewareTerminalID INT)
BEGIN
  SELECT A.PlaypointCode, PP.PlaypointName, A.FlyWordLocation, V.VideoAdsID, V.VideoAdsTile, V.VideoAdsContent, V.AdsLink, V.VideoAdsType,
    A.CourseID, T.TerminalTypeCode, T.CoursewareID
  FROM rs_r_CoursewareTerminal T
    INNER JOIN rs_r_CoursewarePromulgate P ON P.CoursewareID = T.CoursewareID
    INNER JOIN rs_r_CourseWareAd A ON A.CourseID = P.CourseID AND A.TerminalTypeCode = T.TerminalTypeCode AND A.Status = 1
    INNER JOIN rs_e_VideoAds V ON V.VideoAdsID = A.VideoAdsID
    LEFT JOIN rs_e_PlayPoint PP ON PP.PlaypointCode = A.PlaypointCode
  WHERE T.CoursewareTerminalID = CoursewareTerminalID
  UNION ALL
  SELECT D.PlaypointCode, PP.PlaypointName, D.FlyWordLocation, V.VideoAdsID, V.VideoAdsTile, V.VideoAdsContent, V.AdsLink, V.VideoAdsType,
    0, T.TerminalTypeCode, T.CoursewareID
  FROM rs_r_CoursewareTerminal T
    INNER JOIN rs_r_DefaultAds D ON D.TerminalTypeCode = T.TerminalTypeCode
    INNER JOIN rs_e_VideoAds V ON V.VideoAdsID = D.VideoAdsID
    LEFT JOIN rs_e_PlayPoint PP ON PP.PlaypointCode = D.PlaypointCode
  WHERE T.CoursewareTerminalID = CoursewareTerminalID
    AND NOT EXISTS (SELECT 1 FROM rs_r_CoursewarePromulgate P
                      INNER JOIN rs_r_CourseWareAd A ON A.CourseID = P.CourseID AND A.TerminalTypeCode = T.TerminalTypeCode AND A.Status = 1
                    WHERE P.CoursewareID = T.CoursewareID AND A.PlaypointCode = D.PlaypointCode)
  ORDER BY PlaypointCode;
END;;

DELIMITER ;
