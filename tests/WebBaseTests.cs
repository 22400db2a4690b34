using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The test classes that need the running site share one, started once, and run one after
    /// another after the other tests.
    /// </summary>
    [CollectionDefinition("Site", DisableParallelization = true)]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>
    /// The site as the README starts it (./start.sh) on free ports (MariaDB's too; the SQL Server
    /// stand-in listens on 1433), stopped with its process group.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        readonly Process start;
        readonly int mariaDbPort;
        public readonly string BaseUrl;

        /// <summary>
        /// The folder of start.sh, and the web root under it.
        /// </summary>
        public static readonly string Root = FindRoot();
        public static readonly string WebRoot = Path.Combine(Root, "002_TALRENIX", "web");

        static string FindRoot()
        {
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
            return root;
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public SiteFixture()
        {
            int port = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var info = new ProcessStartInfo("setsid", "./start.sh") { WorkingDirectory = Root, UseShellExecute = false };
            info.EnvironmentVariables["PORT"] = port.ToString();
            info.EnvironmentVariables["FASTCGI_PORT"] = FreePort().ToString();
            mariaDbPort = FreePort();
            info.EnvironmentVariables["MARIADB_PORT"] = mariaDbPort.ToString();
            start = Process.Start(info);
            for (DateTime until = DateTime.Now.AddMinutes(5); DateTime.Now < until && !start.HasExited; Thread.Sleep(2000))
            {
                try
                {
                    Get(BaseUrl, null).Close();
                    return;
                }
                catch (WebException e)
                {
                    // any answer of the host (an error page too) means that the site is up; nginx
                    // answers 502 until the FastCGI server listens
                    var answer = e.Response as HttpWebResponse;
                    if (answer != null) answer.Close();
                    if (answer != null && answer.StatusCode != HttpStatusCode.BadGateway) return;
                }
            }
            Dispose();
            throw new InvalidOperationException("the site did not start at " + BaseUrl);
        }

        /// <summary>
        /// Runs SQL on the academic-affairs database (the one that Oracle_Conn's Data Source names,
        /// which the stand-in of Oracle's client reaches) with MariaDB's client, as the start loads
        /// it, and returns what the client writes.
        /// </summary>
        public string AcademicSql(string sql)
        {
            string database = System.Configuration.ConfigurationManager.ConnectionStrings["Oracle_Conn"].ConnectionString.Split(';')[0].Split('/')[1];
            var info = new ProcessStartInfo("mariadb", "--no-defaults -h127.0.0.1 -P" + mariaDbPort + " -uroot --default-character-set=utf8mb4 -N " + database)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process client = Process.Start(info))
            {
                client.StandardInput.WriteLine("SET sql_mode=ORACLE;");
                client.StandardInput.WriteLine(sql);
                client.StandardInput.Close();
                string output = client.StandardOutput.ReadToEnd(), error = client.StandardError.ReadToEnd();
                client.WaitForExit();
                if (client.ExitCode != 0) throw new InvalidOperationException(error);
                return output;
            }
        }

        static HttpWebRequest Create(string url, CookieContainer cookies, string form)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            request.Timeout = 300000;
            // a browser's: the site reads its capabilities (a page of client callbacks refuses a client without them)
            request.UserAgent = "Mozilla/5.0 (X11; Linux x86_64; rv:128.0) Gecko/20100101 Firefox/128.0";
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (var body = new StreamWriter(request.GetRequestStream())) body.Write(form);
            }
            return request;
        }

        public static HttpWebResponse Get(string url, CookieContainer cookies, string form = null)
        {
            return (HttpWebResponse)Create(url, cookies, form).GetResponse();
        }

        /// <summary>
        /// The answer of the site, an error page too, without following a redirect.
        /// </summary>
        public static HttpWebResponse GetNoRedirect(string url, CookieContainer cookies = null, string form = null)
        {
            HttpWebRequest request = Create(url, cookies, form);
            request.AllowAutoRedirect = false;
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        public static string Text(HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream())) return reader.ReadToEnd();
        }

        /// <summary>
        /// The form that the page posts back: its hidden fields (view state, event validation) and
        /// the given names and values, in pairs (__EVENTTARGET for a link button).
        /// </summary>
        public static string Form(string page, params string[] fields)
        {
            var form = new System.Text.StringBuilder();
            foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"(__VIEWSTATE[A-Z]*|__EVENTVALIDATION)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form.Append("&" + hidden.Groups[1].Value + "=" + Uri.EscapeDataString(System.Net.WebUtility.HtmlDecode(hidden.Groups[2].Value)));
            for (int i = 0; i + 1 < fields.Length; i += 2)
                form.Append("&" + Uri.EscapeDataString(fields[i]) + "=" + Uri.EscapeDataString(fields[i + 1]));
            return form.ToString().TrimStart('&');
        }

        /// <summary>
        /// Posts back the page's form (its fields as Form gives them) with a file in the field, as a
        /// browser sends a form of enctype multipart/form-data; returns the answer (an error page or a
        /// redirect too) without following a redirect.
        /// </summary>
        public string Upload(string page, CookieContainer cookies, string form, string field, string fileName, string content)
        {
            string boundary = "----i24" + DateTime.Now.Ticks.ToString("x");
            var body = new System.Text.StringBuilder();
            foreach (string pair in form.Split('&'))
            {
                string[] kv = pair.Split('=');
                body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Uri.UnescapeDataString(kv[0]) + "\"\r\n\r\n" + Uri.UnescapeDataString(kv[1]) + "\r\n");
            }
            body.Append("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n" + content + "\r\n--" + boundary + "--\r\n");
            HttpWebRequest request = Create(BaseUrl + page, cookies, null);
            request.AllowAutoRedirect = false;
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body.ToString());
            using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            try
            {
                return Text((HttpWebResponse)request.GetResponse());
            }
            catch (WebException e) when (e.Response != null)
            {
                return Text((HttpWebResponse)e.Response);
            }
        }

        /// <summary>
        /// The value of the page's input of that name, as a person sees it.
        /// </summary>
        public static string Value(string page, string name)
        {
            return System.Net.WebUtility.HtmlDecode(Regex.Match(page, "value=\"([^\"]*)\" name=\"" + Regex.Escape(name) + "\"").Groups[1].Value);
        }

        /// <summary>
        /// The name followed by six letters that no other call gives, for a row that a test adds.
        /// </summary>
        public static string Unique(string name)
        {
            return name + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>
        /// Signs the user in at Login.aspx as a person does; the cookies hold the session.
        /// </summary>
        public CookieContainer SignIn(string userName, string password = "123456")
        {
            var cookies = new CookieContainer();
            SignIn(cookies, userName, password);
            return cookies;
        }

        /// <summary>
        /// The same in the session of the cookies; returns the page that answers the sign-in.
        /// </summary>
        public string SignIn(CookieContainer cookies, string userName, string password)
        {
            string page = Page("Login.aspx", cookies);
            return Page("Login.aspx", cookies, Form(page, "__EVENTTARGET", "lbtnLogin", "txtUserName", userName, "txtPassword", password));
        }

        /// <summary>
        /// The text of a page of the site (a path from its root) in the session of the cookies,
        /// the form posted where one is given.
        /// </summary>
        public string Page(string page, CookieContainer cookies, string form = null)
        {
            using (HttpWebResponse answer = Get(BaseUrl + page, cookies, form))
                return Text(answer);
        }

        /// <summary>
        /// Posts back the page's form (html, the page as it was opened) with the fields, in pairs.
        /// </summary>
        public string Post(string page, CookieContainer cookies, string html, params string[] fields)
        {
            return Page(page, cookies, Form(html, fields));
        }

        /// <summary>
        /// The administrator signs in at Admin/login.aspx (or another login page) with the digits
        /// that its validation picture shows, read as a person reads them: each place takes the
        /// digit whose drawing (ValidatePic's font and brush) differs least from the picture.
        /// </summary>
        public CookieContainer SignInAdministrator(string page = "Admin/login.aspx")
        {
            var cookies = new CookieContainer();
            string login = Text(Get(BaseUrl + page, cookies));
            char[] digits;
            using (HttpWebResponse answer = Get(BaseUrl + "Admin/ValidatePic.aspx", cookies))
            using (var picture = new Bitmap(answer.GetResponseStream()))
            {
                digits = new string('0', (int)Math.Round(picture.Width / 12.5)).ToCharArray();
                for (int pass = 0; pass < 2; pass++)
                    for (int place = 0; place < digits.Length; place++)
                    {
                        long least = long.MaxValue;
                        char best = '0';
                        for (char digit = '0'; digit <= '9'; digit++)
                        {
                            digits[place] = digit;
                            long difference = 0;
                            using (var drawn = new Bitmap(picture.Width, picture.Height))
                            {
                                using (Graphics graphics = Graphics.FromImage(drawn))
                                using (var font = new Font("Arial", 12, FontStyle.Bold | FontStyle.Italic))
                                using (var brush = new LinearGradientBrush(new Rectangle(0, 0, picture.Width, picture.Height), Color.Blue, Color.DarkRed, 1.2f, true))
                                {
                                    graphics.Clear(Color.White);
                                    graphics.DrawString(new string(digits), font, brush, 3, 2);
                                }
                                for (int x = 1; x < picture.Width - 1; x++)
                                    for (int y = 1; y < picture.Height - 1; y++)
                                    {
                                        Color a = picture.GetPixel(x, y), b = drawn.GetPixel(x, y);
                                        difference += Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
                                    }
                            }
                            if (difference < least)
                            {
                                least = difference;
                                best = digit;
                            }
                        }
                        digits[place] = best;
                    }
            }
            Get(BaseUrl + page, cookies, Form(login, "__EVENTTARGET", "lbtnLogin", "txtUserName", "admin", "txtPassword", "123456", "txtValidateNum", new string(digits))).Close();
            return cookies;
        }

        /// <summary>
        /// The views of a folder of the web root, as paths from the root ("Admin/Default.aspx"):
        /// its pages, and its controls that no view of the web root holds (the others come with
        /// the pages that hold them, and a master with its pages).
        /// </summary>
        public static List<string> Views(string folder)
        {
            string area = Path.Combine(WebRoot, folder);
            string views = string.Join("\n", Directory.GetFiles(WebRoot, "*.as?x", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(WebRoot, "*.master", SearchOption.AllDirectories)).Select(File.ReadAllText));
            return Directory.GetFiles(area, "*.aspx", SearchOption.AllDirectories)
                .Concat(Directory.GetFiles(area, "*.ascx", SearchOption.AllDirectories)
                    .Where(c => views.IndexOf("\"~" + c.Substring(WebRoot.Length).Replace('\\', '/') + "\"", StringComparison.OrdinalIgnoreCase) < 0))
                .Select(f => f.Substring(WebRoot.Length + 1).Replace('\\', '/'))
                .OrderBy(f => f, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// Requests each view in the session of the cookies, with the query string that the map
        /// gives it (a control inside a scratch page of its own), and returns its server errors,
        /// "view: error": an answer of 404, or of 500 with its exception.
        /// </summary>
        public List<string> ServerErrors(CookieContainer cookies, IEnumerable<string> views, IDictionary<string, string> queries = null)
        {
            var errors = new List<string>();
            // Mono's System.Web deadlocks when a page compiles while it handles the change of another
            // file of the web root: the scratch pages are written before the first request and deleted
            // after the last, each time with a pause
            Func<string, string> host = control => "_view_test_" + control.Substring(0, control.Length - 5).Replace('/', '_') + ".aspx";
            List<string> controls = views.Where(v => v.EndsWith(".ascx")).ToList();
            foreach (string control in controls)
                File.WriteAllText(Path.Combine(WebRoot, host(control)), "<%@ Page Language=\"C#\" %><%@ Register Src=\"~/" + control + "\" TagName=\"C\" TagPrefix=\"t\" %>"
                    + "<html><head runat=\"server\"><title></title></head><body><form runat=\"server\"><t:C ID=\"C1\" runat=\"server\" /></form></body></html>");
            Thread.Sleep(2000);
            try
            {
                foreach (string view in views)
                {
                    string query, url = view.EndsWith(".ascx") ? host(view) : view;
                    if (queries != null && queries.TryGetValue(view, out query)) url += "?" + query;
                    using (HttpWebResponse answer = GetNoRedirect(BaseUrl + url, cookies))
                    {
                        string body = Text(answer);
                        Match error = Regex.Match(body, "<h1>([^<]*)</h1>(?:\\s*<h2[^>]*>([^<]*)</h2>)?.*?<strong>Details:</strong> ([^<]*)", RegexOptions.Singleline);
                        if (answer.StatusCode == HttpStatusCode.NotFound || (int)answer.StatusCode >= 500)
                            errors.Add(view + ": " + (int)answer.StatusCode + " " + (error.Success ? error.Groups[1].Value + " " + System.Net.WebUtility.HtmlDecode(error.Groups[2].Value + " " + error.Groups[3].Value) : ""));
                    }
                }
            }
            finally
            {
                controls.ForEach(control => File.Delete(Path.Combine(WebRoot, host(control))));
                Thread.Sleep(2000);
            }
            return errors;
        }

        public void Dispose()
        {
            // setsid made start.sh the leader of a process group that holds nginx, the FastCGI server,
            // MariaDB and the SQL Server stand-in
            Process.Start("kill", "-TERM -- -" + start.Id).WaitForExit();
            start.WaitForExit(20000);
            // the FastCGI server may outlive the TERM
            Process.Start("kill", "-KILL -- -" + start.Id).WaitForExit();
        }
    }

    [Collection("Site")]

    public class WebBaseSiteTests
    {
        readonly SiteFixture site;

        public WebBaseSiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void LoginPage_OpensAtTheRoot_AndALoginWithoutUserNameShowsItsMessage()
        {
            var cookies = new CookieContainer();
            string page = SiteFixture.Text(SiteFixture.Get(site.BaseUrl, cookies));
            Assert.Contains("name=\"txtUserName\"", page);

            string form = SiteFixture.Form(page, "__EVENTTARGET", "lbtnLogin", "txtUserName", " ", "txtPassword", "secret");
            string answer = SiteFixture.Text(SiteFixture.Get(site.BaseUrl + "Login.aspx", cookies, form));
            Assert.Contains("alert('用户名不能为空！')", answer);
        }

        [Fact]
        public void Message_ShowsTheTextThatAPageGivesIt_WithAButtonBackToTheReferrer()
        {
            // a visitor who is no teacher is sent from the marking page to Message.aspx
            var request = (HttpWebRequest)WebRequest.Create(site.BaseUrl + "SOLRARIXExercise/Teacher/MarkExercise.aspx");
            request.Referer = site.BaseUrl + "Login.aspx";
            string page;
            using (var answer = (HttpWebResponse)request.GetResponse()) page = SiteFixture.Text(answer);
            Assert.Contains("<p>您没有权限访问该页面!</p>", page);
            Assert.Contains("onclick=\"window.location.href=&#39;" + site.BaseUrl + "Login.aspx&#39;; return false", page);
        }

        [Fact]
        public void ValidatePic_AnswersWithAPicture()
        {
            HttpWebResponse answer = SiteFixture.Get(site.BaseUrl + "ValidatePic.aspx", null);
            var picture = new MemoryStream();
            answer.GetResponseStream().CopyTo(picture);
            Assert.Equal("image/jpeg", answer.ContentType);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { picture.GetBuffer()[0], picture.GetBuffer()[1] });
            answer.Close();
        }
    }

    public class WebBaseTests
    {
        // Under Mono the first HttpContext hands the process's configuration over to the web
        // configuration, which outside a host holds none of the site's settings (PortalConfig among
        // them); marking the hand-over as done keeps the test's own configuration.
        static WebBaseTests()
        {
            FieldInfo config = typeof(System.Web.Configuration.WebConfigurationManager).GetField("config", BindingFlags.NonPublic | BindingFlags.Static);
            MethodInfo instance = config == null ? null : config.FieldType.GetMethod("GetInstance", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            if (instance != null && config.GetValue(null) == null) config.SetValue(null, instance.Invoke(null, null));
        }

        static HttpContext Request(string url)
        {
            var context = new HttpContext(new HttpRequest("", url, new Uri(url).Query.TrimStart('?')), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            return context;
        }

        [Fact]
        public void Login_NeedsAUserNameAndAPasswordBeforeTheUserLookup()
        {
            Assert.Equal("userName", Assert.Throws<ArgumentNullException>(() => SecurityUtility.Login("", "p", null, null)).ParamName);
            Assert.Equal("password", Assert.Throws<ArgumentNullException>(() => SecurityUtility.Login("u", null, null, null)).ParamName);
            Assert.Equal("password", Assert.Throws<ArgumentNullException>(() => SecurityUtility.AdminLogin("u", "", null, null)).ParamName);
        }

        [Fact]
        public void AnonymousUser_HasRole00_AndItsContextStartsAFreshSession()
        {
            HttpContext context = Request("http://127.0.0.1/Default.aspx");
            context.Session["left"] = "from before";
            UserInfo anonym = SecurityUtility.GetAnonymUser();
            Assert.Same(anonym, SecurityUtility.GetAnonymUser());
            Assert.Equal("00", anonym.MapRole.RoleMapCode);

            var site = new Site_Environment(3, "site", "University", "10001");
            UserContext.SetCurrentUserContext(new UserContext(anonym, new IEnvironment[] { site, Site_Environment.PublicEnvironment }));
            Assert.Null(context.Session["left"]);
            Assert.True(UserContext.IsAnonymLogin);
            Assert.Same(site, UserContext.CurrentUserContext.CurrentEnvironment);
            Assert.False(UserContext.CurrentUserContext.IsStudent || UserContext.CurrentUserContext.IsTeacher);

            // a signed-in student keeps the session, and the roles come from the kind of user
            context.Session["left"] = "kept";
            UserContext.SetCurrentUserContext(new UserContext(new StudentBaseInfo { MapRole = new Role { RoleCode = "01" } }, site));
            Assert.Equal("kept", context.Session["left"]);
            Assert.True(UserContext.CurrentUserContext.IsStudent);
            Assert.False(UserContext.IsAnonymLogin);
        }

        // Response.Redirect resolves "~" against the application, so the login redirects run in an
        // AppDomain set up as the web application of the site's web root.
        [Fact]
        public void ToLogin_SendsToTheLoginPageWithTheReturnUrl_OrBackToThePartner()
        {
            Assert.Equal(new[] { "/Login.htm?URL=StudentCenter$Index.aspx", "0", "http://partner.example/login" }, InWebApplication(run => run.ToLoginWithReturnUrl()));
        }

        [Fact]
        public void ToLogin_FromASitePage_BuildsTheSiteLoginUrlWithThePageItLeaves()
        {
            Assert.Equal(new[] { "1", "0", "/login.aspx?url=$course$list.aspx?Id=A|b=1" }, InWebApplication(run => run.ToLoginFromSitePage()));
        }

        static string[] InWebApplication(Func<WebApplicationRun, string[]> steps)
        {
            AppDomain domain = AppDomain.CreateDomain("WebBase", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData(".appVPath", "/");
                domain.SetData(".appPath", SiteFixture.WebRoot + "/");
                return steps((WebApplicationRun)domain.CreateInstanceAndUnwrap(typeof(WebApplicationRun).Assembly.FullName, typeof(WebApplicationRun).FullName));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public class WebApplicationRun : MarshalByRefObject
        {
            public WebApplicationRun()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WebBaseTests).TypeHandle);
            }

            public string[] ToLoginWithReturnUrl()
            {
                HttpContext context = Request("http://127.0.0.1/StudentCenter/Index.aspx");
                context.Session["other"] = 1;
                SecurityUtility.ToLogin("StudentCenter$Index.aspx");
                string toLogin = context.Response.RedirectLocation;
                string left = context.Session.Count.ToString();

                context = Request("http://127.0.0.1/StudentCenter/Index.aspx");
                context.Session["loginURLFrom"] = "http://partner.example/login";
                SecurityUtility.ToLogin("x");
                return new[] { toLogin, left, context.Response.RedirectLocation };
            }

            public string[] ToLoginFromSitePage()
            {
                var page = new CustomPage();
                typeof(CustomPage).GetField("m_Site_Setting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new Site_Setting { SettingID = 1 });
                HttpContext context = Request("http://127.0.0.1/Portal/Course/List.aspx?Id=A&b=1");
                context.Handler = page;
                PortalConfig portal = PortalUtility.GetPortalConfigInstance();
                SecurityUtility.ToLogin();
                return new[] { portal.getSiteIDByHost("LOCALHOST", false).ToString(), portal.getSiteIDByHost("other.example", true).ToString(), context.Response.RedirectLocation };
            }
        }
    }
}
