/*
 * Builds a signed join URL for a chat meeting on an external host and redirects the current HTTP
 * response to it. Host, site id and signing key are read from AppSettings each time they are used.
 * GetURL fills a query-string template, turns text values into comma-separated character codes,
 * adds a seconds-since-1970 timestamp and an MD5 hex digest over key, site, plan id, user id, user
 * type and timestamp, then appends an optional description and a privilege bit string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Configuration;
using TALRENIX.LMS.BusinessEntities.Chat;

namespace TALRENIX.LMS.BusinessLogic.Chat
{
    /// <summary>
    /// 请云聊天提供器
    /// </summary>
    public class GalvalixProvider
    {
        /// <summary>
        /// Epoch for the Timestamp parameter; it is subtracted from DateTime.Now, which is local
        /// time.
        /// </summary>
        private static DateTime startTime = new DateTime(1970, 1, 1);

        private const int ProductorFlag = 2;

        private static string HostName
        {
            get { return ConfigurationManager.AppSettings["Galvalix.Domain"]; }
        }

        private static string Key
        {
            get { return ConfigurationManager.AppSettings["Galvalix.Key"]; }
        }

        private static string SiteID
        {
            get { return ConfigurationManager.AppSettings["Galvalix.SiteID"]; }
        }

        /// <summary>
        /// The private constructor leaves only the static members usable.
        /// </summary>
        private GalvalixProvider()
        {

        }

        public static void EnterGalvalix(Tb_e_ChatPlan chatPlan, int userID, string trueName, string userType)
        {
            System.Web.HttpContext.Current.Response.Redirect(GetURL(chatPlan, userID, trueName, userType));
        }

        private static string GetURL(Tb_e_ChatPlan chatPlan, int userID, string trueName, string userType)
        {
            string galvalixUrl = "";
            string tempUrl = "http://{0}/join_mtg.asp?SiteID={1}&ProductorFlag={2}&MtgTitle={3}&MtgKey={4}&UserName={5}&UserID={6}&UserType={7}&Timestamp={8}&authid={9}&att=1";
            string[] parms = new string[] { HostName, SiteID, ProductorFlag.ToString(), GetUnicodeString(chatPlan.ChatTitle), GetUnicodeString(chatPlan.ChatPlanID), GetUnicodeString(trueName), userID.ToString(), "", "", "" };
            // "student" in any letter case maps to "8" and every other type to "3"; this value is
            // also part of the signature.
            parms[7] = userType.ToLower() == "student" ? "8" : "3";
            // Convert.ToInt32 rounds the fractional seconds to the nearest whole second.
            parms[8] = Convert.ToInt32(DateTime.Now.Subtract(startTime).TotalSeconds).ToString();
            // The signed string joins key, site id, plan id, user id, user type and timestamp in
            // that order; title, user name and description are not signed.
            parms[9] = GetMD5String(string.Format("{0}{1}{2}{3}{4}{5}", Key, SiteID, chatPlan.ChatPlanID, parms[6], parms[7], parms[8]));
            galvalixUrl = string.Format(tempUrl, parms);
            if (!string.IsNullOrEmpty(chatPlan.ChatDescription))
                galvalixUrl = galvalixUrl + "&MtgDesc=" + GetUnicodeString(chatPlan.ChatDescription);
            galvalixUrl = galvalixUrl + GetPrivilegeParms(userType);
            return galvalixUrl;
        }

        private static string GetPrivilegeParms(string userType)
        {
            short privilege = 0;
            short ManageRoom = 128;
            short GrantSendTxt = 64;
            short GrantRecvRate = 32;
            short GrantTeach = 16;

            string tempParm = "&UserPrivi={0}";
            // teacher and student both get GrantTeach (16), admin gets ManageRoom (128), and any
            // other type keeps 0.
            switch (userType.ToLower())
            {
                case "teacher":
                case "student":
                    privilege = Convert.ToInt16(privilege | GrantTeach);
                    break;
                case "admin":
                    privilege = Convert.ToInt16(privilege | ManageRoom);
                    break;
            }
            // Written in binary and left-padded to 18 characters, e.g. 16 becomes
            // "000000000000010000".
            return string.Format(tempParm, Convert.ToString(privilege, 2).PadLeft(18, '0'));
        }

        private static string GetMD5String(string source)
        {
            // Encoding.Default depends on the machine, so non-ASCII input can hash differently on
            // different servers.
            byte[] sourceBytes = Encoding.Default.GetBytes(source);
            byte[] targetBytes = null;
            MD5 md5 = MD5.Create();
            targetBytes = md5.ComputeHash(sourceBytes);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in targetBytes)
            {
                // Two lowercase hex digits per byte, which gives 32 characters for the 16-byte
                // digest.
                sb.AppendFormat("{0:x2}", b);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes each UTF-16 code unit as a decimal number separated by commas, e.g. "Hi" becomes
        /// "72,105"; null or empty input gives "".
        /// </summary>
        private static string GetUnicodeString(object source)
        {
            if (source == null)
                return "";
            char[] charArray = source.ToString().ToCharArray();
            StringBuilder sb = new StringBuilder();
            foreach (char c in charArray)
            {
                sb.AppendFormat("{0},", Convert.ToInt32(c));
            }
            return sb.Length == 0 ? "" : sb.ToString(0, sb.Length - 1);
        }
    }
}
