namespace TALRENIX.LMS.BusinessLogic.Public
{
    /// <summary>
    /// Post type codes are strings, so compare them with string equality, not as integers.
    /// </summary>
    public class CmsPostType
    {
        public const string postText = "1";
        public const string postHref = "2";

    }
}
