/*
 * Hands out integer IDs under descriptive property names, choosing between two fixed sets of
 * numbers by one configuration switch. Each instance reads the ShowColumn app setting once, when
 * it is constructed, into showFlag. Every property then returns its R-named field when that flag
 * is true and its T-named field when it is false, and getCataLogID applies the same switch to a
 * channel-and-type lookup. No member changes state after construction, so an instance gives the
 * same answers for its whole life. A change to ShowColumn only shows up in instances created
 * afterwards. Callers need no call order beyond constructing the object.
 */
using System;
using System.Configuration;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <summary>
    /// There is no explicit constructor, so the field initializers run on every new Column(), and
    /// each one costs an app-settings lookup and a parse. The IDs are ordinary private fields
    /// rather than constants, but they have no setters and nothing in the class writes them, so
    /// they keep their initial values.
    /// </summary>
    public class Column
    {

        

        /// <summary>
        /// Set when the instance is built. Convert.ToBoolean accepts "true" or "false" in any
        /// letter case, with surrounding white space ignored; any other text throws
        /// FormatException. If the ShowColumn key is missing, AppSettings yields null and ToString
        /// throws NullReferenceException. In either case construction fails and no Column is
        /// produced. Example: ShowColumn=" True " makes showFlag true, and GroupTrain_Bulletin then
        /// returns 146.
        /// </summary>
        private bool showFlag = Convert.ToBoolean(ConfigurationManager.AppSettings["ShowColumn"].ToString());
        #region 学员风采  350
        /// <summary>
        /// To add a slot, follow the same shape: two private int fields and a get-only property
        /// that tests showFlag. Nothing else in the class enumerates these fields, so no other list
        /// needs updating.
        /// </summary>
        private int groupTrain_TBulletin = 351; //公告通知
        private int groupTrain_RBulletin = 146;
        /// <summary>
        /// Gives 146 when showFlag is true and 351 when it is false.
        /// </summary>
        public int GroupTrain_Bulletin
        {
            get
            {
                // Tests the cached flag rather than re-reading configuration, so each get is a
                // plain field read with no I/O and cannot throw.
                if (showFlag)
                {
                    return groupTrain_RBulletin;
                }
                else
                {
                    return groupTrain_TBulletin;
                }
            }
        }


        private int groupTrain_TFaq = 360;//常见问题
        private int groupTrain_RFaq = 149;
        /// <summary>
        /// Gives 149 when showFlag is true and 360 when it is false.
        /// </summary>
        public int GroupTrain_Faq
        {
            get
            {
                if (showFlag)
                {
                    return groupTrain_RFaq;
                }
                else
                {
                    return groupTrain_TFaq;
                }
            }
        }

        private int groupTrain_TFocus = 359;//推荐学员
        private int groupTrain_RFocus = 148;
        /// <summary>
        /// Gives 148 when showFlag is true and 359 when it is false.
        /// </summary>
        public int GroupTrain_Focus
        {
            get
            {
                if (showFlag)
                {
                    return groupTrain_RFocus;
                }
                else
                {
                    return groupTrain_TFocus;
                }
            }
        }

        private int groupTrain_TAd = 400;//轮换广告
        private int groupTrain_RAd = 181;
        /// <summary>
        /// Gives 181 when showFlag is true and 400 when it is false.
        /// </summary>
        public int GroupTrain_AD
        {
            get
            {
                if (showFlag)
                {
                    return groupTrain_RAd;
                }
                else
                {
                    return groupTrain_TAd;
                }
            }
        }
        #endregion

        #region 培训项目 390

        private int trainProject_TStartClass = 426;//即将开班项目
        private int trainProject_RStartClass = 159;
        /// <summary>
        /// Gives 159 when showFlag is true and 426 when it is false.
        /// </summary>
        public int TrainProject_StartClass
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RStartClass;
                }
                else
                {
                    return trainProject_TStartClass;
                }
            }
        }

        private int trainProject_TFocus = 372;//推荐项目
        private int trainProject_RFocus = 160;
        /// <summary>
        /// Gives 160 when showFlag is true and 372 when it is false.
        /// </summary>
        public int TrainProject_Focus
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RFocus;
                }
                else
                {
                    return trainProject_TFocus;
                }
            }
        }

        private int trainProject_TInfo = 373;
        private int trainProject_RInfo = 161; //简介
        /// <summary>
        /// Gives 161 when showFlag is true and 373 when it is false.
        /// </summary>
        public int TrainProject_Info
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RInfo;
                }
                else
                {
                    return trainProject_TInfo;
                }
            }
        }

        private int trainProject_TFaq = 374;//常见问题
        private int trainProject_RFaq = 162;
        /// <summary>
        /// Gives 162 when showFlag is true and 374 when it is false.
        /// </summary>
        public int TrainProject_Faq
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RFaq;
                }
                else
                {
                    return trainProject_TFaq;
                }
            }
        }

        private int trainProject_TAd = 401;//轮换中间广告
        private int trainProject_RAd = 182;
        /// <summary>
        /// Gives 182 when showFlag is true and 401 when it is false.
        /// </summary>
        public int TrainProject_Ad
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RAd;
                }
                else
                {
                    return trainProject_TAd;
                }
            }
        }

        private int trainProject_TRAd = 419;//轮换右侧广告
        private int trainProject_RRAd = 200;
        /// <summary>
        /// Despite the R in its name, this property follows the same switch as the rest: 200 when
        /// showFlag is true and 419 when it is false.
        /// </summary>
        public int TrainProject_RAd
        {
            get
            {
                if (showFlag)
                {
                    return trainProject_RRAd;
                }
                else
                {
                    return trainProject_TRAd;
                }
            }
        }
        #endregion

        #region 培训中心 380
        private int trainCenter_TL1Ad = 402; //左侧广告1
        private int trainCenter_RL1Ad = 183;
        /// <summary>
        /// Gives 183 when showFlag is true and 402 when it is false.
        /// </summary>
        public int TrainCenter_L1Ad
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RL1Ad;
                }
                else
                {
                    return trainCenter_TL1Ad;
                }
            }
        }

        private int trainCenter_TL2Ad = 403;//左侧广告2
        private int trainCenter_RL2Ad = 184;
        /// <summary>
        /// Gives 184 when showFlag is true and 403 when it is false.
        /// </summary>
        public int TrainCenter_L2Ad
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RL2Ad;
                }
                else
                {
                    return trainCenter_TL2Ad;
                }
            }
        }

        private int trainCenter_TR1Ad = 404;//右侧广告1
        private int trainCenter_RR1Ad = 185;
        /// <summary>
        /// Gives 185 when showFlag is true and 404 when it is false.
        /// </summary>
        public int TrainCenter_R1Ad
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RR1Ad;
                }
                else
                {
                    return trainCenter_TR1Ad;
                }
            }
        }

        private int trainCenter_TR2Ad = 405;//右侧广告2
        private int trainCenter_RR2Ad = 186;
        /// <summary>
        /// Gives 186 when showFlag is true and 405 when it is false.
        /// </summary>
        public int TrainCenter_R2Ad
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RR2Ad;
                }
                else
                {
                    return trainCenter_TR2Ad;
                }
            }
        }

        private int trainCenter_TFocus = 375;//焦点图片
        private int trainCenter_RFocus = 163;

        /// <summary>
        /// Gives 163 when showFlag is true and 375 when it is false.
        /// </summary>
        public int TrainCenter_Focus
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RFocus;
                }
                else
                {
                    return trainCenter_TFocus;
                }
            }
        }

        private int trainCenter_TBulletin = 376;
        private int trainCenter_RBulletin = 164; //公告成規則
        /// <summary>
        /// Gives 164 when showFlag is true and 376 when it is false.
        /// </summary>
        public int TrainCenter_Bulletin
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RBulletin;
                }
                else
                {
                    return trainCenter_TBulletin;
                }
            }
        }

        private int trainCenter_TFaq = 377;//常见问题
        private int trainCenter_RFaq = 165;
        /// <summary>
        /// Gives 165 when showFlag is true and 377 when it is false.
        /// </summary>
        public int TrainCenter_Faq
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RFaq;
                }
                else
                {
                    return trainCenter_TFaq;
                }
            }
        }

        private int trainCenter_TPolicies = 378;//政策法规
        private int trainCenter_RPolicies = 166;
        /// <summary>
        /// Gives 166 when showFlag is true and 378 when it is false.
        /// </summary>
        public int TrainCenter_Policies
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RPolicies;
                }
                else
                {
                    return trainCenter_TPolicies;
                }
            }
        }

        private int trainCenter_TIndustryNews = 379;//业内动态
        private int trainCenter_RIndustryNews = 167;
        /// <summary>
        /// Gives 167 when showFlag is true and 379 when it is false.
        /// </summary>
        public int TrainCenter_IndustryNews
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RIndustryNews;
                }
                else
                {
                    return trainCenter_TIndustryNews;
                }
            }
        }

        private int trainCenter_TEmployment = 380;//就业创业
        private int trainCenter_REmployment = 168;
        /// <summary>
        /// Gives 168 when showFlag is true and 380 when it is false.
        /// </summary>
        public int TrainCenter_Employment
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_REmployment;
                }
                else
                {
                    return trainCenter_TEmployment;
                }
            }
        }

        private int trainCenter_TActivities = 394;//教学活动 
        private int trainCenter_RActivities = 179;
        /// <summary>
        /// Gives 179 when showFlag is true and 394 when it is false.
        /// </summary>
        public int TrainCenter_Activities
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RActivities;
                }
                else
                {
                    return trainCenter_TActivities;
                }
            }
        }

        private int trainCenter_TGraduation = 383;//学员成才案例
        private int trainCenter_RGraduation = 170;
        /// <summary>
        /// Gives 170 when showFlag is true and 383 when it is false.
        /// </summary>
        public int TrainCenter_Graduation
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RGraduation;
                }
                else
                {
                    return trainCenter_TGraduation;
                }
            }
        }

        private int trainCenter_TStudentStyle = 381;//学员风采
        private int trainCenter_RStudentStyle = 169;
        /// <summary>
        /// Gives 169 when showFlag is true and 381 when it is false.
        /// </summary>
        public int TrainCenter_StudentStyle
        {
            get
            {
                if (showFlag)
                {
                    return trainCenter_RStudentStyle;
                }
                else
                {
                    return trainCenter_TStudentStyle;
                }
            }
        }
        #endregion

        #region 学分银行 382

        private int creditBank_Tschool = 384; //推荐院校
        private int creditBank_Rschool = 171;
        /// <summary>
        /// Gives 171 when showFlag is true and 384 when it is false.
        /// </summary>
        public int CreditBank_School
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_Rschool;
                }
                else
                {
                    return creditBank_Tschool;
                }
            }
        }

        private int creditBank_TShowCourses = 385;//学分制优势展示
        private int creditBank_RShowCourses = 172;
        /// <summary>
        /// Gives 172 when showFlag is true and 385 when it is false.
        /// </summary>
        public int CreditBank_ShowCourses
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RShowCourses;
                }
                else
                {
                    return creditBank_TShowCourses;
                }
            }
        }

        private int creditBank_TImportantInfo = 386;//重要信息
        private int creditBank_RImportantInfo = 173;
        /// <summary>
        /// Gives 173 when showFlag is true and 386 when it is false.
        /// </summary>
        public int CreditBank_ImportantInfo
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RImportantInfo;
                }
                else
                {
                    return creditBank_TImportantInfo;
                }
            }
        }

        private int creditBank_TFaq = 387;//常见问题
        private int creditBank_RFaq = 174;
        /// <summary>
        /// Gives 174 when showFlag is true and 387 when it is false.
        /// </summary>
        public int CreditBank_Faq
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RFaq;
                }
                else
                {
                    return creditBank_TFaq;
                }
            }
        }

        private int creditBank_TBulletin = 388;//公告
        private int creditBank_RBulletin = 175;
        /// <summary>
        /// Gives 175 when showFlag is true and 388 when it is false.
        /// </summary>
        public int CreditBank_Bulletin
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RBulletin;
                }
                else
                {
                    return creditBank_TBulletin;
                }
            }
        }

        private int creditBank_THomeBannerAD = 417;//288News滚动图片
        private int creditBank_RHomeBannerAD = 198;
        /// <summary>
        /// Gives 198 when showFlag is true and 417 when it is false.
        /// </summary>
        public int CreditBank_HomeBannerAD
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RHomeBannerAD;
                }
                else
                {
                    return creditBank_THomeBannerAD;
                }
            }
        }

        private int creditBank_THomeRAD = 418;//288NEWS页面右侧产品
        private int creditBank_RHomeRAD = 199;//288NEWS页面右侧产品
        /// <summary>
        /// Gives 199 when showFlag is true and 418 when it is false.
        /// </summary>
        public int CreditBank_HomeRAD
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RHomeRAD;
                }
                else
                {
                    return creditBank_THomeRAD;
                }
            }
        }

        private int creditBank_TExamInfo = 391;//报考信息
        private int creditBank_RExamInfo = 176;
        /// <summary>
        /// Gives 176 when showFlag is true and 391 when it is false.
        /// </summary>
        public int CreditBank_ExamInfo
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RExamInfo;
                }
                else
                {
                    return creditBank_TExamInfo;
                }
            }
        }

        private int creditBank_TFocus = 392;//焦点图片
        private int creditBank_RFocus = 177;
        /// <summary>
        /// Gives 177 when showFlag is true and 392 when it is false.
        /// </summary>
        public int CreditBank_Focus
        {
            get
            {
                if (showFlag)
                {
                    return creditBank_RFocus;
                }
                else
                {
                    return creditBank_TFocus;
                }
            }
        }
        #endregion
        #region 首页 390
        private int home_TFocus = 317; //学分银行焦点图片
        private int home_RFocus = 112;
        /// <summary>
        /// Gives 112 when showFlag is true and 317 when it is false.
        /// </summary>
        public int Home_Focus
        {
            get
            {
                if (showFlag)
                {
                    return home_RFocus;
                }
                else
                {
                    return home_TFocus;
                }
            }
        }

        private int home_TExamInfo = 322; //报考信息
        private int home_RExamInfo = 117;
        /// <summary>
        /// Gives 117 when showFlag is true and 322 when it is false.
        /// </summary>
        public int Home_ExamInfo
        {
            get
            {
                if (showFlag)
                {
                    return home_RExamInfo;
                }
                else
                {
                    return home_TExamInfo;
                }
            }
        }

        private int home_TAuthInfo = 341; //学历文凭
        private int home_RAuthInfo = 136;
        /// <summary>
        /// Gives 136 when showFlag is true and 341 when it is false.
        /// </summary>
        public int Home_AuthInfo
        {
            get
            {
                if (showFlag)
                {
                    return home_RAuthInfo;
                }
                else
                {
                    return home_TAuthInfo;
                }
            }
        }

        private int home_TPolicies = 342; //政策法规
        private int home_RPolicies = 137;
        /// <summary>
        /// Gives 137 when showFlag is true and 342 when it is false.
        /// </summary>
        public int Home_Policies
        {
            get
            {
                if (showFlag)
                {
                    return home_RPolicies;
                }
                else
                {
                    return home_TPolicies;
                }
            }
        }

        private int home_TImportantFile = 343; //重要文件
        private int home_RImportantFile = 138;
        /// <summary>
        /// Gives 138 when showFlag is true and 343 when it is false.
        /// </summary>
        public int Home_ImportantFile
        {
            get
            {
                if (showFlag)
                {
                    return home_RImportantFile;
                }
                else
                {
                    return home_TImportantFile;
                }
            }
        }

        private int home_TLearnOrganization = 350; //学历教育频道
        private int home_RLearnOrganization = 145;
        /// <summary>
        /// Gives 145 when showFlag is true and 350 when it is false.
        /// </summary>
        public int Home_LearnOrganization
        {
            get
            {
                if (showFlag)
                {
                    return home_RLearnOrganization;
                }
                else
                {
                    return home_TLearnOrganization;
                }
            }
        }

        private int home_TSchool = 344; //推荐学校
        private int home_RSchool = 139;
        /// <summary>
        /// Gives 139 when showFlag is true and 344 when it is false.
        /// </summary>
        public int Home_School
        {
            get
            {
                if (showFlag)
                {
                    return home_RSchool;
                }
                else
                {
                    return home_TSchool;
                }
            }
        }

        private int home_TIndustry = 345; //热门学科--行业相关
        private int home_RIndustry = 140;
        /// <summary>
        /// Gives 140 when showFlag is true and 345 when it is false.
        /// </summary>
        public int Home_Industry
        {
            get
            {
                if (showFlag)
                {
                    return home_RIndustry;
                }
                else
                {
                    return home_TIndustry;
                }
            }
        }

        private int home_TIT = 346; //热门学科--IT专业
        private int home_RIT = 141;
        /// <summary>
        /// Gives 141 when showFlag is true and 346 when it is false.
        /// </summary>
        public int Home_IT
        {
            get
            {
                if (showFlag)
                {
                    return home_RIT;
                }
                else
                {
                    return home_TIT;
                }
            }
        }

        private int home_TForeignLanguage = 347; //热门学科--外语
        private int home_RForeignLanguage = 142;
        /// <summary>
        /// Gives 142 when showFlag is true and 347 when it is false.
        /// </summary>
        public int Home_ForeignLanguage
        {
            get
            {
                if (showFlag)
                {
                    return home_RForeignLanguage;
                }
                else
                {
                    return home_TForeignLanguage;
                }
            }
        }

        private int home_TManagement = 348; //热门学科--经济管理
        private int home_RManagement = 143;
        /// <summary>
        /// Gives 143 when showFlag is true and 348 when it is false.
        /// </summary>
        public int Home_Management
        {
            get
            {
                if (showFlag)
                {
                    return home_RManagement;
                }
                else
                {
                    return home_TManagement;
                }
            }
        }

        private int home_TOverseas = 349; //热门学科--出国留学
        private int home_ROverseas = 144;
        /// <summary>
        /// Gives 144 when showFlag is true and 349 when it is false.
        /// </summary>
        public int Home_Overseas
        {
            get
            {
                if (showFlag)
                {
                    return home_ROverseas;
                }
                else
                {
                    return home_TOverseas;
                }
            }
        }

        private int home_TBulletin = 321; //公告
        private int home_RBulletin = 116;
        /// <summary>
        /// Gives 116 when showFlag is true and 321 when it is false.
        /// </summary>
        public int Home_Bulletin
        {
            get
            {
                if (showFlag)
                {
                    return home_RBulletin;
                }
                else
                {
                    return home_TBulletin;
                }
            }
        }
        #endregion

        #region 学习超市310

        private int learnWeb_TAd = 320; //左侧广告
        private int learnWeb_RAd = 188;
        /// <summary>
        /// Gives 188 when showFlag is true and 320 when it is false.
        /// </summary>
        public int LearnWeb_Ad
        {
            get
            {
                if (showFlag)
                {
                    return learnWeb_RAd;
                }
                else
                {
                    return learnWeb_TAd;
                }
            }
        }
        #endregion

        #region 文章详情页 410
        private int article_TRAd1 = 412;//文章详情页广告1
        private int article_RRAd1 = 189;
        /// <summary>
        /// The R in the name does not pick the mode; this returns 189 when showFlag is true and 412
        /// when it is false.
        /// </summary>
        public int Article_RAd1
        {
            get
            {
                if (showFlag)
                {
                    return article_RRAd1;
                }
                else
                {
                    return article_TRAd1;
                }
            }
        }

        private int article_TRAd2 = 413;//文章详情页广告2
        private int article_RRAd2 = 190;
        /// <summary>
        /// Gives 190 when showFlag is true and 413 when it is false.
        /// </summary>
        public int Article_RAd2
        {
            get
            {
                if (showFlag)
                {
                    return article_RRAd2;
                }
                else
                {
                    return article_TRAd2;
                }
            }
        }

        private int article_TRAd3 = 414;//文章详情页广告3
        private int article_RRAd3 = 191;
        /// <summary>
        /// Gives 191 when showFlag is true and 414 when it is false.
        /// </summary>
        public int Article_RAd3
        {
            get
            {
                if (showFlag)
                {
                    return article_RRAd3;
                }
                else
                {
                    return article_TRAd3;
                }
            }
        }
        #endregion

        #region 学分商城 420
        private int channle_Tjifenhuanli = 9;
        private int channle_Rjifenhuanli = 21;
        /// <summary>
        /// Gives 21 when showFlag is true and 9 when it is false. Both values are channel numbers
        /// that getCataLogID handles in either mode, so passing this property there never lands on
        /// the default 0.
        /// </summary>
        public int Channle_jifenhuanli
        {
            get
            {
                if (showFlag)
                {
                    return channle_Rjifenhuanli;
                }
                else
                {
                    return channle_Tjifenhuanli;
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps a channel ID and a type string to an ID, using a different table for each showFlag
        /// mode. type is compared with "1" by ordinal, case-sensitive equality. Exactly "1" picks
        /// the first number of a case; anything else, including null, "01" or " 1", picks the
        /// second. A channel missing from the active table returns 0 whatever the type, so callers
        /// get 0 rather than an exception. Example: ChannelID 5 with type "1" gives 118 when
        /// showFlag is true and 331 when it is false; with type "2" it gives 119 or 332.
        /// </summary>
        public int getCataLogID(int ChannelID, string type)
        {
            // The two tables cover different channel sets. The true table has 2 to 12 and 21 but
            // no 1; the false table has 1 to 9, 21, 22 and 63. So ChannelID 1, 22 or 63 gives 0 in
            // true mode, and 10, 11 or 12 gives 0 in false mode.
            if (showFlag)
            {
                // The case labels are not in numeric order. Each label is distinct, though, so
                // order does not affect the result, and a duplicate label would not compile.
                switch (ChannelID)
                {
                    // Every case returns on both paths, so there is no fall-through and no break.
                    // A new case must also end in return or break, or the compiler rejects it.
                    case 5:
                        if (type == "1")
                        {
                            return 118;
                        }
                        return 119;

                    case 9:
                        if (type == "1")
                        {
                            return 120;
                        }
                        return 121;

                    case 3:
                        if (type == "1")
                        {
                            return 122;
                        }
                        return 123;

                    case 2:
                        if (type == "1")
                        {
                            return 124;
                        }
                        return 125;

                    case 12:
                        if (type == "1")
                        {
                            return 126;
                        }
                        return 127;

                    case 4:
                        if (type == "1")
                        {
                            return 128;
                        }
                        return 129;

                    case 6:
                        if (type == "1")
                        {
                            return 130;
                        }
                        return 131;

                    case 8:
                        if (type == "1")
                        {
                            return 132;
                        }
                        return 133;

                    // In true mode, channel 21 returns 134 or 135; Channle_jifenhuanli yields 21
                    // in this mode and so maps to this case.
                    case 21:
                        if (type == "1")
                        {
                            return 134;
                        }
                        return 135;

                    // Channels 7, 10 and 11 leave the consecutive run from 118 to 135 and return
                    // 201 to 206 instead.
                    case 7:
                        if (type == "1")
                        {
                            return 201;
                        }
                        return 202;

                    case 10:
                        if (type == "1")
                        {
                            return 203;
                        }
                        return 204;

                    case 11:
                        if (type == "1")
                        {
                            return 205;
                        }
                        return 206;

                    // Unknown channels, 0 and negatives all end here with 0; type is never
                    // examined on this path.
                    default:
                        return 0;
                }
            }
            else
            {
                // In the false-mode table, channels 1 to 9 return consecutive pairs: channel n
                // gives 321 + 2n for type "1" and 322 + 2n otherwise. For example, channel 4 gives
                // 329 or 330.
                switch (ChannelID)
                {
                    case 1:
                        if (type == "1")
                        {
                            return 323;
                        }
                        return 324;

                    case 2:
                        if (type == "1")
                        {
                            return 325;
                        }
                        return 326;

                    case 3:
                        if (type == "1")
                        {
                            return 327;
                        }
                        return 328;

                    case 4:
                        if (type == "1")
                        {
                            return 329;
                        }
                        return 330;

                    case 5:
                        if (type == "1")
                        {
                            return 331;
                        }
                        return 332;

                    case 6:
                        if (type == "1")
                        {
                            return 333;
                        }
                        return 334;

                    case 7:
                        if (type == "1")
                        {
                            return 335;
                        }
                        return 336;

                    case 8:
                        if (type == "1")
                        {
                            return 337;
                        }
                        return 338;

                    // In false mode, channel 9 returns 339 or 340; Channle_jifenhuanli yields 9 in
                    // this mode and so maps to this case.
                    case 9:
                        if (type == "1")
                        {
                            return 339;
                        }
                        return 340;

                    // Channels 21, 22 and 63 break the 321 + 2n pattern and take 420 to 425.
                    case 21:
                        if (type == "1")
                        {
                            return 420;
                        }
                        return 421;

                    case 22:
                        if (type == "1")
                        {
                            return 422;
                        }
                        return 423;

                    case 63:
                        if (type == "1")
                        {
                            return 424;
                        }
                        return 425;

                    // This includes channels 10, 11 and 12, which the true-mode table handles but
                    // this one does not.
                    default:
                        return 0;
                }
            }
           
        }

        #region 首页显示99004的项目
        private int projectID_Tzhuming = 1819;
        private int projectID_Rzhuming = 200;
        /// <summary>
        /// Gives 200 when showFlag is true and 1819 when it is false.
        /// </summary>
        public int ProjectID_zhuming
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rzhuming;
                }
                else
                {
                    return projectID_Tzhuming;
                }
            }
        }
        //行业7694
        private int projectID_Thangye = 1816;
        private int projectID_Rhangye = 197;
        /// <summary>
        /// Gives 197 when showFlag is true and 1816 when it is false.
        /// </summary>
        public int ProjectID_hangye
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rhangye;
                }
                else
                {
                    return projectID_Thangye;
                }
            }
        }
        //职业 7742
        private int projectID_Tzhiye = 1818;
        private int projectID_Rzhiye = 199;
        /// <summary>
        /// Gives 199 when showFlag is true and 1818 when it is false.
        /// </summary>
        public int ProjectID_zhiye
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rzhiye;
                }
                else
                {
                    return projectID_Tzhiye;
                }
            }
        }
        //语言 7704
        private int projectID_Tyuyan = 1817;
        private int projectID_Ryuyan = 198;
        /// <summary>
        /// Gives 198 when showFlag is true and 1817 when it is false.
        /// </summary>
        public int ProjectID_yuyan
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Ryuyan;
                }
                else
                {
                    return projectID_Tyuyan;
                }
            }
        }
        //经济7682
        private int projectID_Tjingji = 1815;
        private int projectID_Rjingji = 196;
        /// <summary>
        /// Gives 196 when showFlag is true and 1815 when it is false.
        /// </summary>
        public int ProjectID_jingji
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rjingji;
                }
                else
                {
                    return projectID_Tjingji;
                }
            }
        }
        //国际 7638
        private int projectID_Tguojii = 1814;
        private int projectID_Rguoji = 195;
        /// <summary>
        /// Gives 195 (projectID_Rguoji) when showFlag is true and 1814 (projectID_Tguojii) when it
        /// is false.
        /// </summary>
        public int ProjectID_guoji
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rguoji;
                }
                else
                {
                    return projectID_Tguojii;
                }
            }
        }
        //学习 7630
        private int projectID_Txuexi = 1813;
        private int projectID_Rxuexi = 194;
        /// <summary>
        /// Gives 194 when showFlag is true and 1813 when it is false.
        /// </summary>
        public int ProjectID_xuexi
        {
            get
            {
                if (showFlag)
                {
                    return projectID_Rxuexi;
                }
                else
                {
                    return projectID_Txuexi;
                }
            }
        }
        #endregion


    }
}
