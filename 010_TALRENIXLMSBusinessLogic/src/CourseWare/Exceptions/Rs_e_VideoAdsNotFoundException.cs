/*
 * Exception signalling that a video ad could not be found, carrying the ad's ID alongside the
 * message. Every constructor except the parameterless and serialization ones funnels into the
 * three-argument constructor, so the ID is stored in one place. The ID-only form builds its
 * message by formatting a resource string with the ID under the current culture.
 */
using TALRENIX.LMS.BusinessLogic.CourseWare.Resources;
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization; 
namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
public class Rs_e_VideoAdsNotFoundException : Exception
{ 
    private int videoAdsIDField;

    public int VideoAdsID
    {
      get
      {
        return this.videoAdsIDField;
      }
      set
      {
        this.videoAdsIDField = value;
      }
    }
    #region Constructor
    public Rs_e_VideoAdsNotFoundException() :
        base()
    {
    }

    public Rs_e_VideoAdsNotFoundException(int videoAdsID) :
        this(videoAdsID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Rs_e_VideoAdsNotFoundMessage, videoAdsID), null)
    {
    }

    public Rs_e_VideoAdsNotFoundException(int videoAdsID, string message) :
        this(videoAdsID, message, null)
    {
    }

    public Rs_e_VideoAdsNotFoundException(int videoAdsID, string message, Exception inner) :
        base(message, inner)
    {
        this.videoAdsIDField = videoAdsID;
    }

    /// <summary>
    /// No ID is given here, so VideoAdsID is recorded as 0.
    /// </summary>
    public Rs_e_VideoAdsNotFoundException(string message, Exception inner) :
        this(0, message, inner)
    {
    }

    protected Rs_e_VideoAdsNotFoundException(SerializationInfo info, StreamingContext context) :
        base(info, context)
    {
    }
    #endregion
}
}
