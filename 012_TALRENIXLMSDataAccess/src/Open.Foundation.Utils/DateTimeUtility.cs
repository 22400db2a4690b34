namespace Open.Foundation.Utils
{
    /// <summary>
    /// 日期时间工具（页面以别名引入，尚未调用其成员）
    /// </summary>
    public static class DateTimeUtility
    {
    }
}
