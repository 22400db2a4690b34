using System.Web.UI.WebControls;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// The DetailsView of the pages (Web.config maps System.Web's DetailsView to it): a DefaultMode
    /// changed on a post-back shows the view in that mode, as the pages expect when they switch
    /// between adding, editing and reading. Mono's DetailsView keeps the mode of the request before in its
    /// control state and would show that one instead.
    /// </summary>
    public class DefaultModeDetailsView : DetailsView
    {
        public override DetailsViewMode DefaultMode
        {
            get { return base.DefaultMode; }
            set
            {
                bool changed = value != base.DefaultMode;
                base.DefaultMode = value;
                if (changed && Page != null && Page.IsPostBack)
                {
                    ChangeMode(value);
                }
            }
        }
    }
}
