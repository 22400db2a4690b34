// A plain stand-in for the campus mail server's account service, which cannot be had here: each
// call answers -1, "the mail server cannot be reached", which the callers already handle.
namespace Open.Foundation.Utils
{
    /// <summary>
    /// 邮件帐户管理：返回 1 成功，0 失败，-1 无法连接到邮件服务器
    /// </summary>
    public static class MailUtility
    {
        public static int AddAccount(string email, string password)
        {
            return -1;
        }

        public static int ChangePassword(string email, string password)
        {
            return -1;
        }

        public static int DeleteAccount(string email)
        {
            return -1;
        }
    }
}
