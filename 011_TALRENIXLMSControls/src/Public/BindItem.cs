namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// Bind Item委托
    /// </summary>
    /// <param name="item">当前项</param>
    /// <param name="itemIndex">索引</param>
    public delegate string BindItem(object item, int itemIndex);
    /// <summary>
    /// Typed form of BindItem; returns the string for the item at itemIndex.
    /// </summary>
    public delegate string BindItem<T>(T item, int itemIndex);
}
