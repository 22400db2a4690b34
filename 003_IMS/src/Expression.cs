namespace IMS
{
    /// <summary>
    /// An expression of response or outcome processing, as held by a precondition.
    /// </summary>
    public class Expression
    {
    }
}
