/*
 * A MultiView driven by the user control that contains it. BindFromData stores the business object
 * and mode, selects the view whose index equals the mode value, and then calls the matching
 * BindFromData_* method on the naming container. DomainModel later reads the object back through
 * the container's UnBindFromData.
 */
using System;
using System.Web.UI.WebControls;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 多视图控件：按显示模式切换视图（依次为管理、编辑、浏览、列表），并调用所在
    /// IMuliViewControl 用户控件对应的 BindFromData_* 方法；业务对象和模式保存在视图状态中。
    /// </summary>
    public class CustomMuliView : MultiView
    {
        /// <summary>
        /// Holds the object passed to BindFromData in the current request. On a later post-back it
        /// is null, and the view-state copy is used instead.
        /// </summary>
        private object m_DomainModel;

        /// <summary>
        /// 当前显示模式
        /// </summary>
        public ViewMode ControlMode
        {
            get
            {
                object obj = ViewState["ControlMode"];
                return obj == null ? ViewMode.Manage : (ViewMode)obj;
            }
        }

        /// <summary>
        /// 业务对象：绑定时的对象经所在用户控件的 UnBindFromData 写入界面上的值后返回
        /// </summary>
        public object DomainModel
        {
            get
            {
                object model = m_DomainModel ?? ViewState["DomainModel"];
                IMuliViewControl owner = NamingContainer as IMuliViewControl;
                return owner == null ? model : owner.UnBindFromData(model);
            }
        }

        /// <summary>
        /// 按显示模式显示视图并绑定业务对象
        /// </summary>
        public void BindFromData(object domainModel, ViewMode controlMode)
        {
            m_DomainModel = domainModel;
            // 可序列化的业务对象留到回发时取回，占位用的 object 只用于本次请求
            if (domainModel != null && domainModel.GetType().IsSerializable) ViewState["DomainModel"] = domainModel;
            ViewState["ControlMode"] = controlMode;
            ActiveViewIndex = (int)controlMode;

            // Unlike the DomainModel getter, this cast requires the naming container to implement
            // IMuliViewControl and throws InvalidCastException otherwise.
            IMuliViewControl owner = (IMuliViewControl)NamingContainer;
            // Aliases share values, so ViewMode.List (0) reaches BindFromData_Manage. Only
            // ListInLine (3), or a value outside the enum, reaches BindFromData_List.
            switch (controlMode)
            {
                case ViewMode.Manage: owner.BindFromData_Manage(domainModel); break;
                case ViewMode.Edit: owner.BindFromData_Edit(domainModel); break;
                case ViewMode.Browse: owner.BindFromData_Browse(domainModel); break;
                default: owner.BindFromData_List(domainModel); break;
            }
        }
    }
}
