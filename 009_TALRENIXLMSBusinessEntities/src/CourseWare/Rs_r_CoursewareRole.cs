/*
 * Ties a role code and contributor details to one courseware item, with name, university code,
 * email and phone strings plus its own CoursewareRoleID key, all held as given by get/set
 * properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_r_CoursewareRole
   /// </summary>
   [Serializable]
   public class Rs_r_CoursewareRole
   {
      #region majority data field define
      private int coursewareIDField;
      /// <summary>
      /// RoleCode is a string code, whereas Catalog in the CMS namespace carries both an int RoleID
      /// and a string RoleCode.
      /// </summary>
      private string roleCodeField;
      private string contributeNameField;
      private string universityCodeField;
      /// <summary>
      /// ContributeEmail and ContributeTel are unvalidated strings, so any text, empty or null, is
      /// stored.
      /// </summary>
      private string contributeEmailField;
      private string contributeTelField;
      /// <summary>
      /// CoursewareRoleID defaults to 0 until assigned.
      /// </summary>
      private int coursewareRoleIDField;
      #endregion

      #region majority data field property

      public int CoursewareID
      {
         get { return this.coursewareIDField; }
         set { this.coursewareIDField = value; }
      }

      public string RoleCode
      {
         get { return this.roleCodeField; }
         set { this.roleCodeField = value; }
      }

      public string ContributeName
      {
         get { return this.contributeNameField; }
         set { this.contributeNameField = value; }
      }

      public string UniversityCode
      {
         get { return this.universityCodeField; }
         set { this.universityCodeField = value; }
      }

      public string ContributeEmail
      {
         get { return this.contributeEmailField; }
         set { this.contributeEmailField = value; }
      }

      public string ContributeTel
      {
         get { return this.contributeTelField; }
         set { this.contributeTelField = value; }
      }

      public int CoursewareRoleID
      {
         get { return this.coursewareRoleIDField; }
         set { this.coursewareRoleIDField = value; }
      }
      #endregion
   }
}
