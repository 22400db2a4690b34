/*
 * Distinguishes objective text entries from subjective ones.
 */
namespace QTM
{
    public enum TextEntryType
    {
        ObjectiveTextEntry,     //客观文本输入
        SubjectiveTextEntry     //主观文本输入
    }
}
