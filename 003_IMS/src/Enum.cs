/*
 * Turns attribute text into enum values. Each parser lower-cases its input, compares it with a
 * fixed set of names and falls back to a default for anything it does not recognise. Unknown or
 * empty text therefore becomes the default without an error. A null argument, however, fails at
 * ToLower with a NullReferenceException.
 */
using System;
using XMLUtils;

namespace IMS
{
    /// <summary>
    /// Inside namespace IMS the simple name Enum refers to this class rather than System.Enum,
    /// which is how OutcomeDeclaration can call Enum.parseBaseType.
    /// </summary>
    public class Enum
    {
        #region parse
         public static BaseType parseBaseType(string baseType)
         {
             // Example: "Float" and "FLOAT" both give BaseType.Float, while any other text, such
             // as an empty string, gives BaseType.Identifier.
             string strValue = baseType.ToLower();
             switch (strValue)
             {
                 case "identifier":
                     return BaseType.Identifier;
                 case "boolean":
                     return BaseType.Boolean;
                 case "float":
                     return BaseType.Float;
                 case "integer":
                     return BaseType.Integer;
                 case "string":
                     return BaseType.String;
                 default:
                     return BaseType.Identifier;
             }
         }

         public static Cardinality parseCardinality(string cardinality)
         {
             // This reads back what OutcomeDeclaration.ToXML writes: "Ordered" lower-cases to
             // "ordered" and gives Cardinality.Ordered, and unknown text gives Single.
             string strValue = cardinality.ToLower();
             switch (strValue)
             {
                 case "single":
                     return Cardinality.Single;
                 case "multiple":
                     return Cardinality.Multiple;
                 case "ordered":
                     return Cardinality.Ordered;
                 case "record":
                     return Cardinality.Record;
                 default:
                     return Cardinality.Single;
             }
         }

         public static View parseView(string view)
         {
             // Unknown view names map to Author.
             string strValue = view.ToLower();
             switch (strValue)
             {
                 case "author":
                     return View.Author;
                 case "candidate":
                     return View.Candidate;
                 case "proctor":
                     return View.Proctor;
                 case "scorer":
                     return View.Scorer;
                 case "tutor":
                     return View.Tutor;
                 default:
                     return View.Author;
             }
         }
         
         public static NavigationMode parseNavigationMode(string navigationMode)
         {
             string strValue = navigationMode.ToLower();
             switch (strValue)
             {
                 // Only the spellings "liner", "noliner" and "nonlinear" are recognised. Any other text
                 // becomes Liner.
                 case "liner":
                     return NavigationMode.Liner;
                 case "nonlinear":
                 case "noliner":
                     return NavigationMode.NoLiner;
                 default:
                     return NavigationMode.Liner;
             }
         }

         public static SubmissionMode parseSubmissionMode(string submissionMode)
         {
             // Unknown text becomes Individual.
             string strValue = submissionMode.ToLower();
             switch (strValue)
             {
                 case "individual":
                     return SubmissionMode.Individual;
                 case "simultaneous":
                     return SubmissionMode.Simultaneous;
                 default:
                     return SubmissionMode.Individual;
             }
         }

         public static JudgementType parseJudgementType(string judgementType)
         {
             // Unknown text becomes Quantity, so a misspelt "scores" is read as Quantity rather
             // than Score.
             string strValue = judgementType.ToLower();
             switch (strValue)
             {
                 case "quantity":
                     return JudgementType.Quantity;
                 case "score":
                     return JudgementType.Score;
                 default:
                     return JudgementType.Quantity;
             }
         }
        #endregion
    }
}
