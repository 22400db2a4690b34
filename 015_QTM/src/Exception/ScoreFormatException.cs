/*
 * A FormatException subtype raised for malformed score text; Question.Validate_Score wraps the
 * underlying conversion error in it as the inner exception.
 */
using System;

namespace QTM.Exception
{
    public class ScoreFormatException : System.FormatException
    {
        public ScoreFormatException()
            : base()
        {

        }

        public ScoreFormatException(string message)
            : base(message)
        {

        }

        public ScoreFormatException(string message, System.FormatException innerException)
            : base(message, innerException)
        {

        }
    }
}
