namespace Open.Foundation.Controls.GridViewPager
{
    /// <summary>
    /// Names the namespace Open.Foundation.Controls.GridViewPager, which files of the site import; none of them uses a
    /// class of it yet.
    /// </summary>
    public static class NamespaceDoc
    {
    }
}
