/*
 * Lists whether scores are whole numbers or floating-point values.
 */
namespace QTM
{
    public enum ScoreType
    {
        Integer,
        Float
    }
}
