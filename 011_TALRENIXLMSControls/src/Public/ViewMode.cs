namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 多视图控件的显示模式。CustomMuliView 依次含管理、编辑、浏览、列表四个视图，
    /// 模式的值即视图的下标，同一视图的各个名称取同一个值。
    /// </summary>
    public enum ViewMode
    {
        /// <summary>
        /// 管理（分页列表及添加链接）
        /// </summary>
        Manage = 0,
        Manage_Mode = Manage,
        List = Manage,
        MuliView = Manage,
        /// <summary>
        /// 编辑（添加、修改）
        /// </summary>
        Edit = 1,
        Edit_Mode = Edit,
        Modfiy = Edit,
        UpdateMode = Edit,
        EditInLine = Edit,
        /// <summary>
        /// 浏览（只读）
        /// </summary>
        Browse = 2,
        Browse_Mode = Browse,
        Read = Browse,
        ReadOnlyMode = Browse,
        /// <summary>
        /// 行内只读列表
        /// </summary>
        ListInLine = 3,
        BrowseInLine = ListInLine
    }
}
