/*
 * Defines shared constants naming pager commands (first, previous, next, last, go), the page
 * argument, and a '$' separator character.
 */
namespace TALRENIX.LMS.Controls.Interactive
{
    public class PagerConstant
    {
        public const string FIRST_PAGE = "First";

        public const string PREV_PAGE = "Prev";

        public const string NEXT_PAGE = "Next";

        public const string LAST_PAGE = "Last";

        public const string GO_PAGE = "Go";

        public const string PAGE_ARGUMENT = "Page";

        public const char ARGUMENT_SPLITTER = '$';
    }
}
