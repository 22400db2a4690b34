namespace IMS
{
    /// <summary>
    /// A score report of a test part. Test parts keep a list of them and do not write them.
    /// </summary>
    public class ScoreReport
    {
    }
}
