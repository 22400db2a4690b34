/*
 * Declares a single contract for producing HTML markup as a string.
 */
namespace TALRENIX.LMS.Controls.Public
{
    public interface IDataBind
    {
        string GetHtml();
    }
}
