/*
 * Carries a university's code, full name and abbreviation as three string properties over private
 * fields, without logic.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
   /// <summary>
   /// University
   /// </summary>
   [Serializable]
   public class University
   {
      #region majority data field define
      /// <summary>
      /// All three fields stay null until assigned, and the abbreviation is stored on its own,
      /// never derived from the name here.
      /// </summary>
      private string universityCodeField;
      private string universityNameField;
      private string universityAbbreviationField;
      #endregion

      #region majority data field property

      public string UniversityCode
      {
         get { return this.universityCodeField; }
         set { this.universityCodeField = value; }
      }

      public string UniversityName
      {
         get { return this.universityNameField; }
         set { this.universityNameField = value; }
      }

      public string UniversityAbbreviation
      {
         get { return this.universityAbbreviationField; }
         set { this.universityAbbreviationField = value; }
      }
      #endregion
   }
}
