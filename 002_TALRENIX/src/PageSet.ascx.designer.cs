public partial class Ascx_PageSet
{
    protected global::TALRENIX.LMS.Controls.Interactive.DefaultPager Pager1;
}
