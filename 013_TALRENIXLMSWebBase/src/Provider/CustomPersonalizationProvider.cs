/*
 * Stores ASP.NET Web Parts page layouts in SQL Server through stored procedures keyed by
 * environment, role code and path. Ordinary users load and save a live per-user blob, optionally
 * through the HttpContext cache. An admin who is impersonating a user instead loads the latest
 * history entry and records each layout save as a new history entry. The static methods work on
 * those history entries through DefaultProvider, which the static constructor builds: they list,
 * restore a batch, apply, or clear. appSettings flags that are read once gate the class, and each
 * do method opens and closes its own connection through SqlConnectionHolder.
 */
using System;
using System.Web;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.Caching;
using System.Web.UI.WebControls.WebParts;
using System.Collections;

using TALRENIX.LMS.WebBase.Context;

using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.WebBase.Provider {
    public class CustomPersonalizationProvider : PersonalizationProvider {
        private const int maxStringLength = 256;
        /// <summary>
        /// Read once in the static constructor and shared by every instance, including the one
        /// ASP.NET creates and passes to Initialize.
        /// </summary>
        private static bool IsEnable;
        private static bool IsUsingCache;
        private static int CacheMinutes;

        /// <summary>
        /// Instance behind the static methods. Its connection string comes from the "LMS_Write"
        /// entry rather than from Initialize. Initialize never runs on it, so _commandTimeout stays
        /// 0; SetCommandTypeAndTimeout passes that on, and SqlCommand treats 0 as no time limit.
        /// </summary>
        private static CustomPersonalizationProvider DefaultProvider = null;

        static CustomPersonalizationProvider() {
            // Enabled only when the setting equals "true", ignoring case; a missing or different
            // value leaves the provider off.
            IsEnable = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["CustomPersonalizationProvider.Enable"])
                        && ConfigurationManager.AppSettings["CustomPersonalizationProvider.Enable"].Equals("true", StringComparison.InvariantCultureIgnoreCase);
            IsUsingCache = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["CustomPersonalizationProvider.UseCache"])
                                && ConfigurationManager.AppSettings["CustomPersonalizationProvider.UseCache"].Equals("true", StringComparison.InvariantCultureIgnoreCase);
            // Parsed only when caching is on. In that case a missing or non-numeric value makes
            // int.Parse throw, and an exception from a static constructor leaves the type
            // unusable.
            CacheMinutes = IsUsingCache ? int.Parse(ConfigurationManager.AppSettings["CustomPersonalizationProvider.CacheMinutes"]) : 0;


            DefaultProvider = new CustomPersonalizationProvider();
            DefaultProvider._connectionString = ConfigurationManager.ConnectionStrings["LMS_Write"].ConnectionString;
        }

        /// <summary>
        /// Each static entry point throws when the provider is disabled, whereas the overrides
        /// below just return.
        /// </summary>
        public static DataTable GetChangedList(string path) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            return DefaultProvider.doGetChangedList(path);
        }

        public static DataTable GetChangedList(string path, string roleCode) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            return DefaultProvider.doGetChangedList(path, roleCode);
        }

        /// <summary>
        /// Restores a history batch by reading its blob and saving it again as a new entry for the
        /// path under the impersonated user's role; a missing batch yields a null blob. The
        /// redirect reloads the page, and Response.Redirect ends the response, so nothing after it
        /// runs.
        /// </summary>
        public static void CancelChanged(string path, int batchID) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doSaveChange(path, DefaultProvider.doGetChangedByID(batchID));
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
        }

        /// <summary>
        /// Same restore for an explicit role code, but without the redirect, so the response is
        /// left to the caller.
        /// </summary>
        public static void CancelChanged(string path, string roleCode, int batchID) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doSaveChange(path, roleCode, DefaultProvider.doGetChangedByID(batchID));
        }

        /// <summary>
        /// Applies the impersonated role's changes, then reloads the page through a redirect.
        /// </summary>
        public static void ApplyChanged(string path) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doApplyChange(path);
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.RawUrl);
        }

        public static void ApplyChanged(string path, string roleCode) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doApplyChange(path, roleCode);
        }

        public static void ClearChanged(string path) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doClearChangedList(path);
        }

        public static void ClearChanged(string path, string roleCode) {
            if (!IsEnable) throw new Exception("请将：CustomPersonalizationProvider.Enable设置为true后继续！");
            DefaultProvider.doClearChangedList(path, roleCode);
        }

        /// <summary>
        /// Requires an admin who is impersonating a user, because the role comes from
        /// ImpersonUserContext; a null ImpersonUserContext throws NullReferenceException.
        /// </summary>
        private DataTable doGetChangedList(string path) {
            return doGetChangedList(path, AdminContext.CurrentUserContext.ImpersonUserContext.UserInfo.MapRole.RoleCode);
        }

        /// <summary>
        /// Returns the first result set of the history list; failures are rethrown unchanged, and
        /// the connection is closed in finally either way.
        /// </summary>
        private DataTable doGetChangedList(string path, string roleCode) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_GetList", Connection);
                SetCommandTypeAndTimeout(Command);

                // Environment and operator role come from the admin context, while the listed role
                // comes from the argument.
                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, AdminContext.CurrentUserContext.CurrentEnvironment.ID));
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, roleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
                Command.Parameters.Add(CreateParameter("@OperatorRoleCode", SqlDbType.VarChar, ((IUser)AdminContext.CurrentUserContext.AdminInfo).MapRole.RoleCode));

                SqlDataAdapter da = new SqlDataAdapter(Command);
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds.Tables[0];
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }
        }

        private byte[] doGetChangedByID(int batchID) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_GetByID", Connection);
                SetCommandTypeAndTimeout(Command);

                Command.Parameters.Add(CreateParameter("@BatchID", SqlDbType.Int, batchID));

                SqlDataReader reader = null;
                try {
                    // Column 0 of the single row is the blob; the method returns null when the
                    // batch ID matches no row.
                    reader = Command.ExecuteReader(CommandBehavior.SingleRow);
                    if (reader.Read()) {
                        // GetBytes with a null buffer returns the field's full length, which sizes
                        // the array before the second call copies the bytes. Example: a 4096-byte
                        // blob gives sourceSize 4096, and one copy then fills all 4096 bytes.
                        int sourceSize = (int)reader.GetBytes(0, 0L, null, 0, 0);
                        byte[] buffer = new byte[sourceSize];
                        reader.GetBytes(0, 0L, buffer, 0, sourceSize);
                        return buffer;
                    }
                }
                finally {
                    if (reader != null) reader.Close();
                }
                return null;
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }
        }

        /// <summary>
        /// Reads the most recent history blob for the current environment, the impersonated role
        /// and the path, using the same read pattern as doGetChangedByID. LoadPersonalizationBlobs
        /// uses it for impersonating admins.
        /// </summary>
        private byte[] doGetLastChanged(string path) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_GetLast", Connection);
                SetCommandTypeAndTimeout(Command);

                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, AdminContext.CurrentUserContext.CurrentEnvironment.ID));
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, AdminContext.CurrentUserContext.ImpersonUserContext.UserInfo.MapRole.RoleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
                Command.Parameters.Add(CreateParameter("@OperatorRoleCode", SqlDbType.VarChar, ((IUser)AdminContext.CurrentUserContext.AdminInfo).MapRole.RoleCode));

                SqlDataReader reader = null;

                try {
                    reader = Command.ExecuteReader(CommandBehavior.SingleRow);
                    if (reader.Read()) {
                        int sourceSize = (int)reader.GetBytes(0, 0L, null, 0, 0);
                        byte[] buffer = new byte[sourceSize];
                        reader.GetBytes(0, 0L, buffer, 0, sourceSize);
                        return buffer;
                    }
                }
                finally {
                    if (reader != null) reader.Close();
                }
                return null;
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }
        }

        private void doSaveChange(string path, byte[] dataBlob) {
            doSaveChange(path, AdminContext.CurrentUserContext.ImpersonUserContext.UserInfo.MapRole.RoleCode, dataBlob);
        }

        /// <summary>
        /// Adds a history entry, not a live setting; the overload above takes the role from the
        /// impersonated user.
        /// </summary>
        private void doSaveChange(string path, string roleCode, byte[] dataBlob) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_Save", Connection);
                SetCommandTypeAndTimeout(Command);

                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, AdminContext.CurrentUserContext.CurrentEnvironment.ID));
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, roleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
                Command.Parameters.Add(CreateParameter("@PageSettings", SqlDbType.Image, dataBlob));
                // Local time here, whereas the live save uses UTC.
                Command.Parameters.Add(CreateParameter("@LastUpdatedDate", SqlDbType.DateTime, DateTime.Now));
                Command.Parameters.Add(CreateParameter("@OperatorRoleCode", SqlDbType.VarChar, ((IUser)AdminContext.CurrentUserContext.AdminInfo).MapRole.RoleCode));

                Command.ExecuteNonQuery();
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }
        }

        private void doApplyChange(string path) {
            doApplyChange(path, AdminContext.CurrentUserContext.ImpersonUserContext.UserInfo.MapRole.RoleCode);
        }

        /// <summary>
        /// Runs the apply procedure once per target environment, then drops cached layouts so later
        /// loads read the database.
        /// </summary>
        private void doApplyChange(string path, string roleCode) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                // By default only the current environment is targeted. A non-sysadmin whose
                // current environment ID is 0 gets every environment except Environments[0], so
                // IDs [0, 3, 7] give {3, 7}. A sysadmin keeps the current ID even when it is 0.
                int[] envids = new int[] { AdminContext.CurrentUserContext.CurrentEnvironment.ID };
                if (!AdminContext.CurrentUserContext.AdminInfo.IsSysAdmin && AdminContext.CurrentUserContext.CurrentEnvironment.ID == 0) {
                    envids = new int[AdminContext.CurrentUserContext.Environments.Length - 1];
                    for (int i = 0; i < envids.Length; i++) {
                        envids[i] = AdminContext.CurrentUserContext.Environments[i + 1].ID;
                    }
                }
                else if (!AdminContext.CurrentUserContext.AdminInfo.IsSysAdmin && AdminContext.CurrentUserContext.CurrentEnvironment.ID != 0) {
                    envids = new int[] { AdminContext.CurrentUserContext.CurrentEnvironment.ID };
                }

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_apply", Connection);
                SetCommandTypeAndTimeout(Command);

                // @EnvironmentID must stay the first parameter, because the loop rewrites
                // Parameters[0] for each target.
                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, AdminContext.CurrentUserContext.CurrentEnvironment.ID));
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, roleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
                Command.Parameters.Add(CreateParameter("@OperatorRoleCode", SqlDbType.VarChar, ((IUser)AdminContext.CurrentUserContext.AdminInfo).MapRole.RoleCode));

                // Each environment is a separate execution with no shared transaction in this
                // code, so an exception midway leaves the earlier environments already applied.
                foreach (int envID in envids) {
                    Command.Parameters[0].Value = envID;
                    Command.ExecuteNonQuery();
                }
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }

            // Reached only when the database work succeeded. For a specific environment, only this
            // path's key from GetCacheKey is removed. For environment 0, every key starting with
            // "Personalization::" is removed, whatever IsUsingCache says.
            if (AdminContext.CurrentUserContext.CurrentEnvironment.ID != 0) {
                string CacheKeyName = GetCacheKey(path);
                if (IsUsingCache && HttpContext.Current.Cache[CacheKeyName] != null)
                    HttpContext.Current.Cache.Remove(CacheKeyName);
            }
            else {
                // Keys are collected first and removed afterwards, so the cache is not changed
                // while it is being enumerated.
                List<string> keys = new List<string>();
                foreach (DictionaryEntry entry in HttpContext.Current.Cache) {
                    if (entry.Key.ToString().StartsWith("Personalization::", StringComparison.InvariantCultureIgnoreCase))
                        keys.Add(entry.Key.ToString());
                }
                foreach (string key in keys) {
                    HttpContext.Current.Cache.Remove(key);
                }
            }
        }

        private void doClearChangedList(string path) {
            doClearChangedList(path, AdminContext.CurrentUserContext.ImpersonUserContext.UserInfo.MapRole.RoleCode);
        }

        /// <summary>
        /// Deletes history entries for the environment, role and path; unlike the other history
        /// calls, it sends no operator role.
        /// </summary>
        private void doClearChangedList(string path, string roleCode) {
            SqlConnectionHolder Holder = null;
            SqlConnection Connection = null;
            try {
                Holder = GetConnectionHolder();
                Connection = Holder.Connection;

                SqlCommand Command = new SqlCommand("dbo.pr_site_config_history_Clear", Connection);
                SetCommandTypeAndTimeout(Command);

                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, AdminContext.CurrentUserContext.CurrentEnvironment.ID));
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, roleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));

                Command.ExecuteNonQuery();
            }
            catch {
                throw;
            }
            finally {
                if (Holder != null) {
                    Holder.Close();
                    Holder = null;
                }
            }
        }

        private SqlParameter CreateParameter(string name, SqlDbType dbType, object value) {
            return new SqlParameter(name, dbType) { Value = value };
        }

        private void SetCommandTypeAndTimeout(SqlCommand command) {
            command.CommandType = CommandType.StoredProcedure;
            // -1, which Initialize sets, leaves SqlCommand's default timeout. Any other value,
            // including DefaultProvider's 0, is applied as given.
            if (_commandTimeout != -1) command.CommandTimeout = _commandTimeout;
        }


        /// <summary>
        /// Returns an opened holder; each caller here closes it in finally.
        /// </summary>
        private SqlConnectionHolder GetConnectionHolder() {
            SqlConnection conn = null;
            SqlConnectionHolder holder = new SqlConnectionHolder(_connectionString);
            holder.Open();
            conn = holder.Connection;
            if (conn == null) {
                throw new Exception("get Connection NULL ");
            }
            return holder;
        }

        /// <summary>
        /// Wraps one SqlConnection and tracks whether it was opened, so Open and Close can be
        /// called repeatedly and Close only acts on an opened connection.
        /// </summary>
        private class SqlConnectionHolder {

            internal SqlConnection _Connection;
            private bool _Opened;

            internal SqlConnectionHolder(string connectionString) {
                try {
                    _Connection = new SqlConnection(connectionString);
                }
                catch {
                    throw;
                }
            }

            internal void Close() {
                if (_Opened) {
                    Connection.Close(); // idempotent
                    _Opened = false;
                }
            }

            internal void Open() {
                if (_Opened) return; // idempotent
                Connection.Open();
                _Opened = true;
            }

            internal SqlConnection Connection {
                get { return _Connection; }
            }
        }

        /// <summary>
        /// Reads the live blob for the current environment, role, path and user ID on a connection
        /// the caller owns and leaves open. Returns null when no row exists.
        /// </summary>
        private byte[] LoadPersonalizationBlob(SqlConnection connection, string path) {
            SqlCommand Command = new SqlCommand("dbo.pr_site_config_GetPageSettings", connection);
            SetCommandTypeAndTimeout(Command);

            Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, UserContext.CurrentUserContext.CurrentEnvironment.ID));
            Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, UserContext.CurrentUserContext.UserInfo.MapRole.RoleCode));
            Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
            Command.Parameters.Add(CreateParameter("@UserID", SqlDbType.Int, UserContext.CurrentUserContext.UserInfo.UserID));


            SqlDataReader reader = null;
            try {
                reader = Command.ExecuteReader(CommandBehavior.SingleRow);
                if (reader.Read()) {
                    int sourceSize = (int)reader.GetBytes(0, 0L, null, 0, 0);
                    byte[] buffer = new byte[sourceSize];
                    reader.GetBytes(0, 0L, buffer, 0, sourceSize);
                    return buffer;
                }
            }
            finally {
                if (reader != null) reader.Close();
            }
            return null;
        }

        /// <summary>
        /// An impersonating admin's change goes to history on a separate connection, so the passed
        /// connection is unused in that branch. The save is skipped entirely when the admin has no
        /// environments.
        /// </summary>
        private void SavePersonalizationState(SqlConnection connection, string path, ref byte[] dataBlob) {
            if (TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin && TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.ImpersonUserContext != null) {
                if (AdminContext.IsAdminLogin && AdminContext.CurrentUserContext.Environments.Length < 1) return;

                // Posts that carry changedbatchid or applychange are not recorded; on those same
                // posts LoadPersonalizationBlobs loads null.
                if (string.IsNullOrEmpty(HttpContext.Current.Request.Form["changedbatchid"]) && string.IsNullOrEmpty(HttpContext.Current.Request.Form["applychange"]))
                    doSaveChange(path, dataBlob);
            }
            else {
                SqlCommand Command = new SqlCommand("dbo.pr_site_config_SetPageSettings", connection);
                SetCommandTypeAndTimeout(Command);

                Command.Parameters.Add(CreateParameter("@EnvironmentID", SqlDbType.Int, UserContext.CurrentUserContext.CurrentEnvironment.ID));
                // The save uses UserInfo.RoleCode while LoadPersonalizationBlob reads
                // MapRole.RoleCode, so a saved layout is found again only when the two codes
                // agree.
                Command.Parameters.Add(CreateParameter("@RoleCode", SqlDbType.VarChar, UserContext.CurrentUserContext.UserInfo.RoleCode));
                Command.Parameters.Add(CreateParameter("@Path", SqlDbType.VarChar, path));
                Command.Parameters.Add(CreateParameter("@PageSettings", SqlDbType.Image, dataBlob));
                Command.Parameters.Add(CreateParameter("@CurrentTimeUtc", SqlDbType.DateTime, DateTime.UtcNow));
                Command.Parameters.Add(CreateParameter("@UserID", SqlDbType.Int, UserContext.CurrentUserContext.UserInfo.UserID));

                Command.ExecuteNonQuery();
                // Drops this user's cached blob so the next cached read cannot return the old
                // layout.
                if (IsUsingCache)
                    HttpContext.Current.Cache.Remove(GetCacheKey(path));
            }
        }

        #region PersonalizationProvider

        private string m_ApplicationName;
        /// <summary>
        /// Falls back to ToString() when no name was set.
        /// </summary>
        public override string ApplicationName {
            get {
                if (string.IsNullOrEmpty(m_ApplicationName)) return this.ToString();
                else return m_ApplicationName;
            }
            set { m_ApplicationName = value; }
        }

        /// <summary>
        /// ASP.NET calls this for a provider declared in configuration. It requires a
        /// connectionStringName attribute and sets the timeout to -1 so that SqlCommand's default
        /// applies.
        /// </summary>
        public override void Initialize(string name, NameValueCollection configSettings) {
            if (configSettings == null) {
                throw new ArgumentNullException("configSettings");
            }
            if (string.IsNullOrEmpty(name)) {
                name = this.ToString();
            }
            base.Initialize(name, configSettings);

            string connName = configSettings["connectionStringName"];
            if (string.IsNullOrEmpty(connName)) {
                throw new ArgumentNullException("connectionStringName");
            }

            string connectionString = ConfigurationManager.ConnectionStrings[connName].ConnectionString;
            if (string.IsNullOrEmpty(connectionString)) {
                throw new ArgumentNullException("connectionString Is Null Or Empty !");
            }
            _connectionString = connectionString;

            _commandTimeout = -1;
        }




        /// <summary>
        /// _connectionString is set in Initialize or, for DefaultProvider, in the static
        /// constructor.
        /// </summary>
        private int _commandTimeout;
        private string _connectionString;

        /// <summary>
        /// All keys share the "Personalization::" prefix that doApplyChange uses for bulk removal.
        /// An impersonating admin gets a key without a login name; everyone else gets one that
        /// includes it, e.g. "Personalization::1_5_R1_u01_/default.aspx" for type 1, parm 5, role
        /// R1 and login u01.
        /// </summary>
        private string GetCacheKey(string path) {
            if (TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin && TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.ImpersonUserContext != null) {
                return string.Format("Personalization::{0}_{1}_{2}_{3}",
                                UserContext.CurrentUserContext.CurrentEnvironment.Type,
                                UserContext.CurrentUserContext.CurrentEnvironment.Parm,
                                UserContext.CurrentUserContext.UserInfo.MapRole.RoleCode,
                                path);
            }
            else {
                return string.Format("Personalization::{0}_{1}_{2}_{3}_{4}",
                                UserContext.CurrentUserContext.CurrentEnvironment.Type,
                                UserContext.CurrentUserContext.CurrentEnvironment.Parm,
                                UserContext.CurrentUserContext.UserInfo.MapRole.RoleCode,
                                UserContext.CurrentUserContext.UserInfo.LoginName,
                                path);
            }
        }

        /// <summary>
        /// Only the user-scope blob is loaded; sharedDataBlob stays null on every path, and both
        /// stay null when the provider is disabled.
        /// </summary>
        protected override void LoadPersonalizationBlobs(WebPartManager webPartManager, string path, string userName, ref byte[] sharedDataBlob, ref byte[] userDataBlob) {
            sharedDataBlob = null;
            userDataBlob = null;

            if (!IsEnable) return;
            
            // An admin posting a batch restore or an apply gets a null blob.
            if (TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin && (!string.IsNullOrEmpty(HttpContext.Current.Request.Form["changedbatchid"]) || !string.IsNullOrEmpty(HttpContext.Current.Request.Form["applychange"]))) {
                userDataBlob = null;
            }
            else if (TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin && TALRENIX.LMS.WebBase.Context.AdminContext.CurrentUserContext.ImpersonUserContext != null) {
                // An impersonating admin sees the latest history entry, not the live layout.
                userDataBlob = doGetLastChanged(path);
            }
            else {
                string CacheKeyName = GetCacheKey(path);
                // The database is read when caching is off, when the entry is missing, or when the
                // request is not an admin login. So ordinary users always read the database, and
                // only non-impersonating admin logins are served from the cache.
                if ((IsUsingCache && HttpContext.Current.Cache[CacheKeyName] == null)
                        || !IsUsingCache || !TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin) {
                    SqlConnectionHolder holder = null;
                    SqlConnection connection = null;
                    try {
                        holder = GetConnectionHolder();
                        connection = holder.Connection;
                        userDataBlob = LoadPersonalizationBlob(connection, path);
                    }
                    finally {
                        if (holder != null) {
                            holder.Close();
                            holder = null;
                        }
                    }
                    // Null blobs are not cached. Cache.Add leaves an existing entry in place, so a
                    // fresh read does not replace a cached blob before that blob's absolute
                    // expiry, CacheMinutes after it was added.
                    if (IsUsingCache && userDataBlob != null)
                        HttpContext.Current.Cache.Add(CacheKeyName, userDataBlob, null, DateTime.Now.AddMinutes(CacheMinutes), Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                }
                else userDataBlob = (byte[])HttpContext.Current.Cache[CacheKeyName];
            }
        }

        protected override void SavePersonalizationBlob(WebPartManager webPartManager, string path, string userName, byte[] dataBlob) {
            if (!IsEnable) return;

            // Nothing is saved in Browse mode; only the other display modes write.
            if (webPartManager.DisplayMode.Name.Equals("Browse", StringComparison.InvariantCultureIgnoreCase)) return;
            SqlConnectionHolder holder = null;
            SqlConnection connection = null;
            try {
                holder = GetConnectionHolder();
                connection = holder.Connection;
                SavePersonalizationState(connection, path, ref dataBlob);
            }
            finally {
                if (holder != null) {
                    holder.Close();
                    holder = null;
                }
            }
        }


        /// <summary>
        /// The state query and reset overrides report zero or null and touch no stored data.
        /// </summary>
        public override int GetCountOfState(PersonalizationScope scope, PersonalizationStateQuery query) {

            return 0;
        }

        public override PersonalizationStateInfoCollection FindState(PersonalizationScope scope, PersonalizationStateQuery query, int pageIndex, int pageSize, out int totalRecords) {
            totalRecords = 0;
            return null;
        }

        /// <summary>
        /// Resetting a page's personalization does nothing here, so stored blobs remain in place.
        /// </summary>
        protected override void ResetPersonalizationBlob(WebPartManager webPartManager, string path, string userName) {
            return;
        }

        public override int ResetState(PersonalizationScope scope, string[] paths, string[] usernames) {
            return 0;
        }

        public override int ResetUserState(string path, DateTime userInactiveSinceDate) {
            return 0;
        }

        #endregion
    }
}
