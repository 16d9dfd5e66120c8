/*
 * Opens sessions on the WebAppHost that the collection shares and checks only status codes, bodies
 * and headers: the CSRF token is required once a page has issued one, requests without the
 * preshared key or with a script-like query key are refused, and a missing route, a wrong method
 * and a missing page answer 404, 405 and 302.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Backend.Mono.Tests.WebApp
{
    /// <summary>The checks Global.asax makes of each request before a handler gets it, and a route that does not exist.</summary>
    [Collection(WebAppCollection.Name)]
    public class GlobalRequestChecksTests
    {
        private readonly WebAppHost host;

        public GlobalRequestChecksTests(WebAppHost host)
        {
            this.host = host;
        }

        [Fact]
        public void ChangesNeedTheCsrfTokenOfThePageOnceAPageIssuedIt()
        {
            var session = host.NewSession().LogIn();
            const string change = "/REST/session/setusemobilesite?useMobileUsage=true";
            // Before any page has been served, a PUT succeeds without a token.
            Assert.Equal(200, session.Send("PUT", change, "").status);

            var (status, page) = session.Send("GET", "/Default.aspx");
            Assert.Equal(200, status);
            // The token is read from the hidden element with ID gartano-csrftoken on the page.
            string token = Regex.Match(page, "id=\"gartano-csrftoken\" value=\"([^\"]+)\"").Groups[1].Value;
            Assert.NotEqual("", token);
            // Once the page has issued the token, a PUT without it and a PUT with a wrong one both
            // get 403, and only the page's token gets 200.
            Assert.Equal(403, session.Send("PUT", change, "").status);
            session.CsrfToken = "not-the-token";
            Assert.Equal(403, session.Send("PUT", change, "").status);
            session.CsrfToken = token;
            Assert.Equal(200, session.Send("PUT", change, "").status);
            // Reading needs no token.
            session.CsrfToken = null;
            Assert.Equal(200, session.Send("GET", "/REST/session/canusemobilesite").status);
        }

        [Fact]
        public void RequestsWithoutThePresharedKeyOrWithADangerousQueryKeyAreRefused()
        {
            Assert.Equal(403, host.NewSession(sendPresharedKey: false).Send("GET", "/REST/server/version").status);
            var session = host.NewSession();
            // A query key that decodes to "<script>" gets 400, while a plain key passes.
            Assert.Equal(400, session.Send("GET", "/REST/server/version?%3Cscript%3E=1").status);
            Assert.Equal(200, session.Send("GET", "/REST/server/version?plain=1").status);
        }

        [Fact]
        public void ARouteThatDoesNotExistAnswers404AndAnotherMethodOfARoute405()
        {
            var session = host.NewSession();
            var (status, body) = session.Send("GET", "/REST/no/such/route");
            Assert.Equal(404, status);
            // The 404 body is JSON that carries the status.
            Assert.Contains("\"Status\":404", body);
            // DELETE on a route that serves GET answers 405 instead of 404.
            Assert.Equal(405, session.Send("DELETE", "/REST/server/version").status);
            // A page that does not exist fails before session state is acquired; the site's error handling still sends the caller on.
            var (pageStatus, _, pageHeaders) = session.SendBytes("GET", "/nosuch.aspx", null, null);
            Assert.Equal(302, pageStatus);
            Assert.Contains("login.aspx?error=true", pageHeaders["Location"]);
        }
    }
}
