/*
 * Drives the site's pages over HTTP against the shared host, with sessions that are logged in and
 * sessions that are not. The tests check status codes, redirect Location headers and fragments of
 * page markup. A logged-out session shows where pages redirect, and a logged-in one shows the full
 * content. The new-password test GETs the form first and scrapes its hidden fields, because the
 * POST back must carry them.
 */
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>The site's pages through HTTP against the web host: login, configuration, files, passwords and the report.</summary>
    [Collection(WebAppCollection.Name)]
    public class PageJobsTests
    {
        /// <summary>
        /// This is the collection fixture that xUnit injects, so these tests share one running
        /// host.
        /// </summary>
        private readonly WebAppHost host;

        public PageJobsTests(WebAppHost host)
        {
            this.host = host;
        }

        [Fact]
        public void EachPageAnswersALoggedInCaller()
        {
            var session = host.NewSession().LogIn();
            // Each page is requested in turn; a failure names the page, its status and its body.
            foreach (var page in new[] { "/login.aspx", "/Configuration.aspx", "/ResetPassword.aspx", "/NewPassword.aspx?username=alice&expiration=1&hash=x", "/RedirectLogin.aspx?url=Default.aspx", "/WopiEnded.aspx" })
            {
                var (pageStatus, pageBody) = session.Send("GET", page);
                Assert.True(pageStatus == 200, page + ": " + pageStatus + " " + pageBody);
            }
            // The session made by LogIn is shown as a system administrator on the configuration
            // page.
            Assert.Contains("isSystemAdministrator\" value=\"True\"", session.Send("GET", "/Configuration.aspx").body);

            // The report page joins the server and path parameters with "?" and appends
            // rs:Command=Render. In the markup the ampersand is HTML-encoded as &amp;.
            var (status, report) = session.Send("GET", "/Report.aspx?server=http://reports.example/ReportServer&path=/Sales/Monthly");
            Assert.Equal(200, status);
            Assert.Contains("<iframe src=\"http://reports.example/ReportServer?/Sales/Monthly&amp;rs:Command=Render\"", report);
            // Without server and path, the page shows an error text instead of a frame.
            Assert.Contains("Invalid Server or ReportURL", session.Send("GET", "/Report.aspx").body);
        }

        [Fact]
        public void OpenfileStreamsTheFileOfADocument()
        {
            var session = host.NewSession().LogIn();
            int id = (int)session.Json("GET", "/REST/objects?q=minutes")["Items"].Single()["ObjVer"]["ID"];
            var (_, upload, _) = session.SendBytes("POST", "/REST/files", Encoding.UTF8.GetBytes("the minutes"), "application/octet-stream");
            int uploadID = (int)JObject.Parse(Encoding.UTF8.GetString(upload))["UploadID"];
            // Size 11 is the byte count of "the minutes". Files.Single requires the "minutes"
            // object to hold only this file.
            int file = (int)session.Json("POST", "/REST/objects/0/" + id + "/latest/files/upload",
                "[{\"UploadID\":" + uploadID + ",\"Title\":\"minutes\",\"Extension\":\"txt\",\"Size\":11}]")["Files"].Single()["ID"];

            var (status, body, _) = session.SendBytes("GET", "/openfile.aspx?docid=" + id + "&fileid=" + file, null, null);
            Assert.Equal(200, status);
            Assert.Equal("the minutes", Encoding.UTF8.GetString(body));
            // Not logged in: sent to the login page, which returns to the file.
            var (redirect, _, headers) = host.NewSession().SendBytes("GET", "/openfile.aspx?docid=" + id + "&fileid=" + file, null, null);
            Assert.Equal(302, redirect);
            Assert.Contains("login.aspx", headers["Location"]);
            // A file the document doesn't have: sent to the error page.
            var (unknown, _, unknownHeaders) = session.SendBytes("GET", "/openfile.aspx?docid=" + id + "&fileid=999", null, null);
            Assert.Equal(302, unknown);
            // new Uri with no base throws on a relative address, so the error redirect's Location
            // must be absolute. Its path and query are then requested in the logged-in session.
            Assert.Equal(200, session.Send("GET", new System.Uri(unknownHeaders["Location"]).PathAndQuery).status);
            // A link cut short: sent to the error, not answered with an empty page.
            var (cut, _, cutHeaders) = session.SendBytes("GET", "/openfile.aspx?V=m-files/show", null, null);
            Assert.Equal(302, cut);
            Assert.Contains("login.aspx?error=true", cutHeaders["Location"]);
        }

        [Fact]
        public void ALoginWithAWrongPasswordIsSentBackWithItsError()
        {
            var session = host.NewSession();
            // A wrong password is refused with 403.
            Assert.Equal(403, session.Send("PUT", "/REST/session", "{\"Username\":\"alice\",\"Password\":\"wrong\"}").status);
            // The login page with error=true must show the failure message.
            var (status, page) = session.Send("GET", "/login.aspx?error=true");
            Assert.Equal(200, status);
            Assert.Contains("<div id=\"loginError\" class=\"error\">Login failed: access denied.</div>", page);
            // A caller who is not logged in is sent on to the login page, with the page to return to.
            Assert.Contains("href=\"login.aspx?url=Default.aspx\"", host.NewSession().Send("GET", "/Default.aspx").body);
        }

        /// <summary>
        /// A new password needs matching fields and a reset request that was issued; here the
        /// request's hash was never issued.
        /// </summary>
        [Fact]
        public void ANewPasswordNeedsBothFieldsEqualAndAValidResetRequest()
        {
            // The reset page as the first request of a new session (its setting read from the site's registry).
            Assert.Equal(200, host.NewSession().Send("GET", "/ResetPassword.aspx").status);
            var session = host.NewSession();
            string page = "/NewPassword.aspx?username=bob&expiration=1&hash=not-issued";
            // A GET first, so that the form's hidden fields can be sent back.
            string form = session.Send("GET", page).body;
            // Finds an input whose name, id and value come in that order, HTML-decodes the value
            // and URL-encodes it for the form body. With no match it yields an empty string.
            string Field(string name) => WebUtility.UrlEncode(WebUtility.HtmlDecode(Regex.Match(form, "name=\"" + name + "\" id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value));
            // Posts the view state, the event validation, both password fields and the button as a
            // URL-encoded form, and returns the answer as text.
            string Post(string password, string confirm) => Encoding.UTF8.GetString(session.SendBytes("POST", page, Encoding.UTF8.GetBytes(
                "__VIEWSTATE=" + Field("__VIEWSTATE") + "&__EVENTVALIDATION=" + Field("__EVENTVALIDATION") +
                "&txtNewPassword=" + password + "&txtConfirmPassword=" + confirm + "&btnNewPassword=Set"), "application/x-www-form-urlencoded").body);
            Assert.Contains("ChangePasswordDialog.NewPasswordsNotEqualError", Post("one", "two"));
            // Apostrophes are turned into &#39; so the check holds whether the page encodes the
            // quotes or not.
            Assert.Contains("The password reset request of &#39;bob&#39; is not valid.", Post("same", "same").Replace("'", "&#39;"));
            // The refused reset leaves the user's password unchanged, so logging in with the old
            // one still works.
            Assert.Equal(200, session.Send("PUT", "/REST/session", "{\"Username\":\"bob\",\"Password\":\"pw\"}").status);
        }

        [Fact]
        public void AnOldRememberMeCookieWithThePasswordInPlainTextLogsNoOneIn()
        {
            var session = host.NewSession();
            // The two cookies hold a user name and a plain-text password.
            session.Cookies.Add(new System.Uri(host.Address), new Cookie("gartano-username", "alice"));
            session.Cookies.Add(new System.Uri(host.Address), new Cookie("gartano-password", "secret"));
            session.Send("GET", "/Default.aspx");
            // After a page visit with these cookies, the session still has no login.
            Assert.Equal(401, session.Send("GET", "/REST/session/vaults").status);
        }
    }
}
