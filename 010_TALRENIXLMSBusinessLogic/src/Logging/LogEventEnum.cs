namespace TALRENIX.LMS.BusinessLogic.Logging
{
    /// <summary>
    /// 日志事件
    /// </summary>
    public enum LogEventEnum
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        Login = 101,
        /// <summary>
        /// 用户注销
        /// </summary>
        Logout = 102,
        /// <summary>
        /// 后台管理登录
        /// </summary>
        AdminLogin = 103,
        /// <summary>
        /// 后台管理退出
        /// </summary>
        AdminLogout = 104,
        /// <summary>
        /// 学员档案-删除
        /// </summary>
        StudentBaseInfoRemove = 111,
        /// <summary>
        /// 学员档案-添加
        /// </summary>
        StudentBaseInfoAdd = 112,
        /// <summary>
        /// 学员档案-保存
        /// </summary>
        StudentBaseInfoSave = 113,
        /// <summary>
        /// 学员注册
        /// </summary>
        StudentRegister = 114,
        /// <summary>
        /// 用户修改密码
        /// </summary>
        UserChangePassword = 115,
        /// <summary>
        /// 通过查询引擎登录平台
        /// </summary>
        UserAuthenticateEngExamTrain = 116,
        /// <summary>
        /// 外部系统登录平台
        /// </summary>
        UserAuthenticatexinan = 117,
        /// <summary>
        /// 学员课程点击-删除
        /// </summary>
        StudentCourseClickRemove = 201,
        /// <summary>
        /// 学员课程点击-添加
        /// </summary>
        StudentCourseClickAdd = 202,
        /// <summary>
        /// 学员课程点击-保存
        /// </summary>
        StudentCourseClickSave = 203,
        /// <summary>
        /// 信息表-删除
        /// </summary>
        Tb_e_InfoRemove = 301,
        /// <summary>
        /// 信息表-添加
        /// </summary>
        Tb_e_InfoAdd = 302,
        /// <summary>
        /// 信息表-保存
        /// </summary>
        Tb_e_InfoSave = 303,
        /// <summary>
        /// 文章栏目-删除
        /// </summary>
        Tb_e_ArticleColumnsRemove = 304,
        /// <summary>
        /// 文章栏目-添加
        /// </summary>
        Tb_e_ArticleColumnsAdd = 305,
        /// <summary>
        /// 文章栏目-保存
        /// </summary>
        Tb_e_ArticleColumnsSave = 306,
        /// <summary>
        /// 文章评论项-删除
        /// </summary>
        Tb_e_CommentItemRemove = 307,
        /// <summary>
        /// 文章评论项-添加
        /// </summary>
        Tb_e_CommentItemAdd = 308,
        /// <summary>
        /// 文章评论项-保存
        /// </summary>
        Tb_e_CommentItemSave = 309,
        /// <summary>
        /// 文章评论-删除
        /// </summary>
        Tb_e_CommentsRemove = 310,
        /// <summary>
        /// 文章评论-添加
        /// </summary>
        Tb_e_CommentsAdd = 311,
        /// <summary>
        /// 文章评论-保存
        /// </summary>
        Tb_e_CommentsSave = 312,
        /// <summary>
        /// 信息级别-删除
        /// </summary>
        Tb_e_InfoLevelRemove = 313,
        /// <summary>
        /// 信息级别-添加
        /// </summary>
        Tb_e_InfoLevelAdd = 314,
        /// <summary>
        /// 信息级别-保存
        /// </summary>
        Tb_e_InfoLevelSave = 315,
        /// <summary>
        /// 文章评论项设置-删除
        /// </summary>
        Tb_r_ArticleCommentItemRemove = 316,
        /// <summary>
        /// 文章评论项设置-添加
        /// </summary>
        Tb_r_ArticleCommentItemAdd = 317,
        /// <summary>
        /// 文章评论项设置-保存
        /// </summary>
        Tb_r_ArticleCommentItemSave = 318,
        /// <summary>
        /// 信息点击记录-删除
        /// </summary>
        Tb_r_InfoClickRecordRemove = 319,
        /// <summary>
        /// 信息点击记录-添加
        /// </summary>
        Tb_r_InfoClickRecordAdd = 320,
        /// <summary>
        /// 信息点击记录-保存
        /// </summary>
        Tb_r_InfoClickRecordSave = 321,
        /// <summary>
        /// 信息发送对象-删除
        /// </summary>
        Tb_r_SendObjectRemove = 322,
        /// <summary>
        /// 信息发送对象-添加
        /// </summary>
        Tb_r_SendObjectAdd = 323,
        /// <summary>
        /// 信息发送对象-保存
        /// </summary>
        Tb_r_SendObjectSave = 324,
        /// <summary>
        /// 信息反馈-删除
        /// </summary>
        Tb_r_InfoFeedBackRemove = 325,
        /// <summary>
        /// 信息反馈-添加
        /// </summary>
        Tb_r_InfoFeedBackAdd = 326,
        /// <summary>
        /// 信息反馈-保存
        /// </summary>
        Tb_r_InfoFeedBackSave = 327,
        /// <summary>
        /// 作业状态-删除
        /// </summary>
        Tb_b_JobStatusRemove = 401,
        /// <summary>
        /// 作业状态-添加
        /// </summary>
        Tb_b_JobStatusAdd = 402,
        /// <summary>
        /// 作业状态-保存
        /// </summary>
        Tb_b_JobStatusSave = 403,
        /// <summary>
        /// 成绩类型-删除
        /// </summary>
        Tb_b_ScoreTypeRemove = 404,
        /// <summary>
        /// 成绩类型-添加
        /// </summary>
        Tb_b_ScoreTypeAdd = 405,
        /// <summary>
        /// 成绩类型-保存
        /// </summary>
        Tb_b_ScoreTypeSave = 406,
        /// <summary>
        /// 作业表-删除
        /// </summary>
        Tb_e_OffLineJobRemove = 407,
        /// <summary>
        /// 作业表-添加
        /// </summary>
        Tb_e_OffLineJobAdd = 408,
        /// <summary>
        /// 作业表-保存
        /// </summary>
        Tb_e_OffLineJobSave = 409,
        /// <summary>
        /// 作业下发对象-删除
        /// </summary>
        Tb_r_OfflineMessageRemove = 410,
        /// <summary>
        /// 作业下发对象-添加
        /// </summary>
        Tb_r_OfflineMessageAdd = 411,
        /// <summary>
        /// 作业下发对象-保存
        /// </summary>
        Tb_r_OfflineMessageSave = 412,
        /// <summary>
        /// 学员作业记录-删除
        /// </summary>
        Tb_r_StudentJobRecordRemove = 413,
        /// <summary>
        /// 学员作业记录-任务下载
        /// </summary>
        Tb_r_StudentJobRecordDownload = 414,
        /// <summary>
        /// 学员作业记录-任务提交
        /// </summary>
        Tb_r_StudentJobRecordSubmit = 415,
        /// <summary>
        /// 学员作业记录-智能批阅成绩
        /// </summary>
        Tb_r_StudentJobRecordMark = 416,
        /// <summary>
        /// 学员作业记录-智能批阅批量成绩
        /// </summary>
        Tb_r_StudentJobRecordBatchMark = 417,
        /// <summary>
        /// 作业批量设置开启状态
        /// </summary>
        Tb_e_OffLineJob_OpenStateBatch = 418,
        /// <summary>
        /// 作业批量设置关闭状态
        /// </summary>
        Tb_e_OffLineJob_CloseStateBatch = 419,
        /// <summary>
        /// 作业批量设置发布时间
        /// </summary>
        Tb_e_OffLineJobModBeginTimeBatch = 420,
        /// <summary>
        /// 作业批量设置截止日期
        /// </summary>
        Tb_e_OffLineJobModEndTimeBatch = 421,
        /// <summary>
        /// 答疑类型-删除
        /// </summary>
        Tb_b_ChatTypeRemove = 501,
        /// <summary>
        /// 答疑类型-添加
        /// </summary>
        Tb_b_ChatTypeAdd = 502,
        /// <summary>
        /// 答疑类型-保存
        /// </summary>
        Tb_b_ChatTypeSave = 503,
        /// <summary>
        /// 答疑计划-删除
        /// </summary>
        Tb_e_ChatPlanRemove = 504,
        /// <summary>
        /// 答疑计划-添加
        /// </summary>
        Tb_e_ChatPlanAdd = 505,
        /// <summary>
        /// 答疑计划-保存
        /// </summary>
        Tb_e_ChatPlanSave = 506,
        /// <summary>
        /// 答疑房间-删除
        /// </summary>
        Tb_e_ChatRoomRemove = 507,
        /// <summary>
        /// 答疑房间-添加
        /// </summary>
        Tb_e_ChatRoomAdd = 508,
        /// <summary>
        /// 答疑房间-保存
        /// </summary>
        Tb_e_ChatRoomSave = 509,
        /// <summary>
        /// 答疑课程-删除
        /// </summary>
        Tb_e_CourseRemove = 510,
        /// <summary>
        /// 答疑课程-添加
        /// </summary>
        Tb_e_CourseAdd = 511,
        /// <summary>
        /// 答疑课程-保存
        /// </summary>
        Tb_e_CourseSave = 512,
        /// <summary>
        /// 答疑用户信息-删除
        /// </summary>
        Tb_e_UserInfoRemove = 513,
        /// <summary>
        /// 答疑用户信息-添加
        /// </summary>
        Tb_e_UserInfoAdd = 514,
        /// <summary>
        /// 答疑用户信息-保存
        /// </summary>
        Tb_e_UserInfoSave = 515,
        /// <summary>
        /// 答疑预约-删除
        /// </summary>
        Tb_r_ChatBookingRemove = 516,
        /// <summary>
        /// 答疑预约-添加
        /// </summary>
        Tb_r_ChatBookingAdd = 517,
        /// <summary>
        /// 答疑预约-保存
        /// </summary>
        Tb_r_ChatBookingSave = 518,
        /// <summary>
        /// 聊天记录-删除
        /// </summary>
        Tb_r_ChatMessageRemove = 519,
        /// <summary>
        /// 聊天记录-添加
        /// </summary>
        Tb_r_ChatMessageAdd = 520,
        /// <summary>
        /// 聊天记录-保存
        /// </summary>
        Tb_r_ChatMessageSave = 521,
        /// <summary>
        /// 资源类型-删除
        /// </summary>
        Tb_b_ResourceTypeRemove = 601,
        /// <summary>
        /// 资源类型-添加
        /// </summary>
        Tb_b_ResourceTypeAdd = 602,
        /// <summary>
        /// 资源类型-保存
        /// </summary>
        Tb_b_ResourceTypeSave = 603,
        /// <summary>
        /// 标题类型-删除
        /// </summary>
        Tb_b_TitleTypeRemove = 604,
        /// <summary>
        /// 标题类型-添加
        /// </summary>
        Tb_b_TitleTypeAdd = 605,
        /// <summary>
        /// 标题类型-保存
        /// </summary>
        Tb_b_TitleTypeSave = 606,
        /// <summary>
        /// 模版栏位-删除
        /// </summary>
        Tb_e_ColumnRemove = 607,
        /// <summary>
        /// 模版栏位-添加
        /// </summary>
        Tb_e_ColumnAdd = 608,
        /// <summary>
        /// 模版栏位-保存
        /// </summary>
        Tb_e_ColumnSave = 609,
        /// <summary>
        /// 模版页眉-删除
        /// </summary>
        Tb_e_HeaderRemove = 610,
        /// <summary>
        /// 模版页眉-添加
        /// </summary>
        Tb_e_HeaderAdd = 611,
        /// <summary>
        /// 模版页眉-保存
        /// </summary>
        Tb_e_HeaderSave = 612,
        /// <summary>
        /// 选项-删除
        /// </summary>
        Tb_e_OptionRemove = 613,
        /// <summary>
        /// 选项-添加
        /// </summary>
        Tb_e_OptionAdd = 614,
        /// <summary>
        /// 选项-保存
        /// </summary>
        Tb_e_OptionSave = 615,
        /// <summary>
        /// 问卷-删除
        /// </summary>
        Tb_e_QueryRemove = 616,
        /// <summary>
        /// 问卷-添加
        /// </summary>
        Tb_e_QueryAdd = 617,
        /// <summary>
        /// 问卷-保存
        /// </summary>
        Tb_e_QuerySave = 618,
        /// <summary>
        /// 问卷题目-删除
        /// </summary>
        Tb_e_TitleRemove = 619,
        /// <summary>
        /// 问卷题目-添加
        /// </summary>
        Tb_e_TitleAdd = 620,
        /// <summary>
        /// 问卷题目-保存
        /// </summary>
        Tb_e_TitleSave = 621,
        /// <summary>
        /// 答题结果-删除
        /// </summary>
        Tb_r_AnswerResultRemove = 622,
        /// <summary>
        /// 答题结果-添加
        /// </summary>
        Tb_r_AnswerResultAdd = 623,
        /// <summary>
        /// 答题结果-保存
        /// </summary>
        Tb_r_AnswerResultSave = 624,
        /// <summary>
        /// 发布对象-删除
        /// </summary>
        Tb_r_QueryPublishObjectRemove = 625,
        /// <summary>
        /// 发布对象-添加
        /// </summary>
        Tb_r_QueryPublishObjectAdd = 626,
        /// <summary>
        /// 发布对象-保存
        /// </summary>
        Tb_r_QueryPublishObjectSave = 627,
        /// <summary>
        /// 问卷结果-删除
        /// </summary>
        Tb_r_QueryResultRemove = 628,
        /// <summary>
        /// 问卷结果-添加
        /// </summary>
        Tb_r_QueryResultAdd = 629,
        /// <summary>
        /// 问卷结果-保存
        /// </summary>
        Tb_r_QueryResultSave = 630,
        /// <summary>
        /// 评估批次-删除
        /// </summary>
        Tb_e_PtScoreBatchRemove = 701,
        /// <summary>
        /// 评估批次-添加
        /// </summary>
        Tb_e_PtScoreBatchAdd = 702,
        /// <summary>
        /// 评估批次-保存
        /// </summary>
        Tb_e_PtScoreBatchSave = 703,
        /// <summary>
        /// 评估批次-审核
        /// </summary>
        Tb_e_PtScoreBatchAudit = 704,
        /// <summary>
        /// 评估批次-导出社会综合考评成绩
        /// </summary>
        Tb_e_PtScoreBatchExport = 705,
        /// <summary>
        /// 评分细则-删除
        /// </summary>
        Tb_r_PtScoreDetailRateRemove = 706,
        /// <summary>
        /// 评分细则-添加
        /// </summary>
        Tb_r_PtScoreDetailRateAdd = 707,
        /// <summary>
        /// 评分细则-保存
        /// </summary>
        Tb_r_PtScoreDetailRateSave = 708,
        /// <summary>
        /// 评分细则-宏设置
        /// </summary>
        Tb_r_PtScoreDetailRateMacroSet = 709,
        /// <summary>
        /// 学员各项评估-删除
        /// </summary>
        Tb_r_PtStudentScoreDetailRemove = 710,
        /// <summary>
        /// 学员各项评估-添加
        /// </summary>
        Tb_r_PtStudentScoreDetailAdd = 711,
        /// <summary>
        /// 学员各项评估-保存
        /// </summary>
        Tb_r_PtStudentScoreDetailSave = 712,
        /// <summary>
        /// 社会综合考评任务处理-删除
        /// </summary>
        Tb_e_PtsComputeTaskRemove = 713,
        /// <summary>
        /// 社会综合考评任务处理-添加
        /// </summary>
        Tb_e_PtsComputeTaskAdd = 714,
        /// <summary>
        /// 社会综合考评任务处理-保存
        /// </summary>
        Tb_e_PtsComputeTaskSave = 715,
        /// <summary>
        /// 报表资源列表-删除
        /// </summary>
        ReportResourceListRemove = 801,
        /// <summary>
        /// 报表资源列表-添加
        /// </summary>
        ReportResourceListAdd = 802,
        /// <summary>
        /// 报表资源列表-保存
        /// </summary>
        ReportResourceListSave = 803,
        /// <summary>
        /// 报表顶级列表-删除
        /// </summary>
        ReportRootListRemove = 804,
        /// <summary>
        /// 报表顶级列表-添加
        /// </summary>
        ReportRootListAdd = 805,
        /// <summary>
        /// 报表顶级列表-保存
        /// </summary>
        ReportRootListSave = 806,
        /// <summary>
        /// 报表权限设置-删除
        /// </summary>
        ReportForUserRolesRemove = 807,
        /// <summary>
        /// 报表权限设置-添加
        /// </summary>
        ReportForUserRolesAdd = 808,
        /// <summary>
        /// 报表权限设置-保存
        /// </summary>
        ReportForUserRolesSave = 809,
        /// <summary>
        /// 课件-例外课件
        /// </summary>
        Coursewarezj = 901,
        /// <summary>
        /// 课件-删除
        /// </summary>
        Rs_e_CoursewareRemove = 1001,
        /// <summary>
        /// 课件-添加
        /// </summary>
        Rs_e_CoursewareAdd = 1002,
        /// <summary>
        /// 课件-保存
        /// </summary>
        Rs_e_CoursewareSave = 1003,
        /// <summary>
        /// 课件扩展-删除
        /// </summary>
        Rs_e_CoursewareExpandInfoRemove = 1004,
        /// <summary>
        /// 课件扩展-添加
        /// </summary>
        Rs_e_CoursewareExpandInfoAdd = 1005,
        /// <summary>
        /// 课件扩展-保存
        /// </summary>
        Rs_e_CoursewareExpandInfoSave = 1006,
        /// <summary>
        /// 课件点击日志-删除
        /// </summary>
        Rs_e_CourseWareViewLogRemove = 1007,
        /// <summary>
        /// 课件点击日志-添加
        /// </summary>
        Rs_e_CourseWareViewLogAdd = 1008,
        /// <summary>
        /// 课件点击日志-保存
        /// </summary>
        Rs_e_CourseWareViewLogSave = 1009,
        /// <summary>
        /// 课件版权信息-删除
        /// </summary>
        Rs_e_CwCopyrightInfoRemove = 1010,
        /// <summary>
        /// 课件版权信息-添加
        /// </summary>
        Rs_e_CwCopyrightInfoAdd = 1011,
        /// <summary>
        /// 课件版权信息-保存
        /// </summary>
        Rs_e_CwCopyrightInfoSave = 1012,
        /// <summary>
        /// 课件扩展附件-删除
        /// </summary>
        Rs_e_CwShowRemove = 1013,
        /// <summary>
        /// 课件扩展附件-添加
        /// </summary>
        Rs_e_CwShowAdd = 1014,
        /// <summary>
        /// 课件扩展附件-保存
        /// </summary>
        Rs_e_CwShowSave = 1015,
        /// <summary>
        /// 课件下发-删除
        /// </summary>
        Rs_r_CoursewarePromulgateRemove = 1016,
        /// <summary>
        /// 课件下发-添加
        /// </summary>
        Rs_r_CoursewarePromulgateAdd = 1017,
        /// <summary>
        /// 课件下发-保存
        /// </summary>
        Rs_r_CoursewarePromulgateSave = 1018,
        /// <summary>
        /// 课件角色关系-删除
        /// </summary>
        Rs_r_CoursewareRoleRemove = 1019,
        /// <summary>
        /// 课件角色关系-添加
        /// </summary>
        Rs_r_CoursewareRoleAdd = 1020,
        /// <summary>
        /// 课件角色关系-保存
        /// </summary>
        Rs_r_CoursewareRoleSave = 1021,
        /// <summary>
        /// 操作记录-删除
        /// </summary>
        OperatingRecordsRemove = 1050,
        /// <summary>
        /// 操作记录-添加
        /// </summary>
        OperatingRecordsAdd = 1051,
        /// <summary>
        /// 操作记录-保存
        /// </summary>
        OperatingRecordsSave = 1052,
        /// <summary>
        /// 习题表-删除
        /// </summary>
        Online_e_ExerciseRemove = 1060,
        /// <summary>
        /// 习题表-添加
        /// </summary>
        Online_e_ExerciseAdd = 1061,
        /// <summary>
        /// 习题表-保存
        /// </summary>
        Online_e_ExerciseSave = 1062,
        /// <summary>
        /// 测试卷表-删除
        /// </summary>
        Online_e_TestPaperRemove = 1063,
        /// <summary>
        /// 测试卷表-添加
        /// </summary>
        Online_e_TestPaperAdd = 1064,
        /// <summary>
        /// 测试卷表-保存
        /// </summary>
        Online_e_TestPaperSave = 1065,
        /// <summary>
        /// 课程批次习题关系表-删除
        /// </summary>
        Online_r_BatchCourseExerciseRemove = 1066,
        /// <summary>
        /// 课程批次习题关系表-添加
        /// </summary>
        Online_r_BatchCourseExerciseAdd = 1067,
        /// <summary>
        /// 课程批次习题关系表-保存
        /// </summary>
        Online_r_BatchCourseExerciseSave = 1068,
        /// <summary>
        /// 课程习题关系表-删除
        /// </summary>
        Online_r_CourseExerciseRemove = 1069,
        /// <summary>
        /// 课程习题关系表-添加
        /// </summary>
        Online_r_CourseExerciseAdd = 1070,
        /// <summary>
        /// 课程习题关系表-保存
        /// </summary>
        Online_r_CourseExerciseSave = 1071,
        /// <summary>
        /// 习题测试卷关系表-删除
        /// </summary>
        Online_r_ExerciseTestPaperRemove = 1072,
        /// <summary>
        /// 习题测试卷关系表-添加
        /// </summary>
        Online_r_ExerciseTestPaperAdd = 1073,
        /// <summary>
        /// 习题测试卷关系表-保存
        /// </summary>
        Online_r_ExerciseTestPaperSave = 1074,
        /// <summary>
        /// 作业报告表-删除
        /// </summary>
        Online_r_HomeworkRemove = 1075,
        /// <summary>
        /// 作业报告表-添加
        /// </summary>
        Online_r_HomeworkAdd = 1076,
        /// <summary>
        /// 作业报告表-保存
        /// </summary>
        Online_r_HomeworkSave = 1077,
        /// <summary>
        /// 在线作业批量设置开启状态
        /// </summary>
        OnlineJob_OpenStateBatch = 1078,
        /// <summary>
        /// 在线作业批量设置关闭状态
        /// </summary>
        OnlineJob_CloseStateBatch = 1079,
        /// <summary>
        /// 在线作业批量设置发布时间
        /// </summary>
        OnlineJob_ModBeginTimeBatch = 1080,
        /// <summary>
        /// 在线作业批量设置截止日期
        /// </summary>
        OnlineJob_ModEndTimeBatch = 1081,
        /// <summary>
        /// 图文咨询-添加
        /// </summary>
        PostAdd = 2001,
        /// <summary>
        /// 图文咨询-保存
        /// </summary>
        PostSave = 2002,
        /// <summary>
        /// 图文咨询-删除
        /// </summary>
        PostRemove = 2003,
        /// <summary>
        /// 积分商城-积分兑换-添加
        /// </summary>
        Mall_e_PointItemAdd = 2011,
        /// <summary>
        /// 积分商城-积分兑换-保存
        /// </summary>
        Mall_e_PointItemSave = 2012,
        /// <summary>
        /// 积分商城-积分兑换-删除
        /// </summary>
        Mall_e_PointItemRemove = 2013,
        /// <summary>
        /// 积分商城-积分规则-添加
        /// </summary>
        Mall_e_PointsRuleAdd = 2021,
        /// <summary>
        /// 积分商城-积分规则-保存
        /// </summary>
        Mall_e_PointsRuleSave = 2022,
        /// <summary>
        /// 积分商城-积分规则-删除
        /// </summary>
        Mall_e_PointsRuleRemove = 2023,
        /// <summary>
        /// 学校学分换算-添加
        /// </summary>
        Mall_e_PointUnitAdd = 2031,
        /// <summary>
        /// 学校学分换算-保存
        /// </summary>
        Mall_e_PointUnitSave = 2032,
        /// <summary>
        /// 学校学分换算-删除
        /// </summary>
        Mall_e_PointUnitRemove = 2033,
        /// <summary>
        /// 积分商城-规则条件-添加
        /// </summary>
        Mall_r_PointsRuleDetailAdd = 2041,
        /// <summary>
        /// 积分商城-规则条件-保存
        /// </summary>
        Mall_r_PointsRuleDetailSave = 2042,
        /// <summary>
        /// 积分商城-规则条件-删除
        /// </summary>
        Mall_r_PointsRuleDetailRemove = 2043,
        /// <summary>
        /// 好友列表-删除
        /// </summary>
        FriendsRemove = 2101,
        /// <summary>
        /// 好友列表-添加
        /// </summary>
        FriendsAdd = 2102,
        /// <summary>
        /// 好友列表-保存
        /// </summary>
        FriendsSave = 2103,
        /// <summary>
        /// 好友组列表-删除
        /// </summary>
        FriendsGroupRemove = 2104,
        /// <summary>
        /// 好友组列表-添加
        /// </summary>
        FriendsGroupAdd = 2105,
        /// <summary>
        /// 好友组列表-保存
        /// </summary>
        FriendsGroupSave = 2106,
        /// <summary>
        /// 关注列表-删除
        /// </summary>
        GroupRemove = 2107,
        /// <summary>
        /// 关注列表-添加
        /// </summary>
        GroupAdd = 2108,
        /// <summary>
        /// 关注列表-保存
        /// </summary>
        GroupSave = 2109,
        /// <summary>
        /// 互动记录表-删除
        /// </summary>
        GroupChatRemove = 2110,
        /// <summary>
        /// 互动记录表-添加
        /// </summary>
        GroupChatAdd = 2111,
        /// <summary>
        /// 互动记录表-保存
        /// </summary>
        GroupChatSave = 2112,
        /// <summary>
        /// 互动组成员表-删除
        /// </summary>
        GroupMembersRemove = 2113,
        /// <summary>
        /// 互动组成员表-添加
        /// </summary>
        GroupMembersAdd = 2114,
        /// <summary>
        /// 互动组成员表-保存
        /// </summary>
        GroupMembersSave = 2115,
        /// <summary>
        /// 互动组类型表-删除
        /// </summary>
        GroupTypeRemove = 2116,
        /// <summary>
        /// 互动组类型表-添加
        /// </summary>
        GroupTypeAdd = 2117,
        /// <summary>
        /// 互动组类型表-保存
        /// </summary>
        GroupTypeSave = 2118,
        /// <summary>
        /// 互动订阅模板表-删除
        /// </summary>
        InteractiveTemplateRemove = 2119,
        /// <summary>
        /// 互动订阅模板表-添加
        /// </summary>
        InteractiveTemplateAdd = 2120,
        /// <summary>
        /// 互动订阅模板表-保存
        /// </summary>
        InteractiveTemplateSave = 2121,
        /// <summary>
        /// 私信表-删除
        /// </summary>
        MessageRemove = 2122,
        /// <summary>
        /// 私信表-添加
        /// </summary>
        MessageAdd = 2123,
        /// <summary>
        /// 私信表-保存
        /// </summary>
        MessageSave = 2124,
        /// <summary>
        /// 私信状态表-删除
        /// </summary>
        MessageStatusRemove = 2125,
        /// <summary>
        /// 私信状态表-添加
        /// </summary>
        MessageStatusAdd = 2126,
        /// <summary>
        /// 私信状态表-保存
        /// </summary>
        MessageStatusSave = 2127,
        /// <summary>
        /// 权限类型表-删除
        /// </summary>
        PrivacyTypeRemove = 2128,
        /// <summary>
        /// 权限类型表-添加
        /// </summary>
        PrivacyTypeAdd = 2129,
        /// <summary>
        /// 权限类型表-保存
        /// </summary>
        PrivacyTypeSave = 2130,
        /// <summary>
        /// 用户信息表-删除
        /// </summary>
        UserInfoRemove = 2131,
        /// <summary>
        /// 用户信息表-添加
        /// </summary>
        UserInfoAdd = 2132,
        /// <summary>
        /// 用户信息表-保存
        /// </summary>
        UserInfoSave = 2133,
        /// <summary>
        /// 用户互动表-删除
        /// </summary>
        UserInteractiveRemove = 2134,
        /// <summary>
        /// 用户互动表-添加
        /// </summary>
        UserInteractiveAdd = 2135,
        /// <summary>
        /// 用户互动表-保存
        /// </summary>
        UserInteractiveSave = 2136,
        /// <summary>
        /// 用户微博表-删除
        /// </summary>
        UserMicroBlogRemove = 2137,
        /// <summary>
        /// 用户微博表-添加
        /// </summary>
        UserMicroBlogAdd = 2138,
        /// <summary>
        /// 用户微博表-保存
        /// </summary>
        UserMicroBlogSave = 2139,
        /// <summary>
        /// 用户权限表-删除
        /// </summary>
        UserPrivacyRemove = 2140,
        /// <summary>
        /// 用户权限表-添加
        /// </summary>
        UserPrivacyAdd = 2141,
        /// <summary>
        /// 用户权限表-保存
        /// </summary>
        UserPrivacySave = 2142,
        /// <summary>
        /// 用户签名表-删除
        /// </summary>
        UserSignatureRemove = 2143,
        /// <summary>
        /// 用户签名表-添加
        /// </summary>
        UserSignatureAdd = 2144,
        /// <summary>
        /// 用户签名表-保存
        /// </summary>
        UserSignatureSave = 2145,
        /// <summary>
        /// 题库表-删除
        /// </summary>
        Rs_e_QuestionRemove = 3001,
        /// <summary>
        /// 题库表-添加
        /// </summary>
        Rs_e_QuestionAdd = 3002,
        /// <summary>
        /// 题库表-保存
        /// </summary>
        Rs_e_QuestionSave = 3003,
        /// <summary>
        /// 作品录音表-删除
        /// </summary>
        Jallanor_UserWorksRemove = 4001,
        /// <summary>
        /// 作品录音表-添加
        /// </summary>
        Jallanor_UserWorksAdd = 4002,
        /// <summary>
        /// 作品录音表-保存
        /// </summary>
        Jallanor_UserWorksSave = 4003,
        /// <summary>
        /// 交换资源-删除
        /// </summary>
        Ex_e_ResourceRemove = 5001,
        /// <summary>
        /// 交换资源-添加
        /// </summary>
        Ex_e_ResourceAdd = 5002,
        /// <summary>
        /// 交换资源-保存
        /// </summary>
        Ex_e_ResourceSave = 5003,
        /// <summary>
        /// 交换统计-删除
        /// </summary>
        Ex_r_ResourceExchangeRemove = 5004,
        /// <summary>
        /// 交换统计-添加
        /// </summary>
        Ex_r_ResourceExchangeAdd = 5005,
        /// <summary>
        /// 交换统计-保存
        /// </summary>
        Ex_r_ResourceExchangeSave = 5006,

        /// <summary>
        /// Modifying an info record's deadline is logged as 6000, not inside the 301–327 range the
        /// other Tb_e_Info events use, so any code that groups events by numeric range will not
        /// count it with them. Every member here has an explicit value, so reordering or inserting
        /// members never changes an existing number. Changing the number itself would change what
        /// any already-recorded code means. Values must stay unique: C# accepts two members with
        /// the same number, but then Enum.GetName and ToString may return either name for that
        /// value.
        /// </summary>
        Tb_e_Info_ModifyDeadline = 6000,
        /// <summary>
        /// Adding a user log entry is a single event at 6100. Unlike most tables above, it has no
        /// Remove or Save partner, so nothing sits at 6099 or 6101. Leaving the 6001–6099 gap free
        /// keeps room for more deadline-style events beside 6000. New members go after this one
        /// with a value above 6100, or into an unused gap, and should not reuse an existing number.
        /// </summary>
        Tb_e_UserLogAdd = 6100,
        /// <summary>
        /// 知识分享（云学课程跳转）
        /// </summary>
        知识分享 = 6200,
    }
}
