namespace TALRENIX.LMS.BusinessLogic.Caching
{
    /// <summary>
    /// 业务缓存项：每一项是一类缓存数据，其名称是该类缓存键的前缀（如 Course_12）
    /// </summary>
    public enum BizCacheItemEnum
    {
        /// <summary>
        /// 课程
        /// </summary>
        Course,
        /// <summary>
        /// 终端课程编号串
        /// </summary>
        CourseIDsString,
        /// <summary>
        /// 课程学员人数
        /// </summary>
        CourseStudentNumber,
        /// <summary>
        /// 国培统计分析
        /// </summary>
        CyriFen,
        /// <summary>
        /// 数据字典
        /// </summary>
        Dictionary,
        /// <summary>
        /// 商品关键字同义词
        /// </summary>
        ELN_Product_KeyWord,
        /// <summary>
        /// 商品主类型
        /// </summary>
        ELN_Product_MainType,
        /// <summary>
        /// 商品二级类型
        /// </summary>
        ELN_Product_SecondType,
        /// <summary>
        /// 商品类型名称
        /// </summary>
        ELN_Product_TypeName,
        /// <summary>
        /// 学习中心
        /// </summary>
        LearningCenter,
        /// <summary>
        /// 层次
        /// </summary>
        Level,
        /// <summary>
        /// 学习中心消息
        /// </summary>
        MessageLearningCenter,
        /// <summary>
        /// 研究院消息
        /// </summary>
        MessageUniversity,
        /// <summary>
        /// 离线作业操作记录
        /// </summary>
        OperatingRecords,
        /// <summary>
        /// 个性化环境
        /// </summary>
        Personalization_Environment,
        /// <summary>
        /// 招生批次
        /// </summary>
        RecruitBatch,
        /// <summary>
        /// 角色功能信息
        /// </summary>
        SecurityRoleFunctionInfos,
        /// <summary>
        /// 角色菜单
        /// </summary>
        SecurityRoleMenu,
        /// <summary>
        /// 站点样式
        /// </summary>
        Site_Style,
        /// <summary>
        /// 站点模板
        /// </summary>
        Site_Template,
        /// <summary>
        /// 专业
        /// </summary>
        Speciality,
        /// <summary>
        /// 研究院
        /// </summary>
        University
    }
}
