namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 含 CustomMuliView 的用户控件接口：按显示模式绑定业务对象，并从界面取回业务对象
    /// </summary>
    public interface IMuliViewControl
    {
        /// <summary>
        /// 业务对象
        /// </summary>
        object DomainModel { get; set; }
        /// <summary>
        /// 当前显示模式
        /// </summary>
        ViewMode ControlMode { get; }
        /// <summary>
        /// 按显示模式绑定业务对象
        /// </summary>
        void BindFromData(object domainModel, ViewMode controlMode);
        void BindFromData_Manage(object domainModel);
        void BindFromData_Edit(object domainModel);
        void BindFromData_Browse(object domainModel);
        void BindFromData_List(object domainModel);
        /// <summary>
        /// 将界面上的值写回业务对象
        /// </summary>
        object UnBindFromData(object domainModel);
    }
}
